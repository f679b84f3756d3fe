/*
 * Keeps a single-byte parameter that should be one of the keys of ValidItems and converts it to
 * and from a one-byte list. FromByteArray accepts exactly one byte. CheckValueValidity replaces
 * any value that is not a key with the default and logs the rejection. Clone and CompareTo work on
 * the byte alone, and CompareTo returns 0 only for an equal byte of the same runtime type,
 * otherwise 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterByteValue : BaseTypedParameter<byte>
    {
        #region constructors

        protected BaseParameterByteValue(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes, Dictionary<byte, string> validItems, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, defaultValue)
        {
            // These keys are the only values that CheckValueValidity lets stand; the strings serve
            // only as display text in its error message.
            ValidItems = validItems;
        }

        #endregion constructors

        /// <summary>
        /// contains the valid bytes and associated strings
        /// </summary>
        [XmlIgnore]
        public Dictionary<byte, string> ValidItems { get; private set; }

        #region BaseCalibrationParameter

        public override List<byte> ToByteArray()
        {
            return new List<Byte>() { Value };
        }

        public override Object Clone()
        {
            // The concrete subclass needs a public parameterless constructor, otherwise Activator
            // throws MissingMethodException.
            BaseParameterByteValue clone = (BaseParameterByteValue)Activator.CreateInstance(this.GetType());

            clone.Value = Value;

            return clone;
        }

        public override int CompareTo(Object obj)
        {
            BaseParameterByteValue parameter = obj as BaseParameterByteValue;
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

        protected override bool FromByteArray(List<Byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Any count other than one, empty data included, is logged and refused with false.
            if (data.Count != 1)
            {
                LogErrorMessage(String.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            Value = data[0];

            return true;
        }

        protected override void CheckValueValidity()
        {
            // A value found among the keys is kept unchanged and nothing is logged.
            if (ValidItems.Keys.Any(value => value == Value))
            {
                return;
            }

            // ValidItems[DefaultValue] supplies the default's text for the message, so
            // DefaultValue must be a key or this throws KeyNotFoundException. Example: keys 0 and
            // 1, default 0, value 5: 5 is not a key, so the message names 5 and the text for 0,
            // and CurrentValue becomes 0.
            string message = String.Format(LogMessages.Error_InvalidByteParameterValue, Value, ParameterName, ValidItems[DefaultValue]);
            LogErrorMessage(message);
            CurrentValue = DefaultValue;
        }

        #endregion BaseTypedParameter
    }
}
