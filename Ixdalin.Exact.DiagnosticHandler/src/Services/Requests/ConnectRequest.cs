/*
 * Builds the connect request, which carries no payload. The constructor sets its sequence counter
 * to 0 instead of the base default, and PrepareForTransmission later overwrites it with the
 * counter it is given.
 */
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This class holds all information of a connect request.
    /// </summary>
    public sealed class ConnectRequest : BaseRequest
    {
        #region constructor
        public ConnectRequest()
            : base(ServiceIdentifierType.Connect, IdentifierManager.GetDid(ServiceIdentifierType.Connect, ConnectIdentifierType.Connect))
        {
            SequenceCounter = 0;
        }
        #endregion

        protected override void UpdateUserData()
        {
        }
    }
}
