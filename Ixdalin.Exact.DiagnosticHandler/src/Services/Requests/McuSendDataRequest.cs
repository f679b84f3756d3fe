/*
 * Builds one chunk of a firmware transfer read from UpdateMCU.bin in the application's base
 * directory. The chunk's file offset comes from the constructor argument, which is kept per
 * instance and also written to the static start shared by all instances. The parameterless
 * constructor leaves the instance offset null, so UpdateUserData falls back to the static value.
 * Each UpdateUserData call opens the file, seeks to the offset and loads up to 59 bytes into
 * UserData.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    /// <summary>
    /// This Class holds all information of data vales.
    /// </summary>
    public class McuSendDataRequest : BaseRequest
    {
        /// <summary>
        /// Holds the offset last passed to McuSendDataRequest(int). It is read only by instances
        /// that have no offset of their own.
        /// </summary>
        public static int start;

        // Offset of this request's chunk, captured when the request is created.
        private int? offset;

        #region constructor
        public  McuSendDataRequest()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareDataMcu))
        {
            Console.WriteLine("Inside McuSendDataRequest Sending request for data");
        }
        #endregion 
        public McuSendDataRequest(int star)
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareDataMcu))
        {
            start = star;
            offset = star;
            Console.WriteLine("value of start :" + start.ToString());
        } 

        #region Public properties

        /// <summary>
        /// Gives access to certain properties of the specified parameter.
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion

        //Data bits containing Firmware  Hex file
        protected override void UpdateUserData()
        {
            // This local shadows the static field. The instance's own offset wins, so later
            // constructions cannot move a chunk already created.
            int start = offset ?? McuSendDataRequest.start;
           
            // BaseDirectory ends with a separator, so GetDirectoryName yields the directory
            // itself.
            string path = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
            string path3 = path + "\\UpdateMCU.bin";
            // This handle is opened only to read the file length and is closed before the reader
            // opens the file again.
            FileStream fileStream = new FileStream(path3, FileMode.Open);
            int lengthOfFile = (int)fileStream.Length;
            fileStream.Close();
            BinaryReader binReader = new BinaryReader(new FileStream(path3, FileMode.Open, FileAccess.Read, FileShare.None));
            //Seek to the position of the file
            binReader.BaseStream.Position = start;
            //Read 59 bytes from the file.
             byte[] data ;
               // A full chunk is 59 bytes, giving MessageLength 4 + 59 + 1 = 64. For a 150-byte
               // file, offsets 0 and 59 send 59 bytes each, and offset 118 falls to the next
               // branch and sends 32.
               if (lengthOfFile - start >= 59)
               {
                data = binReader.ReadBytes(59);
                Console.WriteLine("Length of the data that is transmitted "+data.Length.ToString());
                UserData.Clear();
                UserData.AddRange(data);
               }
               else if (lengthOfFile - start < 59 && lengthOfFile - start >= 0)
               {
                // When the offset equals the file length, zero bytes are read and UserData ends up
                // empty.
                data = binReader.ReadBytes(lengthOfFile - start);
                Console.WriteLine("Length of the data that is transmitted less than 59 "+data.Length.ToString());
                UserData.Clear();
                UserData.AddRange(data);
               }
               else
               {
                 // An offset past the end leaves UserData as it was, which is empty for a new
                 // instance.
                 Console.WriteLine("File is Empty");
               }
               binReader.Close();
        }
    }
}
