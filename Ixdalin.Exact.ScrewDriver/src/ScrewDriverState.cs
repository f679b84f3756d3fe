namespace Ixdalin.Exact.ScrewDriver
{
    /// <summary>
    /// Connection state of the screw driver library
    /// </summary>
    public enum ScrewDriverState
    {
        /// <summary>No device is connected (initial state)</summary>
        NoConnection = 0,

        /// <summary>The connect sequence with the device is running</summary>
        ConnectInProgress,

        /// <summary>The device is connected and logged in</summary>
        Connected,

        /// <summary>
        /// The connection has ended. The library sets this state after a disconnect, the GUI waits
        /// for NoConnection, so both name the same state.
        /// </summary>
        NotConnected = NoConnection
    }
}
