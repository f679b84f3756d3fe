using System;
using System.Linq;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    /// <summary>
    /// Maintains a dictionary for certain Data Identifiers.
    /// </summary>
    public static partial class IdentifierManager
    {
        /// <summary>
        /// Returns the corresponding identification byte for a given data identifier.
        /// </summary>
        /// <param name="service">Service identifier type (one of: ParameterRead, ParameterReadPositive, ParameterWrite, ParameterWritePositive)</param>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <returns>The identification byte for the given data identifier.</returns>
        public static byte GetDid(ServiceIdentifierType service, DataIdentifierType dataIdentifier)
        {
            // Read and write requests and their positive responses share one table, so the service
            // only gates access and does not change the byte returned.
            if ((service != ServiceIdentifierType.ParameterRead)
                && (service != ServiceIdentifierType.ParameterReadPositive)
                && (service != ServiceIdentifierType.ParameterWrite)
                && (service != ServiceIdentifierType.ParameterWritePositive))
            {
                throw new ArgumentOutOfRangeException("Service must be "
                                                      + ServiceIdentifierType.ParameterRead.ToString() + ", "
                                                      + ServiceIdentifierType.ParameterReadPositive.ToString() + ", "
                                                      + ServiceIdentifierType.ParameterWrite.ToString() + " or "
                                                      + ServiceIdentifierType.ParameterWritePositive.ToString());
            }

            // A DataIdentifierType that belongs only to the MCU update or EMC tables is not in
            // this table, so it throws here rather than falling back to the other overloads.
            if (readWriteDidEntries.ContainsKey(dataIdentifier))
            {
                return readWriteDidEntries[dataIdentifier];
            }
            else
            {
                // Reached for enum values that have no entry in readWriteDidEntries. Adding a
                // DataIdentifierType member without adding a byte here makes every lookup of it
                // throw.
                throw new ArgumentException("Unknown data identifier " + dataIdentifier.ToString());
            }
        }

        /// <summary>
        /// Returns the corresponding identification byte for a given seed key identifier.
        /// </summary>
        /// <param name="service">Service identifier type (one of: SeedKeyRequest, SeedKeyRequestPositive)</param>
        /// <param name="seedKeyIdentifier">The seed key identifier.</param>
        /// <returns>The identification byte for the given seed key identifier.</returns>
        public static byte GetDid(ServiceIdentifierType service, SeedKeyIdentifier seedKeyIdentifier)
        {
            // Seed and key identifiers for a level differ only in the low bit, for example 0x40
            // and 0x41. The same table serves the request and its positive response.
            if ((service == ServiceIdentifierType.SeedKeyRequest)
                || (service == ServiceIdentifierType.SeedKeyRequestPositive))
            {
                if (seedKeyDidEntries.ContainsKey(seedKeyIdentifier))
                {
                    return seedKeyDidEntries[seedKeyIdentifier];
                }
                else
                {
                    throw new ArgumentException("Unknown data identifier " + seedKeyIdentifier.ToString());
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Service must be "
                                                      + ServiceIdentifierType.SeedKeyRequest.ToString() + " or "
                                                      + ServiceIdentifierType.SeedKeyRequestPositive.ToString());
            }
        }

        /// <summary>
        /// Returns the corresponding identification byte for a given negative response code.
        /// </summary>
        /// <param name="service">Service identifier type (one of: NegativeResponse)</param>
        /// <param name="negativeResponseCode">The negative response code.</param>
        /// <returns>The identification byte for the given negative response code.</returns>
        public static byte GetDid(ServiceIdentifierType service, NegativeResponseCode negativeResponseCode)
        {
            if (service != ServiceIdentifierType.NegativeResponse)
            {
                throw new ArgumentOutOfRangeException("Service must be " + ServiceIdentifierType.NegativeResponse.ToString());
            }
            else
            {
                // Only the NegativeResponse service is accepted. The code table is not split by
                // request and response the way the other families are.
                if (negativeResponseCodeEntries.ContainsKey(negativeResponseCode))
                {
                    return negativeResponseCodeEntries[negativeResponseCode];
                }
                else
                {
                    throw new ArgumentException("Unknown data identifier " + negativeResponseCode.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the corresponding identification byte for a given dada identifier.
        /// </summary>
        /// <param name="service">Service identifier type (one of: SoftwareUpdateRequestMcu,SoftwareUpdateRequestMcuPositive)</param>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <returns>The identification byte for the given given data identifier.</returns>
        public static byte Getdid(ServiceIdentifierType service, DataIdentifierType dataIdentifier)
        {
            // This overload differs from the read/write GetDid only in letter case, which C#
            // treats as a separate method. Callers must pick the spelling that matches the
            // service, or they get the ArgumentOutOfRangeException for the other table.
            if ((service == ServiceIdentifierType.SoftwareUpdateRequestMcu)
                || (service == ServiceIdentifierType.SoftwareUpdateRequestMcuPositive))
            {
                if (mcuUpdateSendRequestEntries.ContainsKey(dataIdentifier))
                {
                    return mcuUpdateSendRequestEntries[dataIdentifier];
                }
                else
                {
                    throw new ArgumentException("Unknown data identifier " + dataIdentifier.ToString());
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Service must be "
                                                      + ServiceIdentifierType.SoftwareUpdateRequestMcu.ToString() + ","
                                                      + ServiceIdentifierType.SoftwareUpdateRequestMcuPositive.ToString());
            }
        }

        /// <summary>
        /// Returns the corresponding identification byte for a given dada identifier.
        /// </summary>
        /// <param name="service">Service identifier type (one of: EMCTesting,EMCTestingPositive)</param>
        /// <param name="dataIdentifier">The data identifier.</param>
        /// <returns>The identification byte for the given given data identifier.</returns>
        public static byte GetDID(ServiceIdentifierType service, DataIdentifierType dataIdentifier)
        {
            // Same as Getdid: the spelling alone separates this from the read/write overload. Only
            // the EMC testing table is searched, so a read/write identifier passed here throws
            // ArgumentException even with a valid service.
            if ((service == ServiceIdentifierType.EMCTesting)
                || (service == ServiceIdentifierType.EMCTestingPositive))
            {
                if (EMCTestingSendRequestEntries.ContainsKey(dataIdentifier))
                {
                    return EMCTestingSendRequestEntries[dataIdentifier];
                }
                else
                {
                    throw new ArgumentException("Unknown data identifier " + dataIdentifier.ToString());
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Service must be "
                                                      + ServiceIdentifierType.EMCTesting.ToString() + ","
                                                      + ServiceIdentifierType.EMCTestingPositive.ToString());
            }
        }

        /// <summary>
        /// Returns the corresponding identification byte for a given connect/disconnect data identifier.
        /// </summary>
        /// <param name="service">Service identifier type (one of: Connect, Disconnect, ConnectPositive, DisconnectPositive)</param>
        /// <param name="connectIdentifier">The connect identifier.</param>
        /// <returns>The identification byte for the given connect/disconnect identifier.</returns>
        public static byte GetDid(ServiceIdentifierType service, ConnectIdentifierType connectIdentifier)
        {
            // The service check comes first, so an invalid service is reported even when the
            // connect identifier is known.
            if ((service != ServiceIdentifierType.Connect)
                && (service != ServiceIdentifierType.ConnectPositive)
                && (service != ServiceIdentifierType.Disconnect)
                && (service != ServiceIdentifierType.DisconnectPositive))
            {
                throw new ArgumentOutOfRangeException("Service must be "
                                                      + ServiceIdentifierType.Connect.ToString() + ", "
                                                      + ServiceIdentifierType.ConnectPositive.ToString() + ", "
                                                      + ServiceIdentifierType.Disconnect.ToString() + " or "
                                                      + ServiceIdentifierType.DisconnectPositive.ToString());
            }

            // Disconnect and Connect both yield 0x00, so the byte alone never tells which one was
            // requested. The service identifier has to carry that difference.
            if (connectDidEntries.ContainsKey(connectIdentifier))
            {
                return connectDidEntries[connectIdentifier];
            }
            else
            {
                throw new ArgumentException("Unknown data identifier " + connectIdentifier.ToString());
            }
        }

        /// <summary>
        /// Returns the data identifier's name for a given identification byte value.
        /// </summary>
        /// <param name="service">The service identifier type.</param>
        /// <param name="dataIdentifier">The identification byte for the actual data identifier.</param>
        /// <returns>The data identifier.</returns>
        public static string GetDidName(ServiceIdentifierType service, byte dataIdentifier)
        {
            // Each service family has its own table, and the same byte means different things in
            // different tables. For example, 0x10 is RestartProtection for parameter services,
            // SeedUser for seed/key and GenericError for negative responses.
            switch (service)
            {
                case ServiceIdentifierType.Connect:
                case ServiceIdentifierType.Disconnect:
                case ServiceIdentifierType.ConnectPositive:
                case ServiceIdentifierType.DisconnectPositive:
                {
                    // Connect and Disconnect share 0x00, so for that byte the name returned is
                    // whichever of the two the dictionary enumerates first, not necessarily the
                    // one that was sent.
                    foreach (var connectDidEntry in connectDidEntries.Where(connectDidEntry => connectDidEntry.Value == dataIdentifier))
                    {
                        ConnectIdentifierType tId = connectDidEntry.Key;
                        return tId.ToString();
                    }
                    // Breaking out instead of returning sends an unmatched byte to the throw after
                    // the switch.
                    break;
                }

                case ServiceIdentifierType.NegativeResponse:
                {
                    // 0xFF maps to NegativeResponseCode.None, so an unknown code received as 0xFF
                    // is logged as "None" rather than throwing.
                    foreach (var negativeResponseCodeEntry in negativeResponseCodeEntries.Where(negativeResponseCodeEntry => negativeResponseCodeEntry.Value == dataIdentifier))
                    {
                        return negativeResponseCodeEntry.Key.ToString();
                    }
                    break;
                }

                case ServiceIdentifierType.SeedKeyRequest:
                case ServiceIdentifierType.SeedKeyRequestPositive:
                {
                    foreach (var seedKeyDidEntry in seedKeyDidEntries.Where(seedKeyDidEntry => seedKeyDidEntry.Value == dataIdentifier))
                    {
                        return seedKeyDidEntry.Key.ToString();
                    }
                    break;
                }

                case ServiceIdentifierType.EMCTesting:
                case ServiceIdentifierType.EMCTestingPositive:
                {
                    // This table holds a single entry, so any byte other than its one code ends in
                    // the exception after the switch.
                    foreach (var EMCTestingSendRequestEntry in EMCTestingSendRequestEntries)
                    {
                        if (EMCTestingSendRequestEntry.Value == dataIdentifier)
                        {
                            return EMCTestingSendRequestEntry.Key.ToString();
                        }
                    }
                    break;
                }

                case ServiceIdentifierType.SoftwareUpdateRequestMcu:
                case ServiceIdentifierType.SoftwareUpdateRequestMcuPositive:
                {
                    foreach (var mcuUpdateSendRequestEntry in mcuUpdateSendRequestEntries)
                    {
                        if (mcuUpdateSendRequestEntry.Value == dataIdentifier)
                        {
                            return mcuUpdateSendRequestEntry.Key.ToString();
                        }
                    }
                    break;
                }
                case ServiceIdentifierType.ParameterRead:
                case ServiceIdentifierType.ParameterWrite:
                case ServiceIdentifierType.ParameterReadPositive:
                case ServiceIdentifierType.ParameterWritePositive:
                {
                    // Reverse lookup is a linear scan with the first match winning. The codes in
                    // this table must stay unique, or a received byte resolves to the wrong name.
                    // For example, 0xFF comes back as "None".
                    foreach (var readWriteDidEntry in readWriteDidEntries)
                    {
                        if (readWriteDidEntry.Value == dataIdentifier)
                        {
                            return readWriteDidEntry.Key.ToString();
                        }
                    }
                    break;
                }
                // Services outside the listed families are rejected before any table is searched.
                default:
                {
                    throw new ArgumentOutOfRangeException("Unknown service " + service.ToString());
                }
            }

            // no string for the Response was found so return with exception
            throw new ArgumentOutOfRangeException("Unknown service " + service.ToString());
        }
    }
}
