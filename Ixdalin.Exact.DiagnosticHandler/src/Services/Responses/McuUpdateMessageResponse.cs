using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of an MCU update response. Every MCU update response is received as this class.
    /// </summary>
    public class McuUpdateMessageResponse : BaseResponse
    {
        #region constructor
        public McuUpdateMessageResponse()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcuPositive, DataIdentifierType.SoftwareUpdateRequestMcu))
        {
        }
        #endregion

        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
