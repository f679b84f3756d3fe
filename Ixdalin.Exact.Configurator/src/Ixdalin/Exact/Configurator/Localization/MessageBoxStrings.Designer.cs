namespace Ixdalin.Exact.Configurator.Localization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageBoxStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageBoxStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixdalin.Exact.Configurator.Localization.MessageBoxStrings", typeof(MessageBoxStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The gear ratio differs from its predefined value..
        /// </summary>
        internal static string Text_GearRatioChangedManually {
            get {
                return ResourceManager.GetString("Text_GearRatioChangedManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The motor speed is set below 50 %..
        /// </summary>
        internal static string Text_MotorSpeedParameterNotOptimal {
            get {
                return ResourceManager.GetString("Text_MotorSpeedParameterNotOptimal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power boost is active..
        /// </summary>
        internal static string Text_PowerBoostActive {
            get {
                return ResourceManager.GetString("Text_PowerBoostActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shut-off is not set to the clutch signal..
        /// </summary>
        internal static string Text_ShutOffNotClutchSignal {
            get {
                return ResourceManager.GetString("Text_ShutOffNotClutchSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shut-off is not set to torque..
        /// </summary>
        internal static string Text_ShutOffNotTorque {
            get {
                return ResourceManager.GetString("Text_ShutOffNotTorque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A tool is still connected. Do you want to disconnect and exit?.
        /// </summary>
        internal static string Text_StillConnectedWantToExit {
            get {
                return ResourceManager.GetString("Text_StillConnectedWantToExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screw program {0} is active but none of its steps is active..
        /// </summary>
        internal static string Text_WarnIfScrewProgramActiveAndNoStepActive {
            get {
                return ResourceManager.GetString("Text_WarnIfScrewProgramActiveAndNoStepActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        internal static string Title_Question {
            get {
                return ResourceManager.GetString("Title_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Title_Warning {
            get {
                return ResourceManager.GetString("Title_Warning", resourceCulture);
            }
        }
    }
}
