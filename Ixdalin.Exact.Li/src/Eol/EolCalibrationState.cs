namespace Ixdalin.Exact.Li.Eol
{
    /// <summary>
    /// Defines the different states of the calibration.
    /// </summary>
    internal enum EolCalibrationState
    {
        /// <summary>
        /// State when connecting.
        /// </summary>
        Connecting,
        /// <summary>
        /// State when disconnected.
        /// </summary>
        Disconnected
    }
}
