namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    /// <summary>
    /// Defines the possible servive ids
    /// </summary>
    public enum ServiceIdentifierType
    {
        /// <summary>
        /// 0xEE marks "no identifier", while 0xFF marks an unrecognised one.
        /// </summary>
        None     = 0xEE,
        // Positive response identifier must be the number of the corresponding request incremented by 0x40

        Connect = 0x10,
        /// <summary>
        /// For example Connect 0x10 gives a positive response of 0x50, and ParameterRead 0x22 gives
        /// 0x62.
        /// </summary>
        ConnectPositive = (Connect + 0x40),

        Disconnect = 0x20, // 32
        DisconnectPositive = (Disconnect + 0x40),

        ParameterRead = 0x22, // 32 + 2 = 34
        ParameterReadPositive = (ParameterRead + 0x40), // 98 in DEC

        SeedKeyRequest = 0x27, // 32 + 7 == 39 DEC
        SeedKeyRequestPositive = (SeedKeyRequest + 0x40), // 103 in DEC

        ParameterWrite = 0x2E, // 32 + 14 = 46 DEC
        ParameterWritePositive = (ParameterWrite + 0x40), // 110 in DEC

        HeartBeat = 0x3E, // 32 + 30 = 62 in DEC

        /// <summary>
        /// A negative response is a single fixed identifier, so its service must be taken from the
        /// message body.
        /// </summary>
        NegativeResponse = 0x7F, // 127 in DEC

        Unknown = 0xFF,
        //Service Identifier for Software Update
        SoftwareUpdateRequestMcu = 0x9F,
        /// <summary>
        /// 0x9F plus 0x40 is 0xDF, which still fits in a byte.
        /// </summary>
        SoftwareUpdateRequestMcuPositive = (SoftwareUpdateRequestMcu + 0x40),


        //for EmcTesting
        EMCTesting = 0x9E,
        EMCTestingPositive = (EMCTesting + 0x40)
    }
}
