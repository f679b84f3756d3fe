namespace Ixdalin.Exact.Li.StateDisplay
{
    /// <summary>
    /// Defines the different types of calibration devices.
    /// </summary>
    internal enum CalibrationDeviceType
    {
        /// <summary>
        /// Ixdalin.
        /// </summary>
        Ixdalin,
        /// <summary>
        /// Private Label.
        /// </summary>
        PrivateLabel,
    }
}
