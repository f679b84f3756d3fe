namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using System;
    using System.Text;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Implementation of the BaseTypedParamter class that describes a string parameter
    /// </summary>
    public abstract class BaseParameterSWUIString : BaseTypedParameter<String>
    {
        /// <summary>
        /// This holds a single NUL character. Device strings are padded with NUL, and the text is
        /// cut at the first one.
        /// </summary>
        const string StringFillingValue = "\x0000";
        #region Properties
        
        /// <summary>
        /// Gets the maximum length of this parameter
        /// </summary>
        [XmlIgnore]
        public uint MaxLength { get; private set; }

        /// <summary>
        /// Gets the minimum length of this parameter
        /// </summary>
        [XmlIgnore]
        public uint MinLength { get; private set; }


        #endregion
        
        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterSWUIString" /> class.
        /// </summary>
        /// <param name="dataIdentifier">The Data Identifier</param>
        /// <param name="paramAccessTypes">The dictionary for SID to ParameterAccessType.</param>
        /// <param name="defaultValue">The default value</param>
        /// <param name="maxLength">The max length of this parameter</param>
        /// <param name="minLength">The min length of this parameter</param>
        protected BaseParameterSWUIString(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, string defaultValue, uint maxLength, uint minLength)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            // The lengths are counted in characters, and ASCII gives one byte per character.
            this.MaxLength = maxLength;
            this.MinLength = minLength;
            // This turns off the automatic validity check. ToByteArray runs the length check
            // itself before encoding.
            this.CheckForValidValue = false;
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
            // An out-of-range string is reset to the default before it is encoded. It is not
            // truncated.
            this.CheckValueValidity();    
                
            List<byte> data = new List<byte>();
            // ASCIIEncoding replaces characters above 0x7F with '?'.
            data.AddRange((new ASCIIEncoding() as Encoding).GetBytes(this.Value));            
            
            // The data is padded with zero bytes up to MaxLength. For example, "ABC" with
            // MaxLength 5 goes out as 41 42 43 00 00. A longer string is never padded.
            while(data.Count < MaxLength)
            {
                data.Add(0x00);
            }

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
        BaseParameterSWUIString newParam = (BaseParameterSWUIString)Activator.CreateInstance(this.GetType());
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
            // Strings are compared by ordinal value. The result is 0 only for the same type with
            // equal text, and 1 otherwise.
            BaseParameterSWUIString newParam = obj as BaseParameterSWUIString;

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
        protected override bool FromByteArray(System.Collections.Generic.List<byte> data)
        {
            // This writes to the console on every read, before the null check.
            Console.WriteLine("Did" + DataIdentifier.ToString());
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Shorter data is accepted, and only data longer than MaxLength is rejected. MinLength
            // is not checked here.
            if (data.Count > MaxLength)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }
           
            // Each byte becomes one character, and bytes above 0x7F decode as '?'.
            string temp = (new ASCIIEncoding() as Encoding).GetString(data.ToArray());
            try
            {
                // Everything from the first NUL onwards is dropped.
                if (temp.Contains(StringFillingValue))
                {
                    temp = temp.Substring(0, temp.IndexOf(StringFillingValue));
                }

                // The first characters are reformatted with dots between them. "1234" becomes
                // "1.2.34", and characters after the fourth are discarded. With fewer than 3
                // characters the indexer throws, the empty catch swallows the exception, and the
                // unformatted text is kept.
                if (temp.Length > 3) temp = temp[0] + "." + temp[1] + "." + temp[2] + temp[3];
                else temp = temp[0] + "." + temp[1] + "." + temp[2];
            }
            catch (Exception)
            {
            }
            // This is reached whether or not the formatting worked. The stored string may be
            // longer than the raw data because of the added dots.
            Value = temp;

            return true;
        }

        /// <summary>
        /// Implements the functionality that checks the validity of the parameter value, reverting invalid values back to the default value.
        /// </summary>
        protected override void CheckValueValidity()
        {
            // Both bounds are inclusive and counted in characters. A null Value throws here.
            if (this.Value.Length > this.MaxLength || this.Value.Length < this.MinLength)
            {
                string value = this.Value;
                this.CurrentValue = this.DefaultValue;
                // Both strings are quoted in the log so that empty or whitespace values can be
                // seen.
                string text = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, "\"" + value + "\"", this.ParameterName, "\"" + this.DefaultValue + "\"");

                this.LogErrorMessage(text);
            }

        }
        #endregion
    }
}
