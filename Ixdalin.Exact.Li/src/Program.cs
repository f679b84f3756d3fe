/*
 * Starts the Windows Forms application. Mock-device mode comes from the command line and the UI
 * language from saved settings. It then opens a timestamped log file and runs the main window
 * until it closes. An exception from logging setup or from the window loop is written to a crash
 * log and shown in a dialog, and the finally block shuts logging down whether or not the run
 * failed. AppVersion formats the assembly version for display and for the startup log.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Ixdalin.Exact.Li.Properties;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.Exact.Li.UserInterface;

namespace Ixdalin.Exact.Li
{
    public class Program
    {
        /// <summary>
        /// Version of the program that is shown at the main interface and stored at logging details etc.
        /// </summary>
        public static string AppVersion
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format(CultureInfo.CurrentCulture, Resources.VersionString, version.Major, version.Minor, version.Build);
            }
        }

        public Program()
        {
            // Constructing a Program runs the whole application, so the constructor returns only
            // after the main window closes.
            Main();
        }

        /// <summary>
        /// Main entry point of the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Element 0 of GetCommandLineArgs is the executable path, so "/mock" counts only as a
            // later argument. The match is exact and case-sensitive.
            ExactDevice.MockDevicesEnabled = Array.IndexOf(Environment.GetCommandLineArgs(), "/mock") > 0;
            LanguageManager.CurrentLanguage = Settings.Default.DefaultLanguage;
            // Both calls must happen before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Logging starts inside the try block so that a failure to set up the log also
                // reaches the crash handler.
                InitLogging();
                Application.Run(new MainWindow());
            }
            catch (Exception ex)
            {
                HandleTopLevelException(ex);
                Console.WriteLine("Error::" + ex);
            }
            finally
            {
                LogManager.Instance.ShutDown();
            }
        }

        private static void InitLogging()
        {
            DateTime now = DateTime.Now;
            // The date and time parts are not zero-padded: month 3 gives "3", not "03". A new file
            // name is made each start, down to the second.
            string logingFile = now.Year + Resources.LoggingFilenameSeperator
                                + now.Month + Resources.LoggingFilenameSeperator
                                + now.Day + Resources.LoggingFilenameSeperator
                                + now.Hour + Resources.LoggingFilenameSeperator
                                + now.Minute + Resources.LoggingFilenameSeperator
                                + now.Second + Resources.LoggingFilenameSeperator
                                + Resources.ApplicationName + ".log";
            // The log goes in the per-user application data folder.
            string logingPath = Path.Combine(Application.UserAppDataPath, logingFile);

            LogManager.Instance.LogFile = logingPath;
            LogManager.Instance.Output(string.Format(Localization.LogMessages.Info_StartupMessage_01, Resources.ApplicationName, AppVersion));
            LogManager.Instance.Output(string.Format(Localization.LogMessages.Info_StartupMessage_02, logingPath));
        }

        private static void HandleTopLevelException(Exception ex)
        {
            string crashDataPath = Path.Combine(Application.UserAppDataPath, "Crashdata.log");
            // The crash file is written before the dialog appears, so the path shown to the user
            // already exists.
            LogManager.LogCrashData(ex, crashDataPath);
            // {0} is a newline, {1} the exception message and {2} the crash file path.
            string message = string.Format(
                CultureInfo.CurrentCulture,
                "Sorry, but the application encountered a serious problem:{0}{1}.{0}A crashdump was created at:{0}{2}",
                Environment.NewLine,
                ex.Message,
                crashDataPath);
            MessageBox.Show(message, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
