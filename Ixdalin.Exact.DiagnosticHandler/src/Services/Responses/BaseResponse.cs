/*
 * Turns a received protocol message into the response object that matches it, and lets an existing
 * response take over the sequence counter or user data of a received one. FromProtocolData checks
 * the length, picks the response type from the service identifier (for seed/key answers, from the
 * data identifier as well), then copies the sequence counter, data identifier and payload into it.
 * The result is kept in the static Response, and MCU update responses also set the static
 * datavalue, so every caller shares the outcome of the last parse. LoadUserData replaces the
 * stored user data and then hands it to the derived class through UpdateUserData.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Message;
using Ixdalin.Logging;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This is the base class of all responses.
    /// </summary>
    public abstract class BaseResponse : BaseMessage
    {
        #region public static members
        /// <summary>
        /// The response parsed last.
        /// </summary>
        public static BaseResponse Response;

        /// <summary>
        /// The value carried by the MCU response parsed last (little-endian int, or its single byte).
        /// </summary>
        public static int datavalue;
        #endregion

        #region constructor
        protected BaseResponse(ServiceIdentifierType serviceIdentifier, byte dataIdentifier) : base(serviceIdentifier, dataIdentifier)
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// Allows derived classes to evaluate the user data received.
        /// </summary>
        public abstract bool UpdateUserData(List<byte> userData);

        /// <summary>
        /// Creates the response that fits the service identifier of the received protocol data.
        /// </summary>
        /// <param name="data">The received message [LEN, SEQ, SID, DID, payload, CS].</param>
        public static BaseResponse FromProtocolData(List<byte> data)
        {
            BaseResponse response;

            // Messages shorter than the positive-response overhead are turned away before any
            // header byte is indexed.
            if (data.Count < ProtocolOverheadPositiveResponse)
            {
                return new UnknownResponse(UnknownResponseReason.NotEnoughData);
            }
            // The first byte carries the message length and must equal the number of bytes
            // received; a 7-byte list must start with 7.
            if (data[0] != data.Count)
            {
                return new UnknownResponse(UnknownResponseReason.InvalidPayloadLength);
            }

            var serviceIdentifier = (ServiceIdentifierType)data[(int)MessagePosition.ResponseIdentifier];
            byte dataIdentifier = data[(int)MessagePosition.DataIdentifier];
            switch (serviceIdentifier)
            {
                case ServiceIdentifierType.ConnectPositive:
                    response = new ConnectResponse();
                    break;
                case ServiceIdentifierType.DisconnectPositive:
                    response = new DisconnectResponse();
                    break;
                case ServiceIdentifierType.ParameterReadPositive:
                    response = new ParameterReadResponse();
                    break;
                case ServiceIdentifierType.ParameterWritePositive:
                    response = new ParameterWriteResponse();
                    break;
                case ServiceIdentifierType.SeedKeyRequestPositive:
                    response = null;
                    // Every seed/key identifier is compared, so if several share this data
                    // identifier the last one wins. Identifiers ordered before KeyUser yield a
                    // SeedResponse, all others a KeyResponse created with 0.
                    foreach (SeedKeyIdentifier seedKeyIdentifier in Enum.GetValues(typeof(SeedKeyIdentifier)))
                    {
                        if (IdentifierManager.GetDid(serviceIdentifier, seedKeyIdentifier) == dataIdentifier)
                        {
                            response = seedKeyIdentifier < SeedKeyIdentifier.KeyUser ? (BaseResponse)new SeedResponse() : new KeyResponse(0);
                        }
                    }
                    if (response == null)
                    {
                        LogManager.Instance.Error(string.Format(Resources.ReceivedSeedKeyResponseWithUnknownDid, dataIdentifier));
                        return new UnknownResponse(UnknownResponseReason.ReceivedSeedKeyWithUnknownDid);
                    }
                    break;
                case ServiceIdentifierType.NegativeResponse:
                    // A negative response must have exactly this length, checked here because the
                    // general copy below would accept other lengths.
                    if (data.Count != PayloadNegativeResponse)
                    {
                        return new UnknownResponse(UnknownResponseReason.InvalidPayloadLength);
                    }
                    response = new NegativeResponse();
                    break;
                case ServiceIdentifierType.SoftwareUpdateRequestMcuPositive:
                    response = new McuUpdateMessageResponse();
                    break;
                case ServiceIdentifierType.EMCTestingPositive:
                    response = new EMCTestingResponse();
                    break;
                default:
                    LogManager.Instance.Error(string.Format(Resources.ReceivedResponseUnsupportedServiceIdentifier, serviceIdentifier));
                    return new UnknownResponse(UnknownResponseReason.InvalidServiceIdentifier);
            }

            response.SequenceCounter = data[(int)MessagePosition.SequenceCounter];
            response.DataIdentifier = dataIdentifier;
            // The payload count is the total length minus the overhead, so a message exactly as
            // long as the overhead yields empty user data.
            response.UserData.AddRange(data.GetRange((int)MessagePosition.UserDataStart, data.Count - ProtocolOverheadPositiveResponse));

            // Only reached for a recognised response; any message rejected above leaves the
            // previous Response and datavalue in place.
            Response = response;
            if (response is McuUpdateMessageResponse)
            {
                // BitConverter reads the first four bytes in the host byte order, so 01 00 00 00
                // gives 1 on a little-endian machine; one to three bytes take only the first byte,
                // and no bytes give 0.
                datavalue = response.UserData.Count >= 4 ? BitConverter.ToInt32(response.UserData.ToArray(), 0)
                    : (response.HasUserData ? response.UserData[0] : 0);
            }
            return response;
        }

        /// <summary>
        /// Takes the protocol data (sequence counter) of a received response.
        /// </summary>
        public void UpdateProtocolData(BaseResponse protocolResponse)
        {
            // Only the sequence counter is taken over; the data identifier and user data of this
            // response stay as they are.
            SequenceCounter = protocolResponse.SequenceCounter;
        }

        /// <summary>
        /// Takes the user data of a received response and lets the derived class evaluate it.
        /// </summary>
        public bool LoadUserData(List<byte> userData)
        {
            // Clearing first keeps user data from an earlier response from piling up; the derived
            // class then evaluates the list that was passed in.
            UserData.Clear();
            UserData.AddRange(userData);
            return UpdateUserData(userData);
        }
        #endregion
    }
}
