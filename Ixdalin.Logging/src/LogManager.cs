using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using Ixdalin.Exact.Tools.Xml;
using Ixdalin.Logging.UserInterface;

namespace Ixdalin.Logging
{
    /// <summary>
    /// Central log manager
    /// </summary>
    /// <example>
    /// Sample of a minimal implementation
    /// <code>
    /// namespace Ixdalin.Sample.LedQuadChip.Logging
    /// {
    ///     public class LogManager
    ///     {
    ///         private static LogManager instance;
    ///         public static LogManager Instance
    ///         {
    ///             get { return instance ?? (instance = new LogManager()); }
    ///         }
    ///
    ///         private LogManager()
    ///         {
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public class LogManager
    {
        /// <summary>
        /// Access Logging
        /// </summary>
        private static LogManager instance;

        /// <summary>
        /// Stream to write all log to the log file
        /// </summary>
        private StreamWriter logFileStream;

        /// <summary>
        /// The settings file name.
        /// </summary>
        private const string ConfigFileName = "LogManagerSettings.xml";

        /// <summary>
        /// Needed Settings for the Log Manager
        /// </summary>
        private LogManagerSettings settings = new LogManagerSettings();

        /// <summary>
        /// The panel edits the settings object it is handed here; LoadSettings fills that same object.
        /// </summary>
        private LogManager()
        {
            State = LogState.Running;
            // Example: an error "Disk full" is written as "<short date>;<time of day>;Error Disk
            // full". The time of day is a TimeSpan, so it prints with fractional seconds.
            LogFormat = "{0};{1};{2} {3}";
            LoadSettings();
            SettingsUserInterface = new LogManagerSettingsUserControl(settings);
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static LogManager Instance
        {
            // The first access creates the manager, and that loads the filters from isolated
            // storage.
            get
            {
                if (instance == null)
                {
                    instance = new LogManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Gets or sets the state of the log manager.
        /// </summary>
        /// <value>The state.</value>
        public LogState State { get; private set; }

        /// <summary>
        /// Gets or sets the settings user interface.
        /// </summary>
        /// <value>The settings user interface.</value>
        public UserControl SettingsUserInterface { get; private set; }

        /// <summary>
        /// Sets the log file.
        /// </summary>
        /// <value>The log file.</value>
        public string LogFile
        {
            set
            {
                // Both null and empty names are rejected, each with ArgumentNullException.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }

                // The file opens in append mode and is created if absent. Lines are buffered until
                // the writer flushes or ShutDown closes it.
                logFileStream = new StreamWriter(value, true);
            }
        }

        /// <summary>
        /// Gets or sets the log format.
        /// </summary>
        /// <value>The log format.</value>
        /// <remarks>
        /// Parameters: 
        /// <para> {0}: Date (short)
        /// {1}: Time
        /// {2}: Type (<see cref="LogEventType"/>)
        /// {3}: Content
        /// </para></remarks>
        public string LogFormat { get; set; }

        /// <summary>
        /// Logs the crash information to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="crashLogPath">The crash log path.</param>
        public static void LogCrashData(Exception exception, string crashLogPath)
        {
            // Each block gets the current time in this fixed pattern, not the time the exception
            // was thrown.
            string crashLogMessage = string.Format(CultureInfo.CurrentCulture, "Timestamp:\t{0}\r\nException:\t{1}\r\nMessage:\t{2}\r\nStacktrace:\r\n{3}\r\n", DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss", CultureInfo.CurrentCulture), exception.GetType(), exception.Message, exception.StackTrace);

            if (exception.InnerException != null)
            {
                crashLogMessage += "InnerExceptions:\r\n";

                // Walks the whole InnerException chain, so the innermost exception is written
                // last.
                while (exception.InnerException != null)
                {
                    exception = exception.InnerException;
                    crashLogMessage += string.Format(CultureInfo.CurrentCulture, "Timestamp:\t{0}\r\nException:\t{1}\r\nMessage:\t{2}\r\nStacktrace:\r\n{3}\r\n", DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss", CultureInfo.CurrentCulture), exception.GetType(), exception.Message, exception.StackTrace);
                }
            }

            // Three blank lines separate this report from the next one appended to the same file.
            crashLogMessage += "\r\n\r\n\r\n";
            // AppendText creates the crash file if it does not exist and keeps earlier reports.
            using (StreamWriter sw = File.AppendText(crashLogPath))
            {
                sw.Write(crashLogMessage);
            }
        }

        /// <summary>
        /// Debugs the string
        /// </summary>
        /// <param name="content">The Message Content</param>
        [Conditional("DEBUG")]
        public void Debug(string content)
        {
            // Calls are dropped by the compiler when the calling code is built without DEBUG,
            // including evaluation of content.
            bool filter;
            // Only the flag is read under the lock. Broadcast runs after it is released, so
            // listeners never run while the lock is held.
            lock (settings)
            {
                filter = settings.LogDebug;
            }

            if (filter)
            {
                Broadcast(new LogItem(content, LogEventType.Debug));
            }
        }

        /// <summary>
        /// Logs an error message.
        /// </summary>
        /// <param name="content">The Message Content</param>
        public void Error(string content)
        {
            bool filter;
            lock (settings)
            {
                filter = settings.LogErrors;
            }

            if (filter)
            {
                Broadcast(new LogItem(content, LogEventType.Error));
            }
        }

        /// <summary>
        /// Outputs the specified message.
        /// </summary>
        /// <param name="content">The Message Content</param>
        public void Output(string content)
        {
            bool filter;
            lock (settings)
            {
                filter = settings.LogInfo;
            }

            if (filter)
            {
                Broadcast(new LogItem(content, LogEventType.Output));
            }
        }

        /// <summary>
        /// Writes an message for mock class function calling
        /// </summary>
        /// <param name="content">The Message Content</param>
        public void Mock(string content)
        {
            bool filter;
            lock (settings)
            {
                filter = settings.LogMock;
            }

            if (filter)
            {
                Broadcast(new LogItem(content, LogEventType.Mock));
            }
        }

        /// <summary>
        /// Shutdowns this log manager.
        /// </summary>
        public void ShutDown()
        {
            // Stopping first makes Broadcast discard any item logged while the writer is being
            // closed. The filters are saved on the way out.
            State = LogState.Stopped;
            ApplySettings();
            // The null check lets ShutDown run when no log file was set, or a second time.
            if (logFileStream != null)
            {
                logFileStream.Close();
                logFileStream = null;
            }
        }

        /// <summary>
        /// Applies the settings.
        /// </summary>
        public void ApplySettings()
        {
            WriteSettings();
        }

        /// <summary>
        /// Reloads the settings.
        /// </summary>
        public void ReloadSettings()
        {
            LoadSettings();
        }

        /// <summary>
        /// Traces the specified message.
        /// </summary>
        /// <param name="content">The content.</param>
        public void Trace(object content)
        {
            // Accepts any object. The table shows it through ToString, and the file through
            // string.Format.
            bool filter;
            lock (settings)
            {
                filter = settings.LogTrace;
            }

            if (filter)
            {
                Broadcast(new LogItem(content, LogEventType.Trace));
            }
        }

        /// <summary>
        /// Gets the log color from type.
        /// </summary>
        /// <param name="logEventType">Type of the log event.</param>
        /// <returns>The color of the log event</returns>
        internal static Color GetLogColorFromType(LogEventType logEventType)
        {
            Color backColor;
            switch (logEventType)
            {
                case LogEventType.Debug:
                    backColor = Color.DarkGreen;
                    break;
                case LogEventType.Error:
                    backColor = Color.Red;
                    break;
                case LogEventType.Mock:
                    backColor = Color.Blue;
                    break;
                case LogEventType.Trace:
                    // Color.Empty, so trace rows get no explicit text colour.
                    backColor = default(Color); // No Color
                    break;
                default:
                    // Output and any other type fall through to black.
                    backColor = Color.Black;
                    break;
            }

            return backColor;
        }

        /// <summary>
        /// Broadcast the specified log item.
        /// </summary>
        /// <param name="item">The item.</param>
        private void Broadcast(LogItem item)
        {
            // State becomes Stopped only in ShutDown and is never set back, so after shutdown
            // nothing reaches listeners or the file.
            if (State != LogState.Running)
            {
                return;
            }

            // Inform all listeners for new messages
            if (OnNewLogAvailable != null)
            {
                // Listeners run synchronously on the logging thread, so UI listeners must marshal
                // to their own thread.
                OnNewLogAvailable(this, item);
            }

            // Write to file
            if (logFileStream != null)
            {
                string log = string.Format(LogFormat, item.Timestamp.Date.ToShortDateString(), item.Timestamp.TimeOfDay, item.LogType, item.Content);
                // Write failures are swallowed so logging can never break the caller.
                try
                {
                    this.logFileStream.WriteLine(log);
                }
                catch
                {
                    // do not break app!
                }
            }
        }

        /// <summary>
        /// Loads the settings for the log manager.
        /// </summary>
        private void LoadSettings()
        {
            IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForDomain();
            XmlSerializationManager<LogManagerSettings> xmlSettings = new XmlSerializationManager<LogManagerSettings>();
            xmlSettings.Deserialize(isoFile, LogManager.ConfigFileName);

            // A null Model means nothing was deserialized, and the manager then starts with
            // default filters. The values go into the same object, which the settings panel keeps
            // and refreshes from through SettingsChanged.
            LogManagerSettings loaded = xmlSettings.Model ?? new LogManagerSettings();
            this.settings.LogDebug = loaded.LogDebug;
            this.settings.LogErrors = loaded.LogErrors;
            this.settings.LogInfo = loaded.LogInfo;
            this.settings.LogMock = loaded.LogMock;
            this.settings.LogTrace = loaded.LogTrace;
        }

        /// <summary>
        /// Writes the settings for the log manager.
        /// </summary>
        private void WriteSettings()
        {
            // The store is scoped to the current user, assembly and application domain. Settings
            // written by another application are not seen here.
            IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForDomain();
            XmlSerializationManager<LogManagerSettings> xmlSettings = new XmlSerializationManager<LogManagerSettings>();
            xmlSettings.Model = this.settings;

            xmlSettings.Serialize(isoFile, LogManager.ConfigFileName);
        }

        /// <summary>
        /// Occurs if a new log item is available.
        /// </summary>
        public event EventHandler<LogItem> OnNewLogAvailable;
    }
}
