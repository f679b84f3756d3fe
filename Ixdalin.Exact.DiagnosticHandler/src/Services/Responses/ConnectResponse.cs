/*
 * Models the positive reply to a connect request. The constructor hands the base response the
 * ConnectPositive service identifier and the data identifier that IdentifierManager.GetDid yields
 * for the Connect pair.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a connect response.
    /// </summary>
    public class ConnectResponse : BaseResponse
    {
        #region constructor
        public ConnectResponse()
            : base(ServiceIdentifierType.ConnectPositive, IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.Connect))
        {
        }
        #endregion

        /// <summary>
        /// Accepts any user data, even null or empty, without reading or storing it, so the result
        /// is always true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
