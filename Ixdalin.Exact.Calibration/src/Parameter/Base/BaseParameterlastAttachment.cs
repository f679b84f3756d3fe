namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;

    using Ixdalin.Exact.Calibration;
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Template for string parameter values
    /// </summary>
    public abstract class BaseParameterlastAttachment : BaseTypedParameter<string>
    {
        #region Constant Fields

        /// <summary>
        /// A NUL character marks the end of the text inside a fixed-length field from the
        /// controller.
        /// </summary>
        private const string StringFillingValue = "\0";

        #endregion

        #region Constructor

        /// <summary>Initializes a new instance of the <see cref="BaseParameterlastAttachment"/> class.</summary>
        /// <param name="dataIdentifier">The data identifier</param>
        /// <param name="paramAccessTypes">The parameter access types.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="maxLength">Maximum length of this string parameter</param>
        /// <param name="minLength">Minimum length of this string parameter</param>
        protected BaseParameterlastAttachment(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, string defaultValue, uint maxLength, uint minLength)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            this.MaxLength = maxLength;
            this.MinLength = minLength;
            // Validation here is switched off at construction; ToByteArray still calls the length
            // check itself.
            this.CheckForValidValue = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the maximum length.
        /// </summary>
        [XmlIgnore]
        public uint MaxLength { get; private set; }

        /// <summary>
        /// Gets the minimum length.
        /// </summary>
        [XmlIgnore]
        public uint MinLength { get; private set; }

        #endregion

        #region BaseParameter

        /// <summary>Converts the value of this parameter to a byte array.</summary>
        /// <returns>The byte array</returns>
        public override List<byte> ToByteArray()
        {
            // The length check runs before encoding, so text of the wrong length is sent as the
            // default value and not as typed.
            this.CheckValueValidity();
            List<byte> data = new List<byte>();
            // ASCIIEncoding replaces every non-ASCII character with '?', so such characters cannot
            // make the round trip.
            data.AddRange(new ASCIIEncoding().GetBytes(this.Value));
            return data;
        }

        /// <summary>Creates a new object that is a copy of the current instance.</summary>        
        /// <returns> A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            BaseParameterlastAttachment clone = (BaseParameterlastAttachment)Activator.CreateInstance(this.GetType());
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
            BaseParameterlastAttachment parameter = obj as BaseParameterlastAttachment;
            // String equality is ordinal and case-sensitive; the result is only 0 (equal) or 1.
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

        /// <summary>Updates the value (attribute: Value) of this BaseParameterlastAttachment regarding the given byte array</summary>
        /// <param name="data">The array of bytes</param>
        /// <returns>True, if the value is valid for the current instance otherwise false</returns>
        protected override bool FromByteArray(List<byte> data)
        {
            Console.WriteLine("Did" + this.DataIdentifier.ToString());

            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Only an upper limit is checked here; shorter replies get through to the fixed-length
            // handling below.
            if (data.Count > this.MaxLength)
            {
                this.LogErrorMessage(
                    string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            string stringValue = new ASCIIEncoding().GetString(data.ToArray());


                // Any decoded text that is not exactly 57 characters is replaced by 57 '0'
                // characters, and the call still reports success.
                if (stringValue.Length != 57)
                {
                    stringValue = "000000000000000000000000000000000000000000000000000000000";
                    this.Value = stringValue;
                }
                else if (stringValue.Contains(StringFillingValue))
                {
                    // With 57 characters, everything from the first NUL on is cut off. For
                    // example, "AB\0\0..." becomes "AB".
                    stringValue = stringValue.Substring(0, stringValue.IndexOf(StringFillingValue));
                    this.Value = stringValue;
                }
                this.Value = stringValue;
                return true;

        }

        /// <summary>Checks the value (attribute: Value) of this BaseParameterlastAttachment for validity and corrects the attribute Value if is needed!</summary>
        protected override void CheckValueValidity()
        {
            // MaxLength and MinLength are uint, so the int length is widened before comparing. A
            // null Value throws here.
            if (this.Value.Length > this.MaxLength || this.Value.Length < this.MinLength)
            {
                // The rejected text is kept before the reset so that the log message can show it
                // next to the default.
                var value = this.Value;
                this.CurrentValue = this.DefaultValue;

                var msg =
                    string.Format(
                        LogMessages.Error_InvalidByteParameterValue,
                        "\"" + value + "\"",
                        this.ParameterName,
                        "\"" + this.DefaultValue + "\"");
                this.LogErrorMessage(msg);
            }
        }

        #endregion
    }
}
