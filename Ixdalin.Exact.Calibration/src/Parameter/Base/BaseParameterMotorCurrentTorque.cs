/*
 * Represents a parameter value as a byte list of any non-zero length, with conversions to raw
 * bytes, XML and clones. The constructor seeds the list with one default byte, and FromByteArray
 * later accepts any non-empty list as the new value. XML is written as a Value element holding one
 * unsignedByte element per byte, and ReadXml parses the same layout. ReadXml replaces the existing
 * bytes and raises the value-changed event after the read completes. No validity check is applied,
 * and CompareTo returns 0 for equal contents of the same runtime type and 1 in every other case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterMotorCurrentTorque : BaseTypedParameter<List<Byte>>, IXmlSerializable
    {
        #region const

        /// <summary>
        /// These element names must stay the same in WriteXml and ReadXml, or previously written
        /// XML cannot be read.
        /// </summary>
        private const string ValueNodeName = "Value";
        private const string ItemNodeName = "unsignedByte";

        #endregion const

        protected BaseParameterMotorCurrentTorque(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, Dictionary<Byte, String> validItems, Byte physicalDefaultValue)
            : base(dataIdentifier, parameterAccessTypes,
            new List<Byte>() { physicalDefaultValue })
        {
            ValidItems = validItems;
        }

        /// <summary>
        /// XmlIgnore leaves this byte-to-text map out of serialization.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Byte, String> ValidItems { get; private set; }

        #region ICalibrationParameter

        public override List<Byte> ToByteArray()
        {
            // The returned list is new, so changes to it do not reach Value.
            List<Byte> bytes = new List<Byte>();

            bytes.AddRange(Value);

            return bytes;
        }

        public override Object Clone()
        {
            // Creating the clone needs a public parameterless constructor on the runtime type.
            BaseParameterMotorCurrentTorque clone = (BaseParameterMotorCurrentTorque)Activator.CreateInstance(this.GetType());

            // Clearing removes the one default byte that the clone's constructor added before this
            // list's bytes are copied in.
            clone.Value.Clear();
            clone.Value.AddRange(Value);

            return clone;
        }

        public override int CompareTo(Object obj)
        {
            BaseParameterMotorCurrentTorque parameter = obj as BaseParameterMotorCurrentTorque;
            // A null argument, another runtime type or another length returns 1 without comparing
            // bytes.
            if ((parameter != null) && (this.GetType() == obj.GetType()) && (Value.Count == parameter.Value.Count))
            {
                // Compares positions pairwise: [3,4,5] against [3,4,6] differs at index 2 and
                // returns 1.
                if (Value.Where((t, i) => t != parameter.Value[i]).Any())
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            return 1;
        }

        #endregion ICalibrationParameter

        #region IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            try
            {
                Value.Clear();

                // The reader starts on the enclosing element; this steps inside so that Value can
                // be read.
                reader.Read();
                reader.ReadStartElement(ValueNodeName);

                // The loop ends at the end tag of Value. Whitespace between items is skipped.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Whitespace)
                    {
                        reader.Read();
                        continue;
                    }

                    // Item text outside 0 to 255 makes Convert.ToByte throw, which leaves a
                    // partial list and raises no change event.
                    Byte value = Convert.ToByte(reader.ReadElementContentAsInt());
                    Value.Add(value);

                    // Moves past whitespace after each item to the next element or the closing
                    // tag.
                    reader.MoveToContent();
                }

                // Closes Value and then the enclosing element, in that order.
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Fires once after the whole list is in place.
            InvokeOnValueChanged(new EventArgs());
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(ValueNodeName);

            foreach (var item in Value)
            {
                writer.WriteElementString(ItemNodeName, item.ToString());
            }

            writer.WriteEndElement();
        }

        #endregion IXmlSerializable

        #region BaseTypedParameter

        public override void AllParametersAvailableNow()
        {
            return;
        }

        protected override bool FromByteArray(List<Byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Only an empty list is refused, and the refusal is logged; a list of any other size
            // is stored.
            if (data.Count == 0)
            {
                LogErrorMessage(String.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }

            Value = data;

            return true;
        }

        protected override void CheckValueValidity()
        {
        }

        #endregion BaseTypedParameter
    }
}
