/*
 * Stores a four-part dotted version text whose parts are single characters and converts it to
 * bytes and back. FromByteArray takes the first four bytes in reverse order, turns each into a
 * character and joins them with dots. It falls back to the default when any of those bytes is 122
 * or more. ToByteArray first runs CheckValueValidity, which may reset the value to its default,
 * then reverses the parts, concatenates them, encodes them as ASCII and pads with zero bytes up to
 * MaxLength. MaxLength bounds both the incoming byte count and the number of dotted parts, and
 * MinLength bounds the part count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    /// <summary>
    /// Base for version strings read from four bytes as characters and written back as those ASCII
    /// bytes, padded with zero bytes.
    /// </summary>
    public abstract class BaseParameterHWVersionString : BaseTypedParameter<string>
    {
        #region const

        private const string StringFillingValue = "\0";

        #endregion const

        protected BaseParameterHWVersionString(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, string defaultValue, uint maxLength, uint minLength)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            MaxLength = maxLength;
            MinLength = minLength;
            CheckForValidValue = false;
        }

        [XmlIgnore]
        public uint MaxLength { get; private set; }

        [XmlIgnore]
        public uint MinLength { get; private set; }

        #region BaseCalibrationParameter

        public override List<byte> ToByteArray()
        {
            // This runs first so that a value with too many or too few parts is replaced by the
            // default before it is encoded.
            CheckValueValidity();
            List<Byte> bytes = new List<Byte>();

            byte[] stringBytes = new ASCIIEncoding().GetBytes(string.Concat(Value.Split('.').Reverse()));

            bytes.AddRange(stringBytes);

            // Pads only up to MaxLength and never trims. With MaxLength 8, the example above gets
            // four zero bytes appended.
            while (bytes.Count < MaxLength)
            {
                bytes.Add(new byte());
            }

            return bytes;
        }

        public override Object Clone()
        {
            BaseParameterHWVersionString clone = (BaseParameterHWVersionString)Activator.CreateInstance(this.GetType());
            // Only the text is copied; MaxLength and MinLength come from the clone's own
            // constructor.
            clone.Value = Value;
            return clone;
        }

        public override int CompareTo(Object obj)
        {
            BaseParameterHWVersionString parameter = obj as BaseParameterHWVersionString;
            if ((parameter != null) && (this.GetType() == obj.GetType()) && (Value == parameter.Value))
            {
                return 0;
            }

            return 1;
        }

        #endregion BaseCalibrationParameter

        #region BaseTypedParameter

        public override void AllParametersAvailableNow()
        {
        }

        /// <summary>
        /// Data longer than MaxLength or shorter than the four version bytes is refused and logged.
        /// </summary>
        protected override bool FromByteArray(List<Byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if ((data.Count > MaxLength) || (data.Count < 4))
            {
                LogErrorMessage(String.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            // The data is given byte wise, starting with the LSB, so we have to revert the order
            byte[] version = new byte[4];
            var i = 0;
            // Only the first four bytes are used; any further bytes up to MaxLength are ignored.
            for (i = 0; i < 4; i++)
            {
                version[i] = data[i];
            }

            Array.Reverse(version);
            char[] ch = new char[4];
            string temp = string.Empty;
            for (i = 0; i < 4; i++)
            {
                ch[i] = Convert.ToChar(version[i]);
                temp = temp + ch[i];
                if (i < 3)
                {
                    temp = temp + ".";
                }
            }
            string result = temp;

            // A single byte of 122 or more replaces the whole text with DefaultValue, and the
            // method still returns true.
            for (int j = 0; j < 4; j++)
            {
                if (version[j] >= 122)
                {
                    result = DefaultValue;
                }

            }

            System.Console.WriteLine("Value we getting in StringVersionparameter    ::" + result);
            Value = result;
            System.Console.WriteLine("Value we getting in StringVersionparameter::" + Value);

            return true;
        }

        /// <summary>
        /// A byte count outside MinLength to MaxLength puts the default back and logs the rejected
        /// value; each byte is one part of the dotted text.
        /// </summary>
        protected override void CheckValueValidity()
        {
            // Splitting an empty string yields one part, so an empty value counts as one. Example:
            // with MinLength 4, "1.2" has two parts and is reset to the default.
            int byteCount = Value.Split('.').Length;
            if ((byteCount > MaxLength) || (byteCount < MinLength))
            {
                // The rejected text is saved before the reset so that the log message shows it
                // next to the default.
                string value = Value;

                CurrentValue = DefaultValue;

                string message = String.Format(LogMessages.Error_InvalidByteParameterValue, "\"" + value + "\"", ParameterName, "\"" + DefaultValue + "\"");
                LogErrorMessage(message);
            }
        }

        #endregion BaseTypedParameter
    }
}
