namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Implementation of the BaseTypedParamter class that describes an integer parameter
    /// </summary>
    public abstract class BaseParameterSlideBar : BaseTypedParameter<int>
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
        public decimal PhysicalMaximum { get; private set; }

        /// <summary>
        /// Gets the minimum physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalMinimum { get; private set; }

        /// <summary>
        /// Gets the default physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalDefaultValue { get; private set; }

        /// <summary>
        /// Gets the physical value of this parameter
        /// </summary>
        [XmlIgnore]
        public decimal PhysicalValue
        {
            get
            {
                // Scaling is stored but not used here. Physical equals raw plus Offset, so with
                // offset 5, a raw value of 20 reads as 25.
                return this.CurrentValue + Offset;
            }

            set
            {
                // The setter only subtracts Offset and rounds with banker's rounding. No division
                // takes place, so a Scaling of zero does not matter.
                this.Value = (int)decimal.Round((value - Offset), 0);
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
        public decimal Scaling { get; private set; }

        /// <summary>
        /// Gets the decimal places
        /// </summary>
        [XmlIgnore]
        public uint DecimalPlaces { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance has a pre defined value.
        /// </summary>
        [XmlIgnore]
        public bool HasPreDefinedValue { get; protected set; }

        /// <summary>
        /// Gets if a message box should be displayed when the value changed
        /// </summary>
        [XmlIgnore]
        public bool ShowMessageOnChange { get; private set; }

        /// <summary>
        /// Gets the message that should be shown in the MSB window when the value changes
        /// </summary>
        [XmlIgnore]
        public string OnChangeMessage { get; private set; }

        /// <summary>
        /// Gets the pre defined value.
        /// </summary>
        public abstract decimal PreDefinedValue { get; }
        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Base.BaseParameterSlideBar" /> class.
        /// </summary>
        /// <param name="dataIdentifier">A string describing the requested data identifier</param>
        /// <param name="paramAccessTypes">The dictionary for SID and ParameterAccessTypes.</param>
        /// <param name="physicalDefaultValue">The physical default value</param>
        /// <param name="scaling">The scaling</param>
        /// <param name="physicalOffset">The physical offset</param>
        /// <param name="physicalMinimum">The physical minimum</param>
        /// <param name="physicalMaximum">The physical maximum</param>
        /// <param name="units">A string describing the units of this parameter.</param>
        /// <param name="hasPreDefinedValue">if set to <c>true</c> a pre defined value will be queried.</param>
        /// <param name="decimalPlaces">The number of decimals that should be displayed</param>
        protected BaseParameterSlideBar(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces)
            : base(dataIdentifier, paramAccessTypes, (int)(physicalDefaultValue - physicalOffset))
        {
            // The base raw default is physicalDefaultValue minus offset, truncated toward zero. It
            // is not multiplied by 10.
            this.Offset = physicalOffset;
            this.Scaling = scaling;
            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            // PhysicalDefaultValue is stored at ten times the given value, while the raw default
            // above is not scaled. For example, an input of 2.5 with offset 0 gives
            // PhysicalDefaultValue 25 but raw default 2.
            this.PhysicalDefaultValue = physicalDefaultValue * 10;
            this.Units = units;

            this.HasPreDefinedValue = hasPreDefinedValue;
            this.DecimalPlaces = decimalPlaces;
            // The message on change stays off unless the longer constructor turns it on.
            this.ShowMessageOnChange = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterSlideBar"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <param name="paramAccessTypes">The dictionary for SID to Parameter Access Type.</param>
        /// <param name="physicalDefaultValue">The physical default value.</param>
        /// <param name="scaling">The scaling.</param>
        /// <param name="physicalOffset">The physical offset.</param>
        /// <param name="physicalMinimum">The physical minimum.</param>
        /// <param name="physicalMaximum">The physical maximum.</param>
        /// <param name="units">The units.</param>
        /// <param name="hasPreDefinedValue">if set to <c>true</c> [has pre defined value].</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <param name="showMessageOnChange">if set to <c>true</c> [show message on change].</param>
        /// <param name="onChangeMessage">The on change message.</param>
        protected BaseParameterSlideBar(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces, bool showMessageOnChange, string onChangeMessage)
            : this(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, units, hasPreDefinedValue, decimalPlaces)
        {
            // This overrides the false that the chained constructor set.
            this.ShowMessageOnChange = showMessageOnChange;
            this.OnChangeMessage = onChangeMessage;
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
            // The 4 bytes are sent most significant first.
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
            // A public parameterless constructor is required. Only Value is copied.
            BaseParameterSlideBar newParam = (BaseParameterSlideBar)Activator.CreateInstance(this.GetType());
            newParam.Value = Value;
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
            // The result is 0 only for the same type with equal raw values, and 1 otherwise.
            BaseParameterSlideBar newParam = obj as BaseParameterSlideBar;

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
            // This expects exactly 4 big-endian bytes and reverses the caller's list in place.
            // All-0xFF decodes as -1 here; it is not mapped to 0.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Count != 4)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            data.Reverse();
            this.Value = BitConverter.ToInt32(data.ToArray(), 0);

            return true;
        }

        /// <summary>
        /// Implements the functionality that checks the validity of the parameter value, reverting invalid values back to the default value.
        /// </summary>
        protected override void CheckValueValidity()
        {
            // The limits are inclusive. The physical value here is raw plus Offset, with no
            // scaling.
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                // The rejected value is captured before the reset so it can be logged.
                decimal value = this.PhysicalValue;
                this.CurrentValue = this.DefaultValue;
                string text = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, value, ParameterName, this.PhysicalValue);

                this.LogErrorMessage(text);
            }
        }
        #endregion
    }
}
