/*
 * Holds SoftwareUpdateRequestMcuPositive and the data identifier that IdentifierManager.Getdid
 * gives for SoftwareLastDataMcu. It has the same service identifier as the other MCU responses, so
 * the data identifier alone tells this last-data reply apart.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// Response expected for an McuSendLastDataRequest; it is received as McuUpdateMessageResponse.
    /// </summary>
    public class McuSendLastDataResponse : BaseResponse
    {
        #region constructor
        public McuSendLastDataResponse()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, DataIdentifierType.SoftwareLastDataMcu))
        {
        }
        #endregion

        /// <summary>
        /// Leaves the user data untouched, whether null, empty or filled, and always reports
        /// success.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
