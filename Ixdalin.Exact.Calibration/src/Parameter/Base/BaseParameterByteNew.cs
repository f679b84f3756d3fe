using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services;
using System.Xml.Serialization;


namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    /// <summary>
    /// Single-byte parameter with a linear conversion: physical value = raw × Scaling + Offset,
    /// rounded to DecimalPlaces.
    /// </summary>
    public abstract class BaseParameterByteNew : BaseTypedParameter<byte>
    {
        [XmlIgnore]
        public abstract Decimal PreDefinedValue { get; }

        /// <summary>
        /// Old base parameter without any any range or regex to ensure that the response is in the required 
        /// range.
        /// </summary>
        /// <param name="dataIdentifier">Data identifier of the root routine</param>
        /// <param name="parameterAccessTypes">Parameter access rules</param>
        /// <param name="physicalDefaultValue">Default physical value</param>
        /// <param name="scaling">Parameter specific scaling to calculate from integer to physical value</param>
        /// <param name="physicalOffset">Parameter specific parameter offset to get correct physical value (adding this value to the scaled decimal value) </param>
        /// <param name="physicalMinimum">Parameter specific minimum decimal value for visual control</param>
        /// <param name="physicalMaximum">Parameter specific maximum decimal value for visual control</param>
        /// <param name="units">Units of of string to be attached to the decimal for visual control</param>
        /// <param name="decimalPlaces">Number of digits to be used for the decimal representation</param>
        protected BaseParameterByteNew(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (byte)((physicalDefaultValue - physicalOffset) / scaling))
        {
            // The base default is (default − offset) / scaling truncated to a byte. For example,
            // default 2.0, Offset 0 and Scaling 0.1 give 20. A zero scaling throws
            // DivideByZeroException, and a result outside 0 to 255 makes the cast throw
            // OverflowException.
            Offset = physicalOffset;
            Scaling = scaling;
            PhysicalMinimum = physicalMinimum;
            PhysicalMaximum = physicalMaximum;
            // This must come after Offset and Scaling. The setter divides by Scaling, which is 0
            // until assigned.
            PhysicalValue = physicalDefaultValue;
            Units = units;
            DecimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// New base parameter with pre-defined value containing the range messages to ensure if the response value is
        /// in the required range.
        /// </summary>
        /// <param name="dataIdentifier">Data identifier of the root routine</param>
        /// <param name="parameterAccessTypes">Parameter access rules</param>
        /// <param name="physicalDefaultValue">Default physical value</param>
        /// <param name="scaling">Parameter specific scaling to calculate from integer to physical value</param>
        /// <param name="physicalOffset">Parameter specific parameter offset to get correct physical value (adding this value to the scaled decimal value) </param>
        /// <param name="physicalMinimum">Parameter specific minimum decimal value for visual control</param>
        /// <param name="physicalMaximum">Parameter specific maximum decimal value for visual control</param>
        /// <param name="hasPreDefinedValue">Check if the information can covered by the paramater itself</param>
        /// <param name="units">Units of of string to be attached to the decimal for visual control</param>
        /// <param name="decimalPlaces">Number of digits to be used for the decimal representation</param>
        protected BaseParameterByteNew(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, bool hasPreDefinedValue, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (byte)((physicalDefaultValue - physicalOffset) / scaling))
        {

            // Same order and conversion as the other constructor, for the same reasons.
            Offset = physicalOffset;
            Scaling = scaling;
            PhysicalMinimum = physicalMinimum;
            PhysicalMaximum = physicalMaximum;
            PhysicalValue = physicalDefaultValue;
            Units = units;
            DecimalPlaces = decimalPlaces;
            // HasPreDefinedValue is set only here; the other constructor leaves it false.
            HasPreDefinedValue = hasPreDefinedValue;
        }

        public event EventHandler OnPhysicalMinMaxScalingChanged;

        [XmlIgnore]
        public string Units { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMaximum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalDefaultValue { get; protected set; }

        /// <summary>
        /// Converted decimal of the physical value. (Computation is limited to physical byte values range) 
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // Example: raw 20 with Scaling 0.1, Offset 0 and DecimalPlaces 1 reads as 2.0.
                return Round(this.Scaling * (decimal)CurrentValue + this.Offset);
            }
            set
            {
                // The raw step is rounded to a whole number, with halves to even, and capped at
                // 255. With Scaling 0.1, 2.04 stores 20, and 30 stores 255, which reads back as
                // 25.5. A negative result is capped at 0.
                CurrentValue = (byte)(Math.Max(0, Math.Min(255, Decimal.Round(((value - this.Offset) / this.Scaling), 0))));
            }
        }

        [XmlIgnore]
        public decimal Offset { get; private set; }

        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        /// <summary>
        /// Is only true if the secret value will be read. If not use the default internal routines to ensure only available data will be available.
        /// </summary>
        [XmlIgnore]
        public bool HasPreDefinedValue { get; private set; }

        /// <summary>
        /// Gets the (UN-SCALED) number of decimal digits represented for this value. e.g. 2=hundredths (10^-2) 3=thousandth (10^-3) etc.
        /// </summary>
        [XmlIgnore]
        public UInt32 DecimalPlaces { get; private set; }


        #region IParameter<byte> Members
        public override List<byte> ToByteArray()
        {
            // A single byte, so byte order does not apply.
            return new List<byte>() { Value };
        }

        public override object Clone()
        {
            // The concrete type needs a public parameterless constructor, or CreateInstance
            // throws. Only the raw Value is copied.
            BaseParameterByteNew clone = (BaseParameterByteNew)Activator.CreateInstance(GetType());
            clone.Value = Value;
            return clone;
        }

        public override int CompareTo(object obj)
        {
            BaseParameterByteNew p = obj as BaseParameterByteNew;
            // This is not an ordering. It returns 0 only for the same concrete type with the same
            // raw byte, and 1 otherwise.
            if (p != null && GetType() == obj.GetType() && Value==p.Value)
                return 0;
            else
                return 1;
        }
        #endregion

        #region IRommParameter Members
        public override void AllParametersAvailableNow()
        {
        }
        #endregion

        #region BaseParameter Members
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // Any length other than one is logged and rejected, and Value is left unchanged.
            if (data.Count != 1)
            {
                LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            Value = data[0];
            return true;
        }

        protected override void CheckValueValidity()
        {
            // The test uses the rounded physical value with inclusive bounds. Example: minimum 0,
            // maximum 10, Scaling 0.1 and raw 120 give 12.0, so the value is reset to DefaultValue
            // and both values are logged.
            if (PhysicalValue < this.PhysicalMinimum || PhysicalValue > this.PhysicalMaximum)
            {
                decimal oldVal = PhysicalValue;
                CurrentValue = DefaultValue;
                string message = string.Format(LogMessages.Error_InvalidByteParameterValue, oldVal, ParameterName, PhysicalValue);
                LogErrorMessage(message);
            }
        }

        /// <summary>
        /// Raises OnPhysicalMinMaxScalingChanged for subclasses; the null check covers the case
        /// with no subscribers.
        /// </summary>
        protected void InvokeOnPhysicalMinMaxScalingChanged(EventArgs e)
        {
            if (OnPhysicalMinMaxScalingChanged != null)
                OnPhysicalMinMaxScalingChanged(this, e);
        }

        /// <summary>
        /// Rounds the value to the configured number of decimal places to ignore imprecise value computations.
        /// </summary>
        /// <param name="value">The value that must be rounding</param>
        /// <returns>Rounded value</returns>
        protected decimal Round(decimal value)
        {
            // Example: with DecimalPlaces 2, 3.14159 becomes 3.14, with halves rounded to even.
            return Decimal.Round(value, (int)DecimalPlaces);
        }
        #endregion
    }
}
