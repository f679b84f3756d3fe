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
    public abstract class BaseParameterByteHistogramList : BaseTypedParameter<List<byte>>, IXmlSerializable
    {
        private const string ValueNodeName = "Value";
        private const string ItemNodeName = "unsignedByte";

 
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterByteHistogramList"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <param name="parameterAccessTypes">The parameter access type dictionary.</param>
        /// <param name="validItems">The set of valid values.</param>
        /// <param name="physicalDefaultValue">The default value.</param>
        protected BaseParameterByteHistogramList(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, Dictionary<byte, string> validItems, byte physicalDefaultValue)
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
            BaseParameterByteHistogramList clone = (BaseParameterByteHistogramList)Activator.CreateInstance(this.GetType());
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
            BaseParameterByteHistogramList parameter = obj as BaseParameterByteHistogramList;
            if (parameter != null && this.GetType() == obj.GetType() && this.Value.Count == parameter.Value.Count)
            {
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
                reader.Read();
                reader.ReadStartElement(ValueNodeName);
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
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                throw ex;
            }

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
        /// Updates the value (attribute: Value) of this BaseParameterByteHistogramList regarding the given byte array
        /// </summary>
        /// <param name="data">The new value as byte array</param>
        /// <returns>
        /// True, if the array size is correct and all values are valid for the current instance otherwise false
        /// </returns>
        protected override bool FromByteArray(List<byte> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Count == 0)
            {
                this.LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            this.Value = data;
            return true;
        }

        /// <summary>
        /// Checks the value (attribute: Value) of this BaseParameterByteHistogramList for validity and corrects the attribute Value if is needed!
        /// </summary>
        protected override void CheckValueValidity()
        {
                return;
            
        }
    }
}
