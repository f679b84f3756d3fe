/*
 * Pairs the SoftwareUpdateRequestMcuPositive service identifier with the
 * SoftwareUpdateErrorMessage data identifier. The MCU responses shown all share that service
 * identifier and differ only in the data identifier passed to IdentifierManager.Getdid.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// Response expected for an McuErrorMessageRequest; it is received as McuUpdateMessageResponse.
    /// </summary>
    public class McuErrorMessageResponse : BaseResponse
    {
        #region constructor
        public McuErrorMessageResponse()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, DataIdentifierType.SoftwareUpdateErrorMessage))
        {
        }
        #endregion

        /// <summary>
        /// Does not read or keep the user data, null or empty included, and always returns true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
