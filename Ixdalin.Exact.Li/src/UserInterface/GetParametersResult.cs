namespace Ixdalin.Exact.Li.UserInterface
{
    /// <summary>
    /// Defines the possible values of the display.
    /// </summary>
    internal enum GetParametersResult
    {
        /// <summary>
        /// Got parameters.
        /// </summary>
        Successful,
        /// <summary>
        /// Can not get parameters.
        /// </summary>
        NotSuccessful,
        /// <summary>
        /// Cancelled by the user.
        /// </summary>
        CancelledByUser,
        /// <summary>
        /// Cancelled by the application.
        /// </summary>
        CancelledByApp
    }
}
