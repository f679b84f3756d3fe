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
    public abstract class BaseParameterIntExact12 : BaseTypedParameter<int>
    {
        /// <summary>
        /// Defines the event that occurs when a device has been found where this parameter has a predefined non calulate value
        /// </summary>
        public event EventHandler OnAngleExact12VDeviceFound;

        /// <summary>
        /// Occurs when on exact12 device has been found
        /// </summary>
        public event EventHandler OnExact12DeviceFound;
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
            // Physical value is Scaling times the raw value plus Offset. For example, with scaling
            // 0.1 and offset -40, a raw value of 650 reads as 25.0.
            get
            {
                // The cast to decimal keeps the multiplication exact, so no floating point error
                // enters the displayed value.
                return Scaling * (decimal)this.CurrentValue + Offset;
            }

            // Setting goes the other way: subtract Offset, divide by Scaling, and round to the
            // nearest whole raw count. With the example above, 25.04 becomes 650.4, which stores
            // 650.
            set
            {
                // decimal.Round with zero digits uses banker's rounding, so 650.5 stores 650 and
                // 651.5 stores 652. A Scaling of zero throws DivideByZeroException here.
                this.Value = (int)decimal.Round((value - Offset) / Scaling, 0);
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
        /// Initializes a new instance of the <see cref="Base.BaseParameterIntExact12" /> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <param name="paramAccessTypes">The dictionary for SID to ParameterAccessType.</param>
        /// <param name="physicalDefaultValue">The physical default value</param>
        /// <param name="scaling">The scaling</param>
        /// <param name="physicalOffset">The physical offset</param>
        /// <param name="physicalMinimum">The physical minimum</param>
        /// <param name="physicalMaximum">The physical maximum</param>
        /// <param name="units">A string describing the units of this parameter.</param>
        /// <param name="hasPreDefinedValue">if set to <c>true</c> a pre defined value will be queried.</param>
        /// <param name="decimalPlaces">The number of decimals that should be displayed</param>
        protected BaseParameterIntExact12(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces)
            : base(dataIdentifier, paramAccessTypes, (int)((physicalDefaultValue - physicalOffset) / scaling))
        {
            // The base constructor has already received the raw default, which is truncated toward
            // zero and not rounded. With scaling 0.1 and offset 0, a default of 2.57 gives raw 25
            // here, while setting PhysicalValue to 2.57 gives raw 26.
            this.Offset = physicalOffset;
            this.Scaling = scaling;
            this.PhysicalMinimum = physicalMinimum;
            this.PhysicalMaximum = physicalMaximum;
            this.PhysicalDefaultValue = physicalDefaultValue;
            this.Units = units;

            // Only the flag is stored here. PreDefinedValue is supplied by each subclass.
            this.HasPreDefinedValue = hasPreDefinedValue;
            this.DecimalPlaces = decimalPlaces;
            // Only the longer constructor turns the change message on, so by default no message is
            // shown.
            this.ShowMessageOnChange = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterIntExact12"/> class.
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
        protected BaseParameterIntExact12(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum, string units, bool hasPreDefinedValue, uint decimalPlaces, bool showMessageOnChange, string onChangeMessage)
            : this(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, units, hasPreDefinedValue, decimalPlaces)
        {
            // This runs after the chained constructor has set ShowMessageOnChange to false, so it
            // overrides that default.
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
            // BitConverter gives the bytes in host order, which is little-endian on the .NET
            // Framework on Windows. Reversing them sends the value most significant byte first, so
            // 650 goes out as 00 00 02 8A.
            List<byte> data = new List<byte>();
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
            // The copy needs a public parameterless constructor on the concrete type. Only Value
            // is copied. Limits, scaling and flags come from that constructor, not from this
            // instance.
            BaseParameterIntExact12 newParam = (BaseParameterIntExact12)Activator.CreateInstance(this.GetType());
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
            // This is an equality test, not an ordering. It returns 0 only for the same concrete
            // type with equal raw values, and returns 1 otherwise, even for null. It must not be
            // used for sorting.
            BaseParameterIntExact12 newParam = obj as BaseParameterIntExact12;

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
            // This reads a 4-byte big-endian integer. Reverse works in place, so the caller's list
            // is left in reversed order.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Any length other than 4 is logged and rejected, and Value keeps its previous
            // content.
            if (data.Count != 4)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            data.Reverse();

            // An all-0xFF answer, which would otherwise decode as -1, is stored as raw 0.
            if (data[0] == 0xff && data[1] == 0xFF && data[2] == 0xFF && data[3] == 0xff)
            {
                this.Value = 0;
            }
            else
            {
                // This turns the bytes back into little-endian order for BitConverter. For
                // example, 00 00 02 8A read from the device gives 650.
                this.Value = BitConverter.ToInt32(data.ToArray(), 0);
            }

            return true;
        }

        /// <summary>
        /// Implements the functionality that checks the validity of the parameter value, reverting invalid values back to the default value.
        /// </summary>
        protected override void CheckValueValidity()
        {
            // Both bounds are inclusive physical values. The value is compared after scaling and
            // offset are applied, not as a raw count.
            if (this.PhysicalValue < this.PhysicalMinimum || this.PhysicalValue > this.PhysicalMaximum)
            {
                // The out-of-range physical value is captured before the reset, so the log can
                // show both the rejected value and the default it was replaced with.
                decimal value = this.PhysicalValue;
                // CurrentValue is assigned directly, so the reset does not go back through the
                // Value setter.
                this.CurrentValue = this.DefaultValue;
                string text = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, value, ParameterName, this.PhysicalValue);

                this.LogErrorMessage(text);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:OnAngleExact12VDeviceFound"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void InvokeOnAngleExact12VDeviceFound(EventArgs e)
        {
            // The null check and the call read the field twice. A handler removed between the two
            // on another thread could cause a NullReferenceException.
            if (OnAngleExact12VDeviceFound != null)
            {
                OnAngleExact12VDeviceFound(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:OnExact12DeviceFound"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void InvokeOnExact12VDeviceFound(EventArgs e)
        {
            // The name says "Exact12V", but this raises OnExact12DeviceFound, not
            // OnAngleExact12VDeviceFound.
            if (OnExact12DeviceFound != null)
            {
                OnExact12DeviceFound(this, e);
            }
        }
        #endregion
    }
}
