/*
 * Represents the positive seed answer. UpdateUserData only checks that the payload has four bytes,
 * and Seed decodes UserData by reversing it, matching the byte order KeyRequest uses when sending
 * the key.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a seed response.
    /// </summary>
    public class SeedResponse: BaseResponse
    {
        #region constructor
        public SeedResponse()
            : base(ServiceIdentifierType.SeedKeyRequestPositive, IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequestPositive, SeedKeyIdentifier.SeedUser))
        {
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the seed
        /// </summary>
        public int Seed
        {
            get
            {
                var encodedBytes = new List<byte>();
                encodedBytes.AddRange(UserData);
                encodedBytes.Reverse();
                // On a little-endian machine, UserData 12 34 56 78 is reversed to 78 56 34 12,
                // which reads as 0x12345678. Fewer than four bytes makes ToInt32 throw.
                return BitConverter.ToInt32(encodedBytes.ToArray(), 0);
            }
        }
        #endregion

        public override bool UpdateUserData(List<byte> userData)
        {
            // Only the byte count is checked. The bytes are not copied into UserData here.
            if (userData.Count != 4)
            {
                return false;
            }
            return true;
        }
    }
}
