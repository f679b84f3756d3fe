using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixdalin.Exact.Tools.Xml
{
    /// <summary>
    /// Reads and writes a model as XML, to a file or to isolated storage.
    /// </summary>
    /// <typeparam name="T">Type of the model.</typeparam>
    public class XmlSerializationManager<T> where T : class
    {
        /// <summary>
        /// The serializer for the model type.
        /// </summary>
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(T));

        /// <summary>
        /// Gets or sets the model; null until one is set or deserialized.
        /// </summary>
        /// <value>The model.</value>
        public T Model { get; set; }

        /// <summary>
        /// Writes the model to a file.
        /// </summary>
        /// <param name="path">The file path.</param>
        public void Serialize(string path)
        {
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                this.Serialize(stream);
            }
        }

        /// <summary>
        /// Writes the model to a file in isolated storage.
        /// </summary>
        /// <param name="store">The store.</param>
        /// <param name="fileName">The file name.</param>
        public void Serialize(IsolatedStorageFile store, string fileName)
        {
            using (Stream stream = new IsolatedStorageFileStream(fileName, FileMode.Create, FileAccess.Write, store))
            {
                this.Serialize(stream);
            }
        }

        /// <summary>
        /// Reads the model from a file.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <exception cref="SerializationException">The file holds no model of this type.</exception>
        public void Deserialize(string path)
        {
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                this.Deserialize(stream);
            }
        }

        /// <summary>
        /// Reads the model from a file in isolated storage. A missing or unreadable file leaves
        /// <see cref="Model"/> null.
        /// </summary>
        /// <param name="store">The store.</param>
        /// <param name="fileName">The file name.</param>
        public void Deserialize(IsolatedStorageFile store, string fileName)
        {
            this.Model = null;
            if (!store.FileExists(fileName))
            {
                return;
            }

            try
            {
                using (Stream stream = new IsolatedStorageFileStream(fileName, FileMode.Open, FileAccess.Read, store))
                {
                    this.Deserialize(stream);
                }
            }
            catch (SerializationException)
            {
                this.Model = null;
            }
            catch (IOException)
            {
                this.Model = null;
            }
        }

        /// <summary>
        /// Writes the model to a stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private void Serialize(Stream stream)
        {
            try
            {
                this.serializer.Serialize(stream, this.Model);
            }
            catch (InvalidOperationException ex)
            {
                throw new SerializationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the model from a stream. An XmlReader keeps the whitespace nodes that the list parameters' ReadXml expects.
        /// </summary>
        /// <param name="stream">The stream.</param>
        private void Deserialize(Stream stream)
        {
            try
            {
                this.Model = (T)this.serializer.Deserialize(System.Xml.XmlReader.Create(stream));
            }
            catch (InvalidOperationException ex)
            {
                throw new SerializationException(ex.Message, ex);
            }
        }
    }
}
