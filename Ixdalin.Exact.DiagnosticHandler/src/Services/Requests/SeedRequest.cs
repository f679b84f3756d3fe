/*
 * Builds the seed request that opens the seed/key exchange. It has no payload, and its data
 * identifier is the user or admin seed identifier, chosen from
 * ParameterAccessLevelHandler.AccessLevel when the request is built.
 */
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This class holds all information of a seed request.
    /// </summary>
    public class SeedRequest: BaseRequest
    {
        #region constructor
        /// <summary>
        /// The base call starts with the user seed identifier. The switch below overrides it
        /// according to the access level.
        /// </summary>
        public SeedRequest(): base(ServiceIdentifierType.SeedKeyRequest, IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.SeedUser))
        {
            var accesLevel = ParameterAccessLevelHandler.AccessLevel;
            switch (accesLevel)
            {
                case ParameterAccessLevel.User:
                    DataIdentifier = IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.SeedUser);
                    break;
                case ParameterAccessLevel.Admin:
                    DataIdentifier = IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.SeedAdmin);
                    break;
                default:
                    // Any access level other than User or Admin throws, so no request is created.
                    throw new Exception("Unknown access level");
            }
        }
        #endregion

        /// <summary>
        /// With an empty payload, the frame is five bytes long.
        /// </summary>
        protected override void UpdateUserData()
        {
        }
    }
}
