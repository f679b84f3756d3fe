/*
 * Models the positive reply to a disconnect request. The constructor gives the base response the
 * DisconnectPositive service identifier and the data identifier that IdentifierManager.GetDid
 * returns for the Disconnect pair.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a disconnect response.
    /// </summary>
    public class DisconnectResponse : BaseResponse
    {
        #region constructor
        public DisconnectResponse()
            : base(ServiceIdentifierType.DisconnectPositive, IdentifierManager.GetDid(ServiceIdentifierType.DisconnectPositive, ConnectIdentifierType.Disconnect))
        {
        }
        #endregion

        /// <summary>
        /// Takes any user data, null and empty included, without looking at it, and always returns
        /// true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
