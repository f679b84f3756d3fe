/*
 * Builds the final firmware chunk, under its own data identifier, from the tail of UpdateMCU.bin.
 * There is no per-instance offset here. Both constructors rely on this class's static start, which
 * is separate from McuSendDataRequest.start, so every instance reads from the offset last given to
 * McuSendLastDataRequest(int), or 0 if none was.
 */
using System.IO;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

    /// <summary>
    /// This Class holds all information of data vales.
    /// </summary>
namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    public class McuSendLastDataRequest : BaseRequest
    {
        public static int start;
        #region constructor
        public McuSendLastDataRequest()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareLastDataMcu))
        {
        } 
        #endregion
        /// <summary>
        /// Overwrites the shared offset, which changes what any existing instance reads on its next
        /// transmission.
        /// </summary>
        public McuSendLastDataRequest(int star)
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareLastDataMcu))
        {
            start = star;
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
            string path = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
            string path3 = path + "\\UpdateMCU.bin";
            // This handle is opened only to measure the file and is closed before the reader opens
            // it again.
            FileStream fileStream = new FileStream(path3, FileMode.Open);
            int lengthOfFile = (int)fileStream.Length;
            fileStream.Close();
            BinaryReader binReader = new BinaryReader(new FileStream(path3, FileMode.Open, FileAccess.Read, FileShare.None));
            //Seek to the position of the file
            binReader.BaseStream.Position = start;
            byte[] data;
            // Only a remainder shorter than 59 bytes is sent. For a 150-byte file at offset 118,
            // the 32 remaining bytes go out.
            if (lengthOfFile - start < 59 && lengthOfFile - start >= 0)
            {
                data = binReader.ReadBytes(lengthOfFile - start);
                Console.WriteLine("Length of the data that is transmitted less than 59 " + data.Length.ToString());
                UserData.Clear();
                UserData.AddRange(data);
            }
            else
            {
                // If 59 or more bytes remain, or the offset lies past the end, UserData is not
                // filled and the frame carries whatever payload it already had.
                Console.WriteLine("File is Empty");
            }
            binReader.Close();
        }
    }
}
