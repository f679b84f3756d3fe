namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using System;
    using System.Collections.Generic;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System.Xml.Serialization;


    /// <summary>
    /// Implementation of the BaseTypedParamter class that describes a short parameter
    /// </summary>
    public abstract class BaseParameterShortNew : BaseTypedParameter<short>
    {
        #region Properties

        /// <summary>
        /// Gets the unit of this parameter
        /// </summary>
        [XmlIgnore]
        public string Units { get; private set; }

        /// <summary>
        /// Gets the maximum physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalMaximum { get; protected set; }

        /// <summary>
        /// Gets the minimum physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalMinimum { get; protected set; }

        /// <summary>
        /// Gets the physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // The raw short is widened to decimal before scaling. For example, with scaling
                // 0.01 and offset 0, a raw value of -1234 reads as -12.34.
                return Scaling * this.CurrentValue + Offset;
            }

            set
            {
                // The setter rounds to the nearest count using banker's rounding. A result outside
                // -32768..32767 makes the explicit short cast throw OverflowException. A Scaling
                // of zero throws DivideByZeroException.
                this.Value = (short)decimal.Round((value - Offset) / Scaling, 0);
            }
        }

        /// <summary>
        /// Gets the offset
        /// </summary>
        [XmlIgnore]
        public decimal Offset { get; private set; }

        /// <summary>
        /// Gets the scaling
        /// </summary>
        [XmlIgnore]
        public decimal Scaling { get; protected set; }

        /// <summary>
        /// Gets the decimal places
        /// </summary>
        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when the physical minimum, maximum or scaling has changed
        /// </summary>
        public event EventHandler OnPhysicalMinMaxScalingChanged;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterShortNew" /> class.
        /// </summary>
        /// <param name="dataIdentifier">A string describing the requested data identifier</param>
        /// <param name="parameterAccessTypes">The dictionary for SID and ParameterAccessTypes.</param>
        /// <param name="physicalDefaultValue">The physical default value</param>
        /// <param name="scaling">The scaling</param>
        /// <param name="physicalOffset">The physical offset</param>
        /// <param name="physicalMinimum">The physical minimum</param>
        /// <param name="physicalMaximum">The physical maximum</param>
        /// <param name="units">The unit of this value</param>
        /// <param name="decimalPlaces">The decimal places</param>
        protected BaseParameterShortNew(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, uint decimalPlaces)
            : base(dataIdentifier, parameterAccessTypes, (short)((physicalDefaultValue - physicalOffset) / scaling))
        {
            // Offset and Scaling must be assigned before PhysicalValue on the last line, because
            // that setter divides by Scaling.
            this.Offset = physicalOffset;
            this.Scaling = scaling;
            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            // This goes through the Value setter and replaces the truncated raw default passed to
            // base with a rounded one. The two can differ by one count. DefaultValue keeps the
            // truncated value.
            this.PhysicalValue = physicalDefaultValue;
            this.Units = units;
            this.DecimalPlaces = decimalPlaces;
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Implements the functionality that transforms an instance into a a byte array that can be transmitted
        /// </summary>
        /// <returns>
        /// The byte array
        /// </returns>
        public override List<byte> ToByteArray()
        {
            List<byte> data = new List<byte>();
            // The 2 bytes are sent most significant first. For example, -2 goes out as FF FE.
            data.AddRange(BitConverter.GetBytes(this.Value));
            data.Reverse();
            return data;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // The concrete type must have a public parameterless constructor. Only Value is
            // carried over. Scaling and limits, which have protected setters, come from that
            // constructor and not from this instance.
            BaseParameterShortNew newParam = (BaseParameterShortNew)Activator.CreateInstance(this.GetType());
            newParam.Value = this.Value;
            return newParam;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether
        /// the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
        /// Less than zero means this instance precedes <paramref name="obj"/> in the sort order.
        /// Zero means this instance occurs in the same position in the sort order as <paramref name="obj"/>.
        /// Greater than zero means this instance follows <paramref name="obj"/> in the sort order.
        /// </returns>
        public override int CompareTo(object obj)
        {
            // The result is 0 only for the same type with equal raw values, and 1 otherwise. There
            // is no ordering.
            BaseParameterShortNew newParam = obj as BaseParameterShortNew;

            if (newParam != null && this.GetType() == obj.GetType() && this.Value == newParam.Value)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Allses the parameters available now.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Implements the functionality that transforms the byte array into an internal value
        /// </summary>
        /// <param name="data">The data as byte array</param>
        /// <returns>
        /// A boolean value that indicates if the transformWasSuccessful
        /// </returns>
        /// <exception cref="System.ArgumentNullException">data</exception>
        protected override bool FromByteArray(List<byte> data)
        {
            // This expects exactly 2 big-endian bytes. The caller's list is reversed in place.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Count != 2)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            // Unlike the Exact12 integer, FF FF is not treated specially here. It decodes as -1.
            data.Reverse();
            this.Value = BitConverter.ToInt16(data.ToArray(), 0);
            return true;
        }

        /// <summary>
        /// Implements the functionality that checks the validity of the parameter value, reverting invalid values back to the default value.
        /// </summary>
        protected override void CheckValueValidity()
        {
            // The limits are inclusive and checked in physical units. Subclasses may change
            // PhysicalMinimum, PhysicalMaximum and Scaling through their protected setters, so the
            // result depends on the current values.
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                // The rejected value is kept for the log before the reset replaces it.
                decimal value = this.PhysicalValue;
                this.CurrentValue = this.DefaultValue;
                string text = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, value, ParameterName, this.PhysicalValue);

                this.LogErrorMessage(text);
            }
        }


        /// <summary>
        /// Raises the <see cref="E:OnPhysicalMinMaxScalingChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void InvokeOnPhysicalMinMaxScalingChanged(EventArgs e)
        {
            // This lets subclasses tell listeners that the limits or scaling have changed.
            if (OnPhysicalMinMaxScalingChanged != null)
            {
                OnPhysicalMinMaxScalingChanged(this, e);
            }
        }

        /// <summary>
        /// Rounds the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>the rounded value</returns>
        protected decimal Round(decimal value)
        {
            // Rounding uses banker's rounding to DecimalPlaces digits. With 2 places, 1.245
            // becomes 1.24. DecimalPlaces must be 28 or less, or decimal.Round throws.
            return decimal.Round(value, (int)this.DecimalPlaces);
        }
        #endregion
    }
}
