using System;

namespace Ixdalin.Logging
{
    /// <summary>
    /// Filters of the <see cref="LogManager"/>: which types of messages are passed on. All are on
    /// by default.
    /// </summary>
    public class LogManagerSettings
    {
        private bool logDebug = true;
        private bool logErrors = true;
        private bool logInfo = true;
        private bool logMock = true;
        private bool logTrace = true;

        /// <summary>
        /// Occurs when a filter is set.
        /// </summary>
        public event EventHandler SettingsChanged;

        /// <summary>
        /// Gets or sets a value indicating whether debug messages are logged.
        /// </summary>
        public bool LogDebug
        {
            get { return this.logDebug; }
            set { this.logDebug = value; this.OnSettingsChanged(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether error messages are logged.
        /// </summary>
        public bool LogErrors
        {
            get { return this.logErrors; }
            set { this.logErrors = value; this.OnSettingsChanged(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether information messages are logged.
        /// </summary>
        public bool LogInfo
        {
            get { return this.logInfo; }
            set { this.logInfo = value; this.OnSettingsChanged(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether mock messages are logged.
        /// </summary>
        public bool LogMock
        {
            get { return this.logMock; }
            set { this.logMock = value; this.OnSettingsChanged(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether trace messages are logged.
        /// </summary>
        public bool LogTrace
        {
            get { return this.logTrace; }
            set { this.logTrace = value; this.OnSettingsChanged(); }
        }

        /// <summary>
        /// Raises <see cref="SettingsChanged"/>.
        /// </summary>
        private void OnSettingsChanged()
        {
            EventHandler handler = this.SettingsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
