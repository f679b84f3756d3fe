namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using Ixdalin.Exact.Calibration;
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Template for bolting time parameters
    /// </summary>
    public abstract class BaseParameterBoltingTime : BaseTypedParameter<byte>
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterBoltingTime"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier</param>
        /// <param name="paramAccessTypes">The parameter access types.</param>
        /// <param name="validItems">The valid items</param>
        /// <param name="defaultValue">The default value.</param>
        protected BaseParameterBoltingTime(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, Dictionary<byte, string> validItems, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            this.ValidItems = validItems;
        }
        #endregion

        /// <summary>
        /// Gets the valid items.
        /// </summary>
        [XmlIgnore]
        public Dictionary<byte, string> ValidItems { get; private set; }

        #region Overrides of BaseParameter

        /// <summary>
        /// Converts the value of this parameter to a byte array.
        /// </summary>
        /// <returns>The byte array</returns>
        public override List<byte> ToByteArray()
        {
            // On the wire this is always exactly one byte.
            return new List<byte>() { this.Value };
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>        
        /// <returns> A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // Needs a public parameterless constructor on the concrete type; the clone copies only
            // Value and gets ValidItems from that constructor.
            BaseParameterBoltingTime clone = (BaseParameterBoltingTime)Activator.CreateInstance(this.GetType());
            clone.Value = this.Value;
            return clone;
        }
        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>        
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
            BaseParameterBoltingTime parameter = obj as BaseParameterBoltingTime;
            // Equal (0) only when the concrete type and the byte are the same; anything else, null
            // included, gives 1.
            if (parameter != null && this.GetType() == obj.GetType() && this.Value == parameter.Value)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        /// <summary>
        /// Prerequisites for sending parameter-setup requests are available.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
        }

        /// <summary>
        /// Updates the value (attribute: Value) of this BaseParameterBoltingTime regarding the given byte array
        /// </summary>
        /// <param name="data">The data</param>
        /// <returns>
        /// True, if the array size is correct and the value is valid for the current instance otherwise false
        /// </returns>
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // Exactly one byte is accepted; a reply of any other length is logged and the value
            // stays as it was.
            if (data.Count != 1)
            {
                this.LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            this.Value = data[0];
            return true;
        }

        /// <summary>
        /// Checks the value (attribute: Value) of this BaseParameterBoltingTime for validity and corrects the attribute Value if is needed!
        /// </summary>
        protected override void CheckValueValidity()
        {
            // The byte must be one of the ValidItems keys; otherwise the value is set back to the
            // default.
            if (this.ValidItems.Keys.Any(value => value == this.Value))
            {
                return;
            }
            else
            {
                // The log message shows the default's text from ValidItems, so the default byte
                // must itself be a key, or this line throws KeyNotFoundException.
                var msg = string.Format(LogMessages.Error_InvalidByteParameterValue, this.Value, this.ParameterName, this.ValidItems[this.DefaultValue]);
                LogErrorMessage(msg);
                this.CurrentValue = this.DefaultValue;
            }
        }
    }
}
