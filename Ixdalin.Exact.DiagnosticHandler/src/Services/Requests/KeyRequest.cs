/*
 * Builds the key answer to a seed. The constructor picks the user or admin key data identifier
 * from the current access level and XORs the seed with ParameterAccessLevelHandler.SecurityKey.
 * UpdateUserData writes that key as four bytes in the reverse of BitConverter's order.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This class holds all information of a key request.
    /// </summary>
    public class KeyRequest: BaseRequest
    {
        #region constructor
        /// <summary>
        /// The base call starts with the user key identifier. The switch below replaces it
        /// according to the access level.
        /// </summary>
        public KeyRequest(int seed): base(ServiceIdentifierType.SeedKeyRequest, IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.KeyUser))
        {
            var accesLevel = ParameterAccessLevelHandler.AccessLevel;
            switch (accesLevel)
            {
                case ParameterAccessLevel.User:
                    DataIdentifier = IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.KeyUser);
                    break;
                case ParameterAccessLevel.Admin:
                    DataIdentifier = IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.KeyAdmin);
                    break;
                default:
                    // Any other access level aborts construction, so no request exists.
                    throw new Exception("Unknown access level");
            }

            // Key is computed once here, and every later transmission sends the same value.
            Key = seed ^ ParameterAccessLevelHandler.SecurityKey;
        }
        #endregion

        #region protected methods
        protected override void UpdateUserData()
        {
            var encodedBytes = new List<byte>();
            encodedBytes.AddRange(BitConverter.GetBytes(Key));
            // On a little-endian machine, Key 0x01020304 gives 04 03 02 01, which this reverses to
            // 01 02 03 04, most significant byte first.
            encodedBytes.Reverse();

            UserData.Clear();
            UserData.AddRange(encodedBytes);
        }
        #endregion

        #region public properties
        public int Key { get; private set; }
        #endregion
    }
}
