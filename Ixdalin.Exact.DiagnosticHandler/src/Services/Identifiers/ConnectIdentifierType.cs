namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    /// <summary>
    /// Defines the services
    /// </summary>
    public enum ConnectIdentifierType
    {
        /// <summary>
        /// These values go on the wire and must match the device.
        /// </summary>
        Connect = 0x00,
        Disconnect = 0x01,
        StartBootloader = 0x02
    }
}
