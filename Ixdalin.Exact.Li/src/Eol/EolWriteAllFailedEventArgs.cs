using System;

namespace Ixdalin.Exact.Li.Eol
{
    /// <summary>
    /// Defines event arguments for when something is failed to write in database.
    /// </summary>
    public class EolWriteAllFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EolWriteAllFailedEventArgs"/> class.
        /// </summary>
        /// <param name="failedCount">The failed count.</param>
        public EolWriteAllFailedEventArgs(int failedCount)
        {
            // The failed count is fixed at construction and cannot be changed by handlers.
            FailedCount = failedCount;
            // Defaults to no retry. A handler can set TryAgain to true, and the raiser reads it
            // after the event returns.
            TryAgain = false;
        }

        /// <summary>
        /// Gets the failed count.
        /// </summary>
        /// <value>The failed count.</value>
        public int FailedCount { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether try again.
        /// </summary>
        /// <value><c>true</c> if try again; otherwise, <c>false</c>.</value>
        public bool TryAgain { get; set; }
    }
}
