namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// Information about the reason why a UnknownResponse was created
    /// </summary>
    public enum UnknownResponseReason
    { 
        /// <summary>
        /// The recieved message does contain not enough data 
        /// </summary>
        NotEnoughData,
            
        /// <summary>
        /// For the service corresponding to the ServiceId the payload has the wrong length
        /// </summary>
        InvalidPayloadLength,

        /// <summary>
        /// The response identifier is not one the parser can map to a response class.
        /// </summary>
        InvalidServiceIdentifier,

        /// <summary>
        /// A seed/key reply carried an identifier the parser does not recognise.
        /// </summary>
        ReceivedSeedKeyWithUnknownDid
    }
}
