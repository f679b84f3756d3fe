using System;

namespace Ixdalin.Logging
{
    /// <summary>
    /// One logged message, handed to the listeners of <see cref="LogManager.OnNewLogAvailable"/>.
    /// </summary>
    public class LogItem : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogItem"/> class, stamped with the current
        /// time.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="type">The type.</param>
        public LogItem(object content, LogEventType type)
        {
            this.Content = content;
            this.LogType = type;
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <value>The content.</value>
        public object Content { get; private set; }

        /// <summary>
        /// Gets the type of the log event.
        /// </summary>
        /// <value>The type.</value>
        public LogEventType LogType { get; private set; }

        /// <summary>
        /// Gets the time the item was logged.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTime Timestamp { get; private set; }
    }
}
