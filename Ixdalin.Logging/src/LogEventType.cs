namespace Ixdalin.Logging
{
    /// <summary>
    /// Type of a logged message.
    /// </summary>
    public enum LogEventType
    {
        /// <summary>Debug message.</summary>
        Debug,

        /// <summary>Error message.</summary>
        Error,

        /// <summary>Information message.</summary>
        Output,

        /// <summary>Message of a mock class.</summary>
        Mock,

        /// <summary>Trace of the communication.</summary>
        Trace
    }
}
