/*
 * Represents a single-byte parameter with a linear conversion: physical value = Scaling * raw +
 * Offset, rounded to DecimalPlaces. The raw byte lives in CurrentValue, and PhysicalValue converts
 * in both directions. Value is the path that validates and raises OnValueChanged. It goes to and
 * from the wire as exactly one byte, and CheckValueValidity resets any raw value whose physical
 * value falls outside PhysicalMinimum and PhysicalMaximum to the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterByte : BaseTypedParameter<byte>
    {

        #region Constructor

        /// <summary>
        /// The default raw value is a truncating cast, which throws OverflowException outside 0 to
        /// 255 and DivideByZeroException for a zero scaling. Example: default 2.6, scaling 1,
        /// offset 0 gives DefaultValue 2, while the PhysicalValue assignment below gives
        /// CurrentValue 3.
        /// </summary>
        protected BaseParameterByte(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (byte)((physicalDefaultValue - physicalOffset) / scaling))
        {
            // Offset and Scaling must be set before PhysicalValue is assigned below, because its
            // setter uses both.
            this.Offset = physicalOffset;
            this.Scaling = scaling;
            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            // Assigning PhysicalValue again rounds instead of truncating and caps the result at
            // 255, so CurrentValue can differ from DefaultValue when the division leaves a
            // fraction.
            this.PhysicalValue = physicalDefaultValue;
            this.Units = units;
            this.DecimalPlaces = decimalPlaces;
        }

        #endregion Constructor

        #region Properties
        
        [XmlIgnore]
        public string Units { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMaximum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // Example: Scaling 0.5, Offset 10, raw 7 gives 13.5, then rounded to
                // DecimalPlaces.
                return this.Round(this.Scaling * this.CurrentValue + this.Offset);
            }
            // Writes CurrentValue directly, so unlike Value it skips the range check and
            // OnValueChanged. Example: Offset 10, Scaling 0.5, value 13.3 gives 6.6, stored as 7;
            // value 200 gives 380, stored as 255. decimal.Round sends ties to even, so 6.5 becomes
            // 6.
            set
            {
                // The raw value is rounded to the nearest whole number and capped to the byte
                // range 0 to 255 before the cast.
                this.CurrentValue = (byte)Math.Max(0m, Math.Min(255m, decimal.Round((value - this.Offset) / this.Scaling, 0)));
            }
        }

        [XmlIgnore]
        public decimal Offset { get; private set; }

        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }

        #endregion Properties

        #region Events
        
        public event EventHandler OnPhysicalMinMaxScalingChanged;

        protected void InvokeOnPhysicalMinMaxScalingChanged(EventArgs e)
        {
            if (this.OnPhysicalMinMaxScalingChanged != null)
            {
                this.OnPhysicalMinMaxScalingChanged(this, e);
            }
        }

        #endregion Events

        #region BaseTypedParameter Members

        public override List<byte> ToByteArray()
        {
            return new List<byte>() { this.Value };
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor on the derived type,
        /// which must supply the scaling and limits. Only Value is copied, and assigning it
        /// validates and raises OnValueChanged on the clone.
        /// </summary>
        public override object Clone()
        {
            var clone = (BaseParameterByte)Activator.CreateInstance(this.GetType());
            clone.Value = (byte) this.Value;
            return clone;
        }

        public override int CompareTo(object obj)
        {
            var comp = obj as BaseParameterByte;

            if (comp != null && this.GetType() == obj.GetType())
            {
                if (this.Value == comp.Value)
                {
                    return 0;
                }
            }

            return 1;
        }

        public override void AllParametersAvailableNow()
        {
            // nothing to do
        }

        #endregion BaseTypedParameter Members

        #region BaseCalibrationParameter Members

        /// <summary>
        /// Null input throws. Any length other than one is logged and returns false with the value
        /// unchanged. A single byte is assigned through Value, so it is range checked.
        /// </summary>
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Count != 1)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }
            else
            {
                this.Value = data[0];
                return true;
            }
        }

        #endregion BaseCalibrationParameter Members

        #region Helper Methods

        /// <summary>
        /// Reverts through CurrentValue rather than Value, since the Value setter calls this method
        /// again. The message gets the rejected physical value and the restored one.
        /// </summary>
        protected override void CheckValueValidity()
        {
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                var wrongValue = this.PhysicalValue;
                this.CurrentValue = this.DefaultValue;

                var error = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, wrongValue, this.ParameterName, this.PhysicalValue);
                this.LogErrorMessage(error);
            }
        }

        protected decimal Round(decimal value)
        {
            return decimal.Round(value, (int)this.DecimalPlaces);
        }

        #endregion Helper Methods
    }
}
