namespace Ixdalin.Logging
{
    /// <summary>
    /// State of the <see cref="LogManager"/>.
    /// </summary>
    public enum LogState
    {
        /// <summary>Messages are passed on.</summary>
        Running,

        /// <summary>Shut down: messages are dropped.</summary>
        Stopped
    }
}
