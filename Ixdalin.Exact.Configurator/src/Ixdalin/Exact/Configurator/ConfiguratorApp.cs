/*
 * Starts the configurator. It picks the UI language from saved settings or the current culture,
 * sets up visual styles, the data and log paths and the mock-device switch, creates the main
 * window, then runs the message loop. Exceptions that escape the loop are written to a crash log
 * in the data folder and shown to the user. InitializeApplication must finish before
 * RunApplication, because it sets MainForm and DataPath.
 */
using Ixdalin.Exact.Configurator.Properties;
using Ixdalin.Exact.Configurator.UserInterface.CalibrationCheck;
using Ixdalin.Exact.Tools;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Ixdalin.Exact.Configurator
{
    public class ConfiguratorApp
    {
        /// <summary>
        /// Set once in InitializeApplication and null before that.
        /// </summary>
        public static Ixdalin.Exact.Configurator.UserInterface.MainWindow MainForm { get; private set; }

        public static string AppName
        {
            get
            {
                return CorporateIdentity.Ixdalin.ToolAndFileNames.AppName; 
            }
        }

        public static string AppVersion
        {
            get
            {
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format(CultureInfo.CurrentCulture, Resources.VersionString, appVersion.Major, appVersion.Minor, appVersion.Build);
            }
        }
       

        public static string DataPath { get; private set; }
        public static string LogPath { get; private set; }
        /// <summary>
        /// Depends on DataPath: before InitializeApplication sets it, DataPath is null and
        /// Path.Combine throws.
        /// </summary>
        public static string CrashLogPath
        {
            get
            {
                return Path.Combine(DataPath, CorporateIdentity.Ixdalin.ToolAndFileNames.CrashLogFileName);
            }
        }

        /// <summary>
        /// Creating an instance runs the whole application and blocks until the main window closes.
        /// </summary>
        public ConfiguratorApp()
        {
            Main();
        }

        [STAThread]
        public static void Main()
        {
            InitializeApplication();
            RunApplication();
        }

        private static void InitializeApplication()
        {
            CultureInfo currentCultureInfo = CultureInfo.CurrentCulture;
            string threadCultureName = currentCultureInfo.Name;
           
                // When the setting is empty, as on first run, the OS culture name is written into
                // it before the switch maps it.
                if (Settings.Default.SelectedLanguage == string.Empty)

                {
                    Settings.Default.SelectedLanguage = threadCultureName;
                }

                // Only five culture names are recognised; anything else falls back to German. For
                // example, "it-IT", or "zh-CN" (which differs from "zh-CHS"), both yield "de-DE".
                switch (Ixdalin.Exact.Configurator.Properties.Settings.Default.SelectedLanguage)
                {
                    case "en-US":

                        LanguageManager.CurrentLanguage = "en-US";
                        break;
                    case "es-ES":

                        LanguageManager.CurrentLanguage = "es-ES";
                        break;
                    case "fr-FR":

                        LanguageManager.CurrentLanguage = "fr-FR";
                        break;
                    case "de-DE":


                        LanguageManager.CurrentLanguage = "de-DE";
                        break;
                    case "zh-CHS":


                        LanguageManager.CurrentLanguage = "zh-CHS";
                        break;
                    default:


                        LanguageManager.CurrentLanguage = "de-DE";
                        break;
                }

                // Runs before the main window is created, so the window is built after the thread
                // language is set.
                LanguageManager.ApplyLanguageToCurrentThread();
            
            Application.EnableVisualStyles();
            // Both calls have to come before any window is created, which is why they precede
            // MainForm.
            Application.SetCompatibleTextRenderingDefault(false);
            // UserAppDataPath is per user and includes company, product and version, so the log
            // and crash files live there.
            DataPath = Application.UserAppDataPath;
            LogPath = Path.Combine(DataPath, Settings.Default.LogFilename);
            LogManager.Instance.LogFile = LogPath;
            // "/mock" offers the simulated tools in the device selection.
            Ixdalin.UsbLibrary.Devices.Exact.ExactDevice.MockDevicesEnabled = Array.IndexOf(Environment.GetCommandLineArgs(), "/mock") >= 0;
            MainForm = new Ixdalin.Exact.Configurator.UserInterface.MainWindow();
        }

        private static void RunApplication()
        {
            try
            {
                // Blocks until the main window closes.
                Application.Run(MainForm);
            }
            catch (Exception ex)
            {
                // Only exceptions thrown out of Application.Run land here; the application ends
                // once the message is dismissed.
                HandleTopLevelException(ex);
            }
        }

        private static void HandleTopLevelException(Exception ex)
        {
            LogManager.LogCrashData(ex, CrashLogPath);

            string msgText = string.Format(CultureInfo.CurrentCulture, "Sorry, but the application encountered a serious problem:{0}{1}.{0}A crashdump was created at:{0}{2}", Environment.NewLine, ex.Message, CrashLogPath);
            // A MessageBoxOptions value of 0 selects none of the options.
            MessageBox.Show(msgText, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0/* RightAlign and RtlReading only on RTL Windows versions */);
        }
    }
}
