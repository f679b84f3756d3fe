namespace CorporateIdentity.Ixdalin {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ParameterGroupNames {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ParameterGroupNames() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CorporateIdentity.Ixdalin.ParameterGroupNames", typeof(ParameterGroupNames).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupFastBoltingStep ähnelt.
        /// </summary>
        public static string ParameterGroupFastBoltingStep {
            get {
                return ResourceManager.GetString("ParameterGroupFastBoltingStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupFinalTighteningStep ähnelt.
        /// </summary>
        public static string ParameterGroupFinalTighteningStep {
            get {
                return ResourceManager.GetString("ParameterGroupFinalTighteningStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG0Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG0Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG0Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG1Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG1Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG1Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG2Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG2Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG2Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG3Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG3Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG3Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG4Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG4Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG4Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupGenericG5Step ähnelt.
        /// </summary>
        public static string ParameterGroupGenericG5Step {
            get {
                return ResourceManager.GetString("ParameterGroupGenericG5Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupInitialMountingStep ähnelt.
        /// </summary>
        public static string ParameterGroupInitialMountingStep {
            get {
                return ResourceManager.GetString("ParameterGroupInitialMountingStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupLoosingStep ähnelt.
        /// </summary>
        public static string ParameterGroupLoosingStep {
            get {
                return ResourceManager.GetString("ParameterGroupLoosingStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterGroupUnboltingStep ähnelt.
        /// </summary>
        public static string ParameterGroupUnboltingStep {
            get {
                return ResourceManager.GetString("ParameterGroupUnboltingStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParameterExact12MaintenanceCounter ähnelt.
        /// </summary>
        public static string ParamExact12MaintenanceCounter {
            get {
                return ResourceManager.GetString("ParamExact12MaintenanceCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupGeneralExact ähnelt.
        /// </summary>
        public static string ParamGroupGeneralExact {
            get {
                return ResourceManager.GetString("ParamGroupGeneralExact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupGeneralIon ähnelt.
        /// </summary>
        public static string ParamGroupGeneralIon {
            get {
                return ResourceManager.GetString("ParamGroupGeneralIon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupGenericWorkingScheme ähnelt.
        /// </summary>
        public static string ParamGroupGenericWorkingScheme {
            get {
                return ResourceManager.GetString("ParamGroupGenericWorkingScheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupIdentificationData ähnelt.
        /// </summary>
        public static string ParamGroupIdentificationData {
            get {
                return ResourceManager.GetString("ParamGroupIdentificationData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupIdentificationDataGeneric ähnelt.
        /// </summary>
        public static string ParamGroupIdentificationDataGeneric {
            get {
                return ResourceManager.GetString("ParamGroupIdentificationDataGeneric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupService ähnelt.
        /// </summary>
        public static string ParamGroupService {
            get {
                return ResourceManager.GetString("ParamGroupService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupServiceGeneric ähnelt.
        /// </summary>
        public static string ParamGroupServiceGeneric {
            get {
                return ResourceManager.GetString("ParamGroupServiceGeneric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGroupWorkingScheme ähnelt.
        /// </summary>
        public static string ParamGroupWorkingScheme {
            get {
                return ResourceManager.GetString("ParamGroupWorkingScheme", resourceCulture);
            }
        }
    }
}
