namespace Ixdalin.Exact.DiagnosticHandler.Services.Message
{
    /// <summary>
    /// At which position can we find the information
    /// </summary>
    public enum MessagePosition : byte
    {
        /// <summary>
        /// Positions are byte offsets in the frame; the two pairs below share an offset and are
        /// told apart by whether the message is a request, a positive response or a negative
        /// response.
        /// </summary>
        Payload           = 0x00,
        SequenceCounter   = 0x01,
        RequestIdentifier = 0x02,
        /// <summary>
        /// Shares offset 2 with RequestIdentifier, so the enum name lookup returns either name for
        /// that value.
        /// </summary>
        ResponseIdentifier= 0x02,
        DataIdentifier    = 0x03,
        NegativeResponseCode = 0x03,
        /// <summary>
        /// User data starts after the four header bytes; for example a 7-byte frame holds 2 user
        /// data bytes before the trailing checksum.
        /// </summary>
        UserDataStart     = 0x04,
        None              = 0xEE
    }
}
