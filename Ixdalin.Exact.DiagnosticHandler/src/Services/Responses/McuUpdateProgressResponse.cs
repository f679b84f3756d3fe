/*
 * Pairs SoftwareUpdateRequestMcuPositive with the data identifier that IdentifierManager.Getdid
 * gives for SoftwareUpdatePercentageCompletionMcu. The MCU responses share that service
 * identifier, so only the data identifier marks this one as the progress reply.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// Response expected for an McuUpdateProgressRequest; it is received as McuUpdateMessageResponse.
    /// </summary>
    public class McuUpdateProgressResponse : BaseResponse
    {
        #region constructor
        public McuUpdateProgressResponse()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, DataIdentifierType.SoftwareUpdatePercentageCompletionMcu))
        {
        }
        #endregion

        /// <summary>
        /// Does not parse the user data, so a null, empty or filled list gives the same result,
        /// always true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
