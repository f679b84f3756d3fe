namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Ixdalin.Exact.Calibration;
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Template for numeric parameter types of a byte.
    /// </summary>
    public abstract class BaseParameterExact12Byte : BaseTypedParameter<byte>
    {
        #region Events
        /// <summary>
        /// happen if the PhysicalMinMaxScaling changes
        /// </summary>
        public event EventHandler OnPhysicalMinMaxScalingChanged;
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterExact12Byte"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier</param>
        /// <param name="parameterAccessTypes">The parameter access type dictionary</param>
        /// <param name="physicalDefaultValue">The default physical value is used for setting the data element start value.
        /// For calculating this value we need the DataElements offset and scaling values.</param>
        /// <param name="scaling">The scaling from UDS definition file</param>
        /// <param name="physicalOffset">The offset from UDS definition file</param>
        /// <param name="physicalMinimum">The physical minimum from UDS definition file</param>
        /// <param name="physicalMaximum">The physical maximum from UDS definition file</param>
        /// <param name="units">The units from UDS definition file</param>
        /// <param name="decimalPlaces">The decimal places from UDS definition file</param>
        protected BaseParameterExact12Byte(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (byte)((physicalDefaultValue - physicalOffset) / scaling))
        {
            // Offset and Scaling must be set before PhysicalValue, since its setter uses both.
            this.Offset = physicalOffset;
            this.Scaling = scaling;

            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            // The physical default is written a second time through the setter, which rounds. This
            // can change the raw byte that the base constructor set by truncation.
            this.PhysicalValue = physicalDefaultValue;

            this.Units = units;
            this.DecimalPlaces = decimalPlaces;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the units.
        /// </summary>
        [XmlIgnore]
        public string Units { get; private set; }

        /// <summary>
        /// Gets the physical maximum without offset and scaling.
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalMaximum { get; protected set; }

        /// <summary>
        /// Gets the physical minimum without offset and scaling.
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        /// <summary>
        /// Gets or sets the actual physical value.
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // Example with Scaling 0.5, Offset 10, two decimals: raw 25 gives 0.5 * 25 + 10 =
                // 22.50.
                return this.Round((this.Scaling * (decimal)this.CurrentValue) + this.Offset);
            }

            set
            {
                // The raw value is rounded to the nearest whole number, using banker's rounding
                // for halves, and capped to the byte range 0 to 255.
                this.CurrentValue = (byte)Math.Max(0, Math.Min(255, decimal.Round((value - this.Offset) / this.Scaling, 0)));
            }
        }

        /// <summary>
        /// Gets the physical offset.
        /// </summary>
        [XmlIgnore]
        public decimal Offset { get; private set; }

        /// <summary>
        /// Gets the scaling.
        /// </summary>
        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        /// <summary>
        /// Gets the number of decimal places.
        /// </summary>
        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }
        #endregion

        #region BaseParameter

        /// <summary>Converts the value of this parameter to a byte array.</summary>
        /// <returns>The byte array</returns>
        public override List<byte> ToByteArray()
        {
            // On the wire this is always exactly one byte, the raw value without scaling.
            return new List<byte>() { this.Value };
        }

        /// <summary>Creates a new object that is a copy of the current instance.</summary>        
        /// <returns> A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // Only the raw byte is copied. Scaling, offset and limits come from the derived type's
            // parameterless constructor.
            BaseParameterExact12Byte clone = (BaseParameterExact12Byte)Activator.CreateInstance(this.GetType());
            clone.Value = this.Value;
            return clone;
        }

        /// <summary>Compares the current object with another object of the same type.</summary>        
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the objects being compared. The return value has the following meanings: 
        /// Value                              Meaning 
        /// Less than zero                     This object is less than the <paramref name="other"/> parameter.
        /// Zero                               This object is equal to <paramref name="other"/>. 
        /// Greater than zero                  This object is greater than <paramref name="other"/>. 
        /// </returns>
        public override int CompareTo(object obj)
        {
            BaseParameterExact12Byte parameter = obj as BaseParameterExact12Byte;
            if (parameter != null && this.GetType() == obj.GetType() && this.Value == parameter.Value)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>Prerequisites for sending parameter-setup requests are available.</summary>
        public override void AllParametersAvailableNow()
        {
        }

        /// <summary>Updates the value (attribute: Value) of this BaseParameterExact12Byte regarding the given byte array</summary>
        /// <param name="data">The data</param>
        /// <returns>True, if the data is valid for the current instance otherwise false</returns>
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Exactly one byte is accepted; a reply of any other length is logged and the value is
            // left unchanged.
            if (data.Count != 1)
            {
                this.LogErrorMessage(
                    string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            this.Value = data[0];
            return true;
        }

        /// <summary>Checks the value (attribute: Value) of this BaseParameterExact12Byte for validity and corrects the attribute Value if is needed!</summary>
        protected override void CheckValueValidity()
        {
            // The range is checked on the scaled and rounded physical value, not on the raw byte.
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                // The physical value is kept before the reset, so that the log message can show
                // the rejected value.
                var value = this.PhysicalValue;
                this.CurrentValue = this.DefaultValue;

                var msg =
                    string.Format(
                        LogMessages.Error_InvalidByteParameterValue,
                        value,
                        this.ParameterName,
                        this.PhysicalValue);
                this.LogErrorMessage(msg);
            }
        }
        /// <summary>
        /// Raises the OnPhysicalMinMaxScalingChanged event
        /// </summary>
        /// <param name="e">the eventargs</param>
        protected void InvokeOnPhysicalMinMaxScalingChanged(EventArgs e)
        {
            // The handler is tested for null first, because raising an event with no subscribers
            // would throw NullReferenceException.
            if (OnPhysicalMinMaxScalingChanged != null)
            {
                this.OnPhysicalMinMaxScalingChanged(this, e);
            }
        }

        /// <summary>
        /// Rounds the specified value to the given decimal places.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>The rounded number</returns>
        protected decimal Round(decimal value)
        {
            // decimal.Round uses banker's rounding. For example, 2.125 rounded to two places gives
            // 2.12.
            return decimal.Round(value, (int)this.DecimalPlaces);
        }
        #endregion
    }
}
