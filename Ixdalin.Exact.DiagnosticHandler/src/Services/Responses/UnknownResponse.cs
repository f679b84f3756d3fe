/*
 * Represents a response that could not be matched to a known service. It is tagged with an
 * UnknownResponseReason and uses the Unknown service identifier with data identifier 255. Its
 * description is looked up from a fixed table of localized strings, and any payload is accepted.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    public class UnknownResponse: BaseResponse
    {
        #region reason descriptions
        /// <summary>
        /// This table is shared by all instances and maps four reasons to their localized texts.
        /// </summary>
        static readonly Dictionary<UnknownResponseReason, string> reasonDescriptions = new Dictionary<UnknownResponseReason, string>()
        {
            { UnknownResponseReason.InvalidPayloadLength, UnknownResponseDescription.InvalidPayloadLength },
            { UnknownResponseReason.InvalidServiceIdentifier, UnknownResponseDescription.InvalidServiceIdentifier },
            { UnknownResponseReason.NotEnoughData, UnknownResponseDescription.NotEnoughData },
            { UnknownResponseReason.ReceivedSeedKeyWithUnknownDid, UnknownResponseDescription.ReceivedSeedKeyWithUnknownDid }
        };
        #endregion

        #region constructor
        public UnknownResponse(UnknownResponseReason reason): base(ServiceIdentifierType.Unknown, 255)
        {
            Reason = reason;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets the reason why the response is marked as unknown
        /// </summary>
        public UnknownResponseReason Reason { get; private set; }

        /// <summary>
        /// Gets the description (localized string) based on the reason.
        /// </summary>
        public string ReasonDescription
        {
            get
            {
                // A reason missing from the table makes the dictionary indexer throw
                // KeyNotFoundException.
                return reasonDescriptions[Reason];
            }
        }
        #endregion

        public override bool UpdateUserData(List<byte> userData)
        {
            // Returns true for every payload without storing it, so UserData stays empty.
            return true;
        }
    }
}
