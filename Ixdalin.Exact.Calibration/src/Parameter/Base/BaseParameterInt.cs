/*
 * Represents a 32-bit integer parameter with the same linear conversion as the byte parameter,
 * physical = Scaling * raw + Offset. Unlike that parameter, the physical getter is not rounded,
 * and the physical setter goes through Value, so validation and OnValueChanged run. The raw value
 * travels as four bytes, most significant first, and four 0xFF bytes read as zero. The
 * predefined-value and change-message settings are only stored here for derived types and callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterInt : BaseTypedParameter<Int32>
    {
        public abstract decimal PreDefinedValue { get; }

        /// <summary>
        /// The default raw value is a cast that truncates toward zero and is not rounded again, so
        /// CurrentValue equals DefaultValue: default 2.6, scaling 1, offset 0 gives 2. A zero
        /// scaling throws DivideByZeroException, and a result beyond Int32 range throws
        /// OverflowException.
        /// </summary>
        protected BaseParameterInt(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces)
            : base(dataIdentifier, paramAccessTypes, (Int32)((physicalDefaultValue - physicalOffset) / scaling))
        {
            this.Offset = physicalOffset;
            this.Scaling = scaling;
            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            this.PhysicalDefaultValue = physicalDefaultValue;
            this.Units = units;
            this.HasPreDefinedValue = hasPreDefinedValue;
            this.DecimalPlaces = decimalPlaces;

            this.ShowMessageOnChange = false;
        }

        /// <summary>
        /// Chains to the constructor above first, then replaces its ShowMessageOnChange of false;
        /// without this overload OnChangeMessage stays null.
        /// </summary>
        protected BaseParameterInt(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces, bool showMessageOnChange, string onChangeMessage)
            : this(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, units, hasPreDefinedValue, decimalPlaces)
        {
            this.ShowMessageOnChange = showMessageOnChange;
            this.OnChangeMessage = onChangeMessage;
        }

        #region Properties

        [XmlIgnore]
        public string Units { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMaximum { get; private set; }

        [XmlIgnore]
        public decimal PhysicalMinimum { get; private set; }

        [XmlIgnore]
        public decimal PhysicalDefaultValue { get; private set; }

        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // Example: Scaling 0.1, Offset -40, raw 523 gives 12.3.
                return this.Scaling * this.CurrentValue + this.Offset;
            }

            // Rounds to the nearest raw value with ties to even; for example 12.34 with the
            // scaling above gives 523.4, stored as 523.
            set
            {
                this.Value = (int)decimal.Round((value - this.Offset) / this.Scaling, 0);
            }
        }

        [XmlIgnore]
        public decimal Offset { get; private set; }

        [XmlIgnore]
        public decimal Scaling { get; private set; }

        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }

        [XmlIgnore]
        public bool HasPreDefinedValue { get; protected set; }

        [XmlIgnore]
        public bool ShowMessageOnChange { get; private set; }

        [XmlIgnore]
        public String OnChangeMessage { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// BitConverter uses the machine's byte order, and reversing puts the most significant byte
        /// first on a little-endian machine, so 258 becomes 00 00 01 02.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            var dataBytes = new List<byte>();
            dataBytes.AddRange(BitConverter.GetBytes(Value));
            dataBytes.Reverse();

            return dataBytes;
        }

        /// <summary>
        /// Same pattern as the byte parameter: needs a public parameterless constructor and copies
        /// only Value, which validates and notifies on the clone.
        /// </summary>
        public override object Clone()
        {
            var clone = (BaseParameterInt)Activator.CreateInstance(this.GetType());
            clone.Value = (Int32)this.Value;
            return clone;
        }

        public override int CompareTo(object obj)
        {
            var comp = obj as BaseParameterInt;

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

        #endregion Methods

        #region BaseCalibrationParameter Members

        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Count != 4)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }
            else
            {
                // List.Reverse works in place, so the caller's list is left reversed after this
                // call.
                data.Reverse(); // convert from motorola to intel

                // A stored -1 also has this byte pattern, so it reads back as 0 rather than -1.
                if (data[0] == 0xFF && data[1] == 0xFF && data[2] == 0xFF && data[3] == 0xFF)
                {
                    this.Value = 0;
                }
                else
                {
                    this.Value = BitConverter.ToInt32(data.ToArray(), 0);
                }

                return true;
            }
        }

        #endregion BaseCalibrationParameter Members

        #region Helper Members

        /// <summary>
        /// Reverts through CurrentValue to avoid re-entering this method from the Value setter, and
        /// logs the rejected and restored physical values.
        /// </summary>
        protected override void CheckValueValidity()
        {
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                decimal wrongValue = this.PhysicalValue;
                this.CurrentValue = this.DefaultValue;

                var error = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, wrongValue, this.ParameterName, this.PhysicalValue);
                this.LogErrorMessage(error);
            }
        }

        #endregion Helper Members
    }
}
