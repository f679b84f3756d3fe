/*
 * Stores a parameter's raw value of type TValue together with its default. Value is the checked
 * path: it stores, runs the derived CheckValueValidity when CheckForValidValue is on, and raises
 * OnValueChanged. CurrentValue is a plain store that skips both, which the derived checks use to
 * revert without recursion.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseTypedParameter<TValue> : BaseCalibrationParameter
    {

        #region Constructor

        /// <summary>
        /// The argument named physicalDefaultValue is the raw default, already converted by the
        /// numeric subclasses; it becomes both CurrentValue and DefaultValue without validation.
        /// </summary>
        protected BaseTypedParameter(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel,
                                        ParameterAccessType> paramAccessTypes, TValue physicalDefaultValue)
            : base(dataIdentifier, paramAccessTypes)
        {
            this.CurrentValue = physicalDefaultValue;
            this.DefaultValue = physicalDefaultValue;
        }

        #endregion Constructor

        #region Properties

        private Boolean checkForValidValue = true;

        [XmlIgnore]
        public Boolean CheckForValidValue
        {
            get
            {
                return this.checkForValidValue;
            }
            // Only the change from off to on checks the present value at once and raises
            // OnValueChanged; every other assignment just stores the flag.
            set
            {
                if (checkForValidValue == false && value == true)
                {
                    this.CheckValueValidity();
                    this.InvokeOnValueChanged(new EventArgs());
                }
                this.checkForValidValue = value;
            }
        }

        public TValue Value
        {
            get
            {
                this.GetparameterValue = this.CurrentValue.ToString();
                return this.CurrentValue;
            }
            set
            {
                // Validation may reset CurrentValue to the default, and the event is raised last,
                // so handlers see the final value.
                this.CurrentValue = value;
                if (this.CheckForValidValue) this.CheckValueValidity();
                this.InvokeOnValueChanged(new EventArgs());
                
            }
        }

        [XmlIgnore]
        public TValue DefaultValue { get; private set; }

        [XmlIgnore]
        public TValue CurrentValue { get; set; }

        #endregion Properties

        #region Methods
        
        protected abstract void CheckValueValidity();
        
        #endregion Methods
        
        #region object Members
        
        /// <summary>
        /// Returns the data identifier, not the value.
        /// </summary>
        public override string ToString()
        {
            return this.DataIdentifier.ToString();
        }
        
        #endregion object Members

        #region BaseCalibrationParameter Members

        public override void SetDefaultValue()
        {
            this.Value = this.DefaultValue;
        }

        #endregion BaseCalibrationParameter Members
    }
}
