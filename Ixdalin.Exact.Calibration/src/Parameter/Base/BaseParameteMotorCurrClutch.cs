/*
 * An abstract calibration parameter whose value is a variable-length list of raw bytes. The bytes
 * pass unchanged between the device and the parameter: FromByteArray stores a non-empty reply and
 * ToByteArray returns a copy. Clone and CompareTo work byte by byte. ReadXml and WriteXml store
 * the list as a Value element with one unsignedByte child per byte. A successful XML read raises
 * the value-changed event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;


namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameteMotorCurrClutch : BaseTypedParameter<List<Byte>>, IXmlSerializable
    {
        #region Private Data/Attributes
        /// <summary>
        /// WriteXml and ReadXml share these element names, so renaming either stops previously
        /// written XML from reading back.
        /// </summary>
        private const string ValueNodeName = "Value";
        private const string ItemNodeName = "unsignedByte";
        #endregion


        /// <summary>
        /// CID : BMIxxxx ParametrizationParameterPTIDList
        /// </summary>
        /// <param name="dataIdentifier">DID BMIxxxx : DataIdentifier</param>
        /// <param name="validItems">ValidItems BMIxxxx : ValidItems</param>
        /// <param name="physicalDefaultValue">PhysicalDefaultValue BMIxxxx : DefaultValuePhysical</param>
        protected BaseParameteMotorCurrClutch(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, Dictionary<Byte, String> validItems, Byte physicalDefaultValue)
            : base(dataIdentifier, parameterAccessTypes,new List<Byte>() { physicalDefaultValue })
        {
            // The value starts as a one-element list holding physicalDefaultValue.
            ValidItems = validItems;
        }

        #region IBaseParameter<List<byte>> Members
        /// <summary>
        /// Nothing in this class checks Value against this map, and XmlIgnore keeps the map out of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Byte, String> ValidItems { get; private set; }
        #endregion
        #region BaseParameter<List<byte>> Members
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // An empty reply is rejected with a logged error and false, and Value is left as it
            // was; any non-empty length is accepted.
            if (data.Count == 0)
            {
                LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, ParameterName));
                return false;
            }
            // No range or length check follows, because CheckValueValidity is empty.
            Value = data;
            return true;
        }

        protected override void CheckValueValidity()
        {
            // Mapping or validation of the values is made in the parameter and NOT by the connector. 
        }
        #endregion

        #region ITypedParameter<List<byte>> Members
        public override List<byte> ToByteArray()
        {
            List<byte> list = new List<byte>();
            // Copying into a new list means a caller who edits the result does not change Value.
            list.AddRange(Value);
            return list;
        }

        public override object Clone()
        {
            // Activator needs a public parameterless constructor on the concrete type, and only
            // the bytes are copied over what that constructor set.
            BaseParameteMotorCurrClutch clone = (BaseParameteMotorCurrClutch)Activator.CreateInstance(GetType());
            clone.Value.Clear();
            clone.Value.AddRange(Value);
            return clone;
        }

        public override int CompareTo(object obj)
        {
            BaseParameteMotorCurrClutch p = obj as BaseParameteMotorCurrClutch;
            // The result is 0 only when the runtime type, the length and every byte in order all
            // match, and 1 otherwise, so this tests equality and gives no ordering: {1,2} against
            // {1,3} gives 1.
            if (p != null && GetType() == obj.GetType())
            {
                if (Value.Count == p.Value.Count)
                {
                    if (Value.Where((t, i) => t != p.Value[i]).Any())
                        return 1;
                    else
                        return 0;
                }
            }
            return 1;
        }
        #endregion

        #region IRommParameter Members
        public override void AllParametersAvailableNow()
        {
        }
        #endregion

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            try
            {
                Value.Clear();
                // The reader starts on the wrapper element that the serializer put around this
                // object; Read steps into it, and ReadStartElement skips leading whitespace before
                // it requires Value.
                reader.Read();
                reader.ReadStartElement(ValueNodeName);

                // Each pass either skips one whitespace node or reads one item element;
                // ReadElementContentAsInt leaves the reader on the node after that item's end tag.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Whitespace)
                    {
                        reader.Read();
                        continue;
                    }
                    // Convert.ToByte throws OverflowException outside 0–255 (for example on 256),
                    // and Value then keeps the bytes added before the throw.
                    Byte element = Convert.ToByte(reader.ReadElementContentAsInt());
                    Value.Add(element);
                }

                // The first call closes Value and the second closes the wrapper entered by the
                // Read above.
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Inform any Handlers that might be listening for this
            InvokeOnValueChanged(new EventArgs());
        }

        public void WriteXml(XmlWriter writer)
        {
            // Only the Value element is written here, since the wrapper comes from the serializer;
            // {3,17} becomes
            // <Value><unsignedByte>3</unsignedByte><unsignedByte>17</unsignedByte></Value>.
            writer.WriteStartElement(ValueNodeName);

            foreach (byte item in Value)
            {
                writer.WriteElementString(ItemNodeName, item.ToString());
            }
            writer.WriteEndElement();
        }
        #endregion
    }
}
