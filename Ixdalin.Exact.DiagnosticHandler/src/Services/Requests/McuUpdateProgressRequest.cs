/*
 * Builds a progress request whose 4-byte payload is the static progressbar value. Whatever value
 * is stored there when PrepareForTransmission runs is what gets sent.
 */
using System;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    public class McuUpdateProgressRequest : BaseRequest
    {
        /// <summary>
        /// Starts at 35 and is shared by every instance.
        /// </summary>
        public static int progressbar = 35;
        public static int Check = 0;
        #region constructor
        public McuUpdateProgressRequest()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdatePercentageCompletionMcu))
        {
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gives access to certain properties of the specified parameter.
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion
        protected override void UpdateUserData()
        {
            // On a little-endian machine, 35 encodes as 23 00 00 00.
            byte[] data = BitConverter.GetBytes(progressbar);
            Console.WriteLine(data.ToString());
            // Clearing keeps the payload at four bytes when the same request is sent again.
            base.UserData.Clear();
            base.UserData.AddRange(data);
        }
    }
}
