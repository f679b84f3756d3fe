/*
 * Builds the disconnect request. It has no payload, so its frame is length, sequence counter,
 * service identifier, data identifier and checksum: five bytes, with MessageLength 4 + 0 + 1.
 */
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    public class DisconnectRequest : BaseRequest
    {
        #region constructor
        public DisconnectRequest() : base(ServiceIdentifierType.Disconnect, IdentifierManager.GetDid(ServiceIdentifierType.Disconnect, ConnectIdentifierType.Disconnect))
        {}
        #endregion

        protected override void UpdateUserData()
        {
        }
    }
}
