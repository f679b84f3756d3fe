using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;
using System.Text;

    /// <summary>
    /// This Class holds all information of data vales.
    /// </summary>
namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    public class McuErrorMessageRequest : BaseRequest
    {
        public static int ErrorValue = 1;
        #region constructor
        public McuErrorMessageRequest()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdateErrorMessage))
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
            byte[] data = BitConverter.GetBytes(ErrorValue);
            base.UserData.Clear();
            base.UserData.AddRange(data);
        }
    }
}
