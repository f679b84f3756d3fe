/*
 * Models the positive reply in the seed and key exchange. The constructor gives the base response
 * SeedKeyRequestPositive and the data identifier that IdentifierManager.GetDid yields for KeyUser.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a key response.
    /// </summary>
    public class KeyResponse : BaseResponse
    {
        #region constructor
        public KeyResponse(int key)
            : base(ServiceIdentifierType.SeedKeyRequestPositive, IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequestPositive, SeedKeyIdentifier.KeyUser))
        {
        }
        #endregion

        /// <summary>
        /// Leaves the user data unread, null or empty included, and always returns true.
        /// </summary>
        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
