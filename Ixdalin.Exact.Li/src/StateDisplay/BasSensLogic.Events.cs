using Ixdalin.Exact.Li.Eol;


namespace Ixdalin.Exact.Li.StateDisplay
{
    /// <summary>
    /// Defines the possible states of the display.
    /// </summary>
    internal enum StateDisplayState
    {
        /// <summary>
        /// Tool passed calibration.
        /// </summary>
        Passed,
        /// <summary>
        /// Tool failed the operation.
        /// </summary>
        FailedByUserAction,
        /// <summary>
        /// Tool failed the operation.
        /// </summary>
        FailedByDevice,
        /// <summary>
        /// Calibration or other operation in progress.
        /// </summary>
        InProgress
    }
}
