/*
 * Represents an ASCII text parameter with a minimum and maximum length. ToByteArray checks the
 * length, encodes the text and pads it with zero bytes to MaxLength. FromByteArray takes up to
 * MaxLength bytes and cuts the text at the first zero byte. Length checks on assignment are off
 * from construction until CheckForValidValue is set to true.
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
    public abstract class BaseParameterString : BaseTypedParameter<string>
    {
        /// <summary>
        /// Serves both as the padding byte written by ToByteArray and as the terminator looked for
        /// by FromByteArray.
        /// </summary>
        const string StringFillingValue = "\0";

        #region Constructor

        protected BaseParameterString(DataIdentifierType dataIdentifier,Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, string defaultValue, uint maxLength, uint minLength)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            this.MaxLength = maxLength;
            this.MinLength = minLength;

            this.CheckForValidValue = false;
        }

        #endregion Constructor

        #region Properties

        [XmlIgnore]
        public uint MaxLength { get; private set; }

        [XmlIgnore]
        public uint MinLength { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Validation runs here whatever CheckForValidValue says, so a string outside the limits is
        /// replaced by the default before encoding. Characters outside ASCII come out as '?'.
        /// Example: MaxLength 8 and "ABC" give 41 42 43 followed by five zero bytes.
        /// </summary>
        public override List<byte> ToByteArray()
        {
            this.CheckValueValidity();

            var dataBytes = new List<byte>();
            dataBytes.AddRange(new ASCIIEncoding().GetBytes(this.Value));

            while (dataBytes.Count < this.MaxLength)
            {
                dataBytes.Add(0x0);
            }
            
            return dataBytes;
        }

        public override object Clone()
        {
            var clone = (BaseParameterString)Activator.CreateInstance(this.GetType());
            clone.Value = this.Value;
            return clone;
        }

        public override int CompareTo(object obj)
        {
            var comp = obj as BaseParameterString;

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
            Console.WriteLine("Did" + DataIdentifier.ToString());

            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Shorter input, even empty, is accepted; only more than MaxLength bytes is rejected,
            // with a logged error and false.
            if (data.Count > this.MaxLength)
            {
                this.LogErrorMessage(string.Format(Localization.LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }
            else
            {
                string strToBeSet =
                    new ASCIIEncoding().GetString(data.ToArray());

                // Example: bytes 41 42 00 43 give "AB".
                if (strToBeSet.Contains(StringFillingValue))
                    strToBeSet =
                        strToBeSet.Substring(0, strToBeSet.IndexOf(StringFillingValue));

                this.Value = strToBeSet;

                return true;
            }
        }

        #endregion BaseCalibrationParameter Members

        #region Helper Members

        /// <summary>
        /// Resets through CurrentValue and logs both the rejected text and the default in quotes.
        /// </summary>
        protected override void CheckValueValidity()
        {
            if (this.Value.Length > this.MaxLength || this.Value.Length < this.MinLength)
            {
                string wrongValue = this.Value;
                this.CurrentValue = this.DefaultValue;

                var error = string.Format(Localization.LogMessages.Error_InvalidByteParameterValue, "\"" + wrongValue + "\"", this.ParameterName, "\"" + this.DefaultValue + "\"");
                this.LogErrorMessage(error);
            }
        }

        #endregion Helper Members
    }
}
