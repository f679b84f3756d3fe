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
    /// Template for parameter values of type unsignedByte-array
    /// </summary>
    public abstract class BaseParameterErrorList2 : BaseTypedParameter<List<byte>>, IXmlSerializable
    {
        private const string ValueNodeName = "Value";
        private const string ItemNodeName = "unsignedByte";
        /// <summary>
        /// This is a static field, so a single array is shared by every instance and subclass.
        /// </summary>
        public static byte[] hardwareErorCopy = new byte[4];
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseParameterErrorList2"/> class.
        /// </summary>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <param name="parameterAccessTypes">The parameter access type dictionary.</param>
        /// <param name="validItems">The set of valid values.</param>
        /// <param name="physicalDefaultValue">The default value.</param>
        protected BaseParameterErrorList2(DataIdentifierType dataIdentifier, Dictionary<ParameterAccessLevel, ParameterAccessType> parameterAccessTypes, Dictionary<byte, string> validItems, byte physicalDefaultValue)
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
            // The concrete type needs a public parameterless constructor. The default list is
            // cleared first, so the clone holds only copied bytes.
            BaseParameterErrorList2 clone = (BaseParameterErrorList2)Activator.CreateInstance(this.GetType());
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
            BaseParameterErrorList2 parameter = obj as BaseParameterErrorList2;
            // Different lengths or concrete types always give 1; the result means only "equal" (0)
            // or "not equal" (1).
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
                // The first Read steps off the wrapper element, so that the Value element's start
                // tag can be found.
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
                        // Each number is narrowed to a byte; a value outside 0..255 makes
                        // Convert.ToByte throw OverflowException.
                        var item = Convert.ToByte(reader.ReadElementContentAsInt());
                        this.Value.Add(item);
                        reader.MoveToContent();
                    }
                }
                // Two end tags are consumed, the Value element's and then the wrapper's.
                reader.ReadEndElement();
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Listeners are notified only after a complete load.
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
                // Each byte is written as decimal text, which ReadXml parses back.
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
        /// Updates the value (attribute: Value) of this BaseParameterErrorList2 regarding the given byte array
        /// </summary>
        /// <param name="data">The new value as byte array</param>
        /// <returns>
        /// True, if the array size is correct and all values are valid for the current instance otherwise false
        /// </returns>
        protected override bool FromByteArray(List<byte> data)
        {
            // This list fills slots 10 to 19 of the shared text array; slots 0 to 9 belong to
            // BaseParameterHWErrorList.
            int index = 10;
            if (data == null)
                throw new ArgumentNullException("data");

            if (data.Count == 0)
            {
                this.LogErrorMessage(string.Format(LogMessages.Error_CannotUpdateParameterValueBecauseOfInvalidDataLength, this.ParameterName));
                return false;
            }

            // The caller's list is stored without a copy; the text conversion below runs only for
            // a reply of exactly 40 bytes.
            this.Value = data;


            //Converting decimal data to hexadecimal
            if (data.Count == 40)
            {

                // Every 4 bytes become one code, with the first byte as the most significant. For
                // example, 01 02 0A FF gives "0x01020AFF". 40 bytes give 10 codes, which go into
                // slots 10 to 19.
                for (int i = 0; i < 40; i = i + 4)
                {
                    string convertedStringValue = string.Empty;
                    convertedStringValue = "0x" + string.Format("{0:X2}", data[i]) + string.Format("{0:X2}", data[i + 1]) + string.Format("{0:X2}", data[i + 2]) + string.Format("{0:X2}", data[i + 3]);
                    Console.WriteLine("Converted value inside BaseParameterErrorList: " + convertedStringValue + "index : " + index.ToString());
                    // This writes into the static array that BaseParameterHWErrorList owns, so the
                    // results are shared by every instance.
                    BaseParameterHWErrorList.ErrordataArray[index] = convertedStringValue;
                    index = index + 1;
                }
            }

            // The loop covers all 20 slots; slots that have not been filled print as empty.
            for (int i = 0; i < 20; i++)
            {
                Console.WriteLine("Value inside string array: " + BaseParameterHWErrorList.ErrordataArray[i]);
            }



            // Any non-empty reply counts as success. With a length other than 40, the text slots
            // keep their earlier contents.
            return true;
        }

        /// <summary>
        /// Checks the value (attribute: Value) of this BaseParameterErrorList2 for validity and corrects the attribute Value if is needed!
        /// </summary>
        protected override void CheckValueValidity()
        {
        }
    }
}
