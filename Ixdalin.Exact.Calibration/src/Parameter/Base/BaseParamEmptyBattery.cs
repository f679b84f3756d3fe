using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services;


namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    /// <summary>
    /// Signed 16-bit parameter whose physical value is the raw value plus Offset. The device
    /// exchanges it as two bytes, most significant first.
    /// </summary>
    public abstract class BaseParamEmptyBattery : BaseTypedParameter<short>
    {
        /// <summary>
        /// Message CID BMIxxxx CMIxxxx: Value of "units"
        /// </summary>
        internal string OnChangeMessage;

        /// <summary>
        /// CID BMIxxxx: ParameterParamEmptyBattery
        /// </summary>
        /// <param name="dataIdentifier">DID BMIxxxx: DataIdentifier</param>
        /// <param name="physicalDefaultValue">Physical Default Value BMIxxxx DefaultValuePhysical</param>
        /// <param name="physicalMinimum">Physical Minimum Value BMIxxxx MinimumValuePhysical</param>
        /// <param name="physicalMaximum">Physical Maximum Value BMIxxxx MaximumValuePhysical</param>
        /// <param name="physicalOffset">Physical Offset BMIxxxx Offset</param>
        /// <param name="scaling">Scaling BMIxxxx Scaling</param>
        /// <param name="units">Value "units" BMIxxxx Units</param>
        protected BaseParamEmptyBattery(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (short)(physicalDefaultValue - physicalOffset))
        {
            // Offset is assigned before PhysicalValue because the setter subtracts it. Assigning
            // PhysicalValue first would store the physical default unshifted.
            Offset          = physicalOffset;
            Scaling         = scaling;
            PhysicalMinimum = physicalMinimum;
            PhysicalMaximum = physicalMaximum;
            // The base default above is truncated by its cast, while this assignment rounds. With
            // Offset 0, a default of 10.6 gives DefaultValue 10 and Value 11.
            PhysicalValue   = physicalDefaultValue;
            Units           = units;
            DecimalPlaces   = decimalPlaces;
        }

        public event EventHandler OnPhysicalMinMaxScalingChanged;

        [XmlIgnore]
        public string Units { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMaximum { get; set; }

        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        /// <summary>
        /// Access to written physical value
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalValue
        {
            get 
            { 
                // Example: raw 120 with Offset -10 reads as 110.
                return CurrentValue + this.Offset; 
            }
            // Decimal.Round without a mode rounds halves to even, so 10.5 stores 10 and 11.5
            // stores 12. A result outside the short range makes the cast throw OverflowException.
            set 
            { 
                // In order to read a value with physical imprecision due a conversion error you must define a decimal precision
                Value = (short)(Decimal.Round(value - this.Offset, 0)); 
            }
        }

        [XmlIgnore]
        public decimal Offset { get; private set; }

        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        /// <summary>
        /// Gets the (UN-SCALED) number of decimal digits represented for this value. e.g. 2=hundredths (10^-2) 3=thousandth (10^-3) etc.
        /// </summary>
        [XmlIgnore]
        public UInt32 DecimalPlaces { get; private set; }

        #region IParameter<short> Members
        public override List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();
            // On a little-endian host BitConverter writes the low byte first. The reversal puts
            // the high byte first, the order FromByteArray expects. Example: 300 becomes 0x01,
            // 0x2C.
            list.AddRange(BitConverter.GetBytes(Value));
            list.Reverse();
            return list;
        }

        public override object Clone()
        {
            // The concrete type needs a public parameterless constructor, or CreateInstance
            // throws. Only Value is copied; limits, offset and units come from that constructor.
            BaseParamEmptyBattery clone = (BaseParamEmptyBattery)Activator.CreateInstance(GetType());
            clone.Value = Value;
            return clone;
        }

        /// <summary>
        /// This is not an ordering. It returns 0 only for the same concrete type with the same raw
        /// value, and 1 otherwise.
        /// </summary>
        public override int CompareTo(object obj)
        {
            BaseParamEmptyBattery p = obj as BaseParamEmptyBattery;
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

            // Any length other than two is logged and rejected, and Value is left unchanged.
            if (data.Count != 2)
            {
                LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            // The returned raw bytes are provided in an order represented by
            // the 16 bit struct available within the ECU. This must be reversed
            // in order for BitConverter to yield an accurate finite value.
            data.Reverse();
            // The caller's list has been reversed in place. Example: 0x01, 0x2C gives 300.
            Value = BitConverter.ToInt16(data.ToArray(), 0);
            return true;
        }

        protected override void CheckValueValidity()
        {
            // Bounds are inclusive. The rejected value is captured first so the log shows it next
            // to the default that replaces it.
            if (PhysicalValue < PhysicalMinimum || PhysicalValue > PhysicalMaximum)
            {
                decimal oldVal = PhysicalValue;
                CurrentValue = DefaultValue;
                string message = string.Format(LogMessages.Error_InvalidByteParameterValue, oldVal, ParameterName, PhysicalValue);
                LogErrorMessage(message);
            }
        }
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
