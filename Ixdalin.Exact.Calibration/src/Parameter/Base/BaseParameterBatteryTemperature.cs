namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    using Ixdalin.Exact.Calibration;
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Template for parameter values of type unsignedByte with a histogram attribute
    /// </summary>
    public abstract class BaseParameterBatteryTemperature : BaseTypedParameter<List<byte>>, IXmlSerializable
    {
        private const string ValueNodeName = "Value";
        private const string ItemNodeName = "unsignedByte";


        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterBatteryTemperature"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <param name="parameterAccessTypes">The parameter access type dictionary.</param>
        /// <param name="validItems">The set of valid values.</param>
        /// <param name="physicalDefaultValue">The default value.</param>
        protected BaseParameterBatteryTemperature(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, Dictionary<byte, string> validItems, byte physicalDefaultValue)
            : base(dataIdentifier, parameterAccessTypes, new List<byte>() { physicalDefaultValue })
        {
            this.ValidItems = validItems;
        }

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
            // A new list is returned so that callers can change the result without touching this
            // parameter's own value.
            List<byte> data = new List<byte>();
            data.AddRange(this.Value);
            return data;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>        
        /// <returns> A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // Activator.CreateInstance needs a public parameterless constructor on the concrete
            // type; a derived type without one makes Clone throw at run time.
            BaseParameterBatteryTemperature clone = (BaseParameterBatteryTemperature)Activator.CreateInstance(this.GetType());
            // The clone's default list is emptied before copying, so the copy holds only this
            // instance's bytes and not the default byte as well.
            clone.Value.Clear();
            clone.Value.AddRange(this.Value);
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
            BaseParameterBatteryTemperature parameter = obj as BaseParameterBatteryTemperature;
            // Lists of different length or of a different concrete type always compare as unequal
            // (1), so the result is an equality test, not an ordering.
            if (parameter != null && this.GetType() == obj.GetType() && this.Value.Count == parameter.Value.Count)
            {
                // Compares element by element at the same index; any mismatch returns 1. Two empty
                // lists compare as equal (0).
                if (this.Value.Where((t, i) => !(t == parameter.Value[i])).Any())
                    return 1;
                else
                    return 0;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// Gets informations for 
        /// serialization and deserialization
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/> stream from which the object is deserialized.</param>
        public void ReadXml(XmlReader reader)
        {
            try
            {
                this.Value.Clear();
                // The first Read moves off the wrapper element that XmlSerializer positions the
                // reader on, so that the following call can find the Value element.
                reader.Read();
                reader.ReadStartElement(ValueNodeName);
                // Each child is read as an int and narrowed to a byte; a number outside 0..255
                // throws OverflowException from Convert.ToByte.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Whitespace)
                    {
                        reader.Read();
                    }
                    else
                    {
                        var item = Convert.ToByte(reader.ReadElementContentAsInt());
                        this.Value.Add(item);
                    }
                }
                // Two end tags are consumed, the Value element's and then the wrapper's, leaving
                // the reader after this object as IXmlSerializable requires.
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // Listeners are notified only after the whole list has loaded; a failed read leaves
            // the list partly filled and raises no event.
            this.InvokeOnValueChanged(new EventArgs());
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> stream to which the object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(ValueNodeName);
            foreach (var item in this.Value)
            {
                // Bytes are written as decimal text, for example 200 is written as "200", which is
                // what ReadXml parses back.
                writer.WriteElementString(ItemNodeName, item.ToString());
            }
            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Prerequisites for sending parameter-setup requests are available.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
        }

        /// <summary>
        /// Updates the value (attribute: Value) of this BaseParameterBatteryTemperature regarding the given byte array
        /// </summary>
        /// <param name="data">The new value as byte array</param>
        /// <returns>
        /// True, if the array size is correct and all values are valid for the current instance otherwise false
        /// </returns>
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            // An empty reply is rejected and logged, and the current value is kept. Any non-empty
            // length is accepted, and its bytes are not checked against ValidItems.
            if (data.Count == 0)
            {
                this.LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            // The caller's list is stored as is, without a copy, so later changes to that list
            // also change this value.
            this.Value = data;
            return true;
        }

        /// <summary>
        /// Checks the value (attribute: Value) of this BaseParameterBatteryTemperature for validity and corrects the attribute Value if is needed!
        /// </summary>
        protected override void CheckValueValidity()
        {
        }
    }
}
