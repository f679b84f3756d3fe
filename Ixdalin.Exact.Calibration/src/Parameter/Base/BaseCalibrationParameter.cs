/*
 * Holds the shared state of a calibration parameter: access types per access level, an own enabled
 * flag combined with a global disable, a display name looked up by reflection, and three events.
 * Derived types raise the value and required events through the protected Invoke helpers. The
 * enabled event is raised only by the Enabled and GlobalDisabled setters. Dispose detaches every
 * handler from all three events, and cloning, comparing, defaulting and the
 * all-parameters-available hook are left abstract.
 */
using System;
using System.Collections.Generic;
using CorporateIdentity.Ixdalin;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Xml.Serialization;
using Ixdalin.Logging;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseCalibrationParameter : BaseParameter, ICloneable, IComparable, IDisposable
    {
        /// <summary>
        /// Stored as the passed reference, not copied; it must not be null, since GetAccessType
        /// calls ContainsKey on it without a check.
        /// </summary>
        private readonly Dictionary<ParameterAccessLevel, ParameterAccessType> accessTypes;
        /// <summary>
        /// Overrides the own flag: while this is true, Enabled reads false whatever enabled holds.
        /// </summary>
        private bool globalDisabled;

        protected BaseCalibrationParameter(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes)
            : base(dataIdentifier)
        {
            this.accessTypes = paramAccessTypes;
            this.RestoreDuringRestoreAll = true;
            this.LoggingEnabled = true;
        }

        #region Properties

        private Boolean enabled = true;

        [XmlIgnore]
        public bool RestoreDuringRestoreAll { get; protected set; }

        [XmlIgnore]
        public Boolean Enabled
        {
            get
            {
                // Example: enabled true and GlobalDisabled true gives false; setting Enabled to
                // true does not clear the global disable.
                return !this.GlobalDisabled && this.enabled;
            }
            set
            {
                // important: do not check for != new value because usetimer has to fire always when parameter changed
                this.enabled = value;
                this.InvokeOnEnabledChanged(new EventArgs());
            }
        }

        [XmlIgnore]
        public Boolean GlobalDisabled
        {
            get
            {
                return this.globalDisabled;
            }
            // Like Enabled, this raises OnEnabledChanged on every assignment, even when the value
            // is the same.
            set
            {
                this.globalDisabled = value;
                this.InvokeOnEnabledChanged(new EventArgs());
            }
        }

        public string ParameterName
        {
            get
            {
                // The runtime type name is used as the name of a public static property on
                // ParameterNames, so a derived class named X shows ParameterNames.X. When no such
                // property exists, the error is logged even with LoggingEnabled false, and the
                // bare class name is returned.
                string className = this.GetType().Name;
                var property = typeof(ParameterNames).GetProperty(className,
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

                if (property == null)
                {
                    LogManager.Instance.Error(String.Format("Localization for '{0}' was not found", className));
                    return className;
                }

                return property.GetValue(null, null).ToString();
            }
        }

        /// <summary>
        /// Written by the BaseTypedParameter.Value getter with the string form of the current value
        /// on each read.
        /// </summary>
        [XmlIgnore]
        public string GetparameterValue { get; set; }

        [XmlIgnore]
        public BaseParameterGroup Parent { get; set; }

        [XmlIgnore]
        public Boolean LoggingEnabled { get; set; }

        #endregion Properties
        
        #region Methods

        /// <summary>
        /// Levels missing from the dictionary count as None, which BaseParameterGroup uses to hide
        /// a parameter at the current access level.
        /// </summary>
        public ParameterAccessType GetAccessType(ParameterAccessLevel accessLevel)
        {
            if (accessTypes.ContainsKey(accessLevel))
            {
                return accessTypes[accessLevel];
            }
            else
            {
                return ParameterAccessType.None;
            }
        }

        #endregion Methods

        #region Events

        public event EventHandler OnValueChanged;

        /// <summary>
        /// Handlers run synchronously on the calling thread with this parameter as sender; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void InvokeOnValueChanged(EventArgs e)
        {
            if (this.OnValueChanged != null)
            {
                this.OnValueChanged(this, e);
            }
        }

        public event EventHandler OnEnabledChanged;
        public event EventHandler<ParameterRequiredEventArgs> OnParameterRequired;

        public abstract void SetDefaultValue();

        protected void InvokeOnParameterRequired(ParameterRequiredEventArgs e)
        {
            if (this.OnParameterRequired != null)
            {
                this.OnParameterRequired(this, e);
            }
        }

        protected void LogDebugMesage(string message)
        {
        }

        /// <summary>
        /// Both logging helpers write only while LoggingEnabled is true, which the constructor
        /// sets.
        /// </summary>
        protected void LogInfoMessage(string message)
        {
            if (LoggingEnabled == true)
            {
                LogManager.Instance.Output(message);
            }
        }

        protected void LogErrorMessage(string message)
        {
            if (LoggingEnabled == true)
            {
                LogManager.Instance.Error(message);
            }
        }
        
        private void InvokeOnEnabledChanged(EventArgs e)
        {
            if (this.OnEnabledChanged != null)
            {
                this.OnEnabledChanged(this, e);
            }
        }

        #endregion Events

        #region IDisposable Members

        /// <summary>
        /// Removes each handler in each event's invocation list one at a time, leaving all three
        /// events without subscribers; no other state is touched.
        /// </summary>
        public void Dispose()
        {
            if (this.OnValueChanged != null)
            {
                foreach (Delegate d in this.OnValueChanged.GetInvocationList())
                {
                    this.OnValueChanged -= (EventHandler)d;
                }
            }
            if (this.OnEnabledChanged != null)
            {
                foreach (Delegate d in this.OnEnabledChanged.GetInvocationList())
                {
                    this.OnEnabledChanged -= (EventHandler)d;
                }
            }
            if (this.OnParameterRequired != null)
            {
                foreach (Delegate d in this.OnParameterRequired.GetInvocationList())
                {
                    this.OnParameterRequired -= (EventHandler<ParameterRequiredEventArgs>)d;
                }
            }
        }

        #endregion

        #region ICloneable Members

        public abstract object Clone();

        #endregion ICloneable Members

        #region IComparable Member

        /// <summary>
        /// The implementations in the derived base classes return 0 for the same runtime type and
        /// equal value and 1 otherwise, so this is an equality test, not an ordering.
        /// </summary>
        public abstract int CompareTo(object obj);

        #endregion IComparable Member

        #region Other

        public abstract void AllParametersAvailableNow();

        #endregion Other
    }
}
