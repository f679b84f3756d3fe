/*
 * Models the positive reply to a request that starts EMC testing. The constructor pairs
 * EMCTestingPositive with the data identifier that IdentifierManager.GetDID gives for
 * StartEMCTesting.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of an EMC testing response.
    /// </summary>
    public class EMCTestingResponse : BaseResponse
    {
        #region constructor
        public EMCTestingResponse()
            : base(ServiceIdentifierType.EMCTestingPositive, IdentifierManager.GetDID(ServiceIdentifierType.EMCTestingPositive, DataIdentifierType.StartEMCTesting))
        {
        }
        #endregion

        /// <summary>
        /// Ignores the user data, whether null, empty or filled, and always returns true, so no
        /// content check fails.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
