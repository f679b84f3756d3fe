/*
 * Holds the service identifier SoftwareUpdateRequestMcuPositive and the data identifier that
 * IdentifierManager.Getdid gives for SoftwareDataMcu. Among the MCU responses, only this data
 * identifier sets it apart.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// Response expected for an McuSendDataRequest; it is received as McuUpdateMessageResponse.
    /// </summary>
    public class McuSendDataResponse : BaseResponse
    {
        #region constructor
        public McuSendDataResponse()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, DataIdentifierType.SoftwareDataMcu))
        {
        }
        #endregion

        /// <summary>
        /// Accepts any user data, null or empty, without reading it, so the result is always true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
