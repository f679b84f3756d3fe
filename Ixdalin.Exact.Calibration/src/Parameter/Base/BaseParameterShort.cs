/*
 * Maps a physical decimal quantity onto a raw integer through PhysicalValue = Scaling * raw +
 * Offset, and moves the raw value to and from four bytes. The constructor sets Offset and Scaling
 * before it assigns PhysicalValue, because the setter divides by Scaling and subtracts Offset.
 * CheckValueValidity compares the physical value with PhysicalMinimum and PhysicalMaximum and
 * falls back to the default when the value lies outside them. Derived classes can change Scaling
 * and the limits through protected setters and can raise OnPhysicalMinMaxScalingChanged through
 * InvokeOnPhysicalMinMaxScalingChanged.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterShort : BaseTypedParameter<int>
    {
        /// <summary>
        /// The base default is truncated toward zero by the int cast: default 25, offset -40 and
        /// scaling 0.5 give 65 / 0.5 = 130. A Scaling of zero throws DivideByZeroException.
        /// </summary>
        protected BaseParameterShort(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (int)((physicalDefaultValue - physicalOffset) / scaling))
        {
            Offset = physicalOffset;
            Scaling = scaling;
            PhysicalMinimum = physicalMinimum;
            PhysicalMaximum = physicalMaximum;
            // This assignment must follow Offset and Scaling because the setter uses both. Unlike
            // the base default above, the setter rounds rather than truncates.
            PhysicalValue = physicalDefaultValue;
            Units = units;
            DecimalPlaces = decimalPlaces;
        }

        #region events

        public event EventHandler OnPhysicalMinMaxScalingChanged;

        #endregion events

        #region properties

        [XmlIgnore]
        public string Units { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMaximum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        [XmlIgnore]
        public decimal PhysicalValue
        {
            // Reads CurrentValue. Example: raw 130, scaling 0.5 and offset -40 give 0.5 * 130 - 40
            // = 25.0.
            get { return Scaling * (decimal)CurrentValue + Offset; }
            // Decimal.Round uses banker's rounding. 25.3 gives 130.6 and stores 131, while 25.25
            // gives 130.5 and stores 130.
            set { Value = (int)Decimal.Round((value - Offset) / Scaling, 0); }
        }

        [XmlIgnore]
        public decimal Offset { get; private set; }

        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }

        #endregion properties

        #region BaseCalibrationParameter

        public override List<byte> ToByteArray()
        {
            List<Byte> bytes = new List<Byte>();

            // BitConverter gives four bytes in machine order, and reversing them puts the most
            // significant byte first on a little-endian machine, so 130 becomes 00 00 00 82.
            bytes.AddRange(BitConverter.GetBytes(Value));
            bytes.Reverse();

            return bytes;
        }

        public override Object Clone()
        {
            BaseParameterShort clone = (BaseParameterShort)Activator.CreateInstance(this.GetType());
            // Copies only the raw value. Scaling, Offset and the limits come from the clone's own
            // constructor.
            clone.Value = Value;
            return clone;
        }

        public override int CompareTo(Object obj)
        {
            BaseParameterShort parameter = obj as BaseParameterShort;
            if ((parameter != null) && (this.GetType() == obj.GetType()) && (Value == parameter.Value))
            {
                return 0;
            }

            return 1;
        }

        #endregion BaseCalibrationParameter

        #region BaseTypedParameter

        public override void AllParametersAvailableNow()
        { }

        protected override bool FromByteArray(List<Byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Exactly four bytes are required; any other count is logged and refused.
            if (data.Count != 4)
            {
                LogErrorMessage(String.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            // The data is given byte wise, starting with the LSB, so we have to revert the order
            data.Reverse();
            // The Reverse above changes the caller's list in place. ToInt16 reads only the first
            // two bytes of the reversed array, so 00 00 01 82 becomes 82 01 and gives 0x0182 = 386
            // on a little-endian machine. For values in the signed 16-bit range this matches what
            // ToByteArray writes.
            Value = BitConverter.ToInt16(data.ToArray(), 0);

            return true;
        }

        protected override void CheckValueValidity()
        {
            if (PhysicalValue < PhysicalMinimum || PhysicalValue > PhysicalMaximum)
            {
                // The out-of-range value is saved before the reset. The third message argument
                // reads PhysicalValue after the reset, so it shows the default's physical value.
                // Example: limits 0 to 100 and value 120 log 120 and the default.
                decimal value = PhysicalValue;

                CurrentValue = DefaultValue;

                string message = String.Format(LogMessages.Error_InvalidByteParameterValue, value, ParameterName, PhysicalValue);
                LogErrorMessage(message);
            }
        }

        #endregion BaseTypedParameter

        protected void InvokeOnPhysicalMinMaxScalingChanged(EventArgs e)
        {
            // Does nothing when the event has no subscribers.
            if (OnPhysicalMinMaxScalingChanged != null)
            {
                OnPhysicalMinMaxScalingChanged(this, e);
            }
        }

        protected decimal Round(decimal value)
        {
            // Uses banker's rounding: with two decimal places, 1.235 becomes 1.24 and 1.225
            // becomes 1.22.
            return Decimal.Round(value, (int)DecimalPlaces);
        }
    }
}
