/*
 * Drives the Configurator's main window through its menu items with simulated tools, answering
 * every modal dialog from code. SignIn builds and shows the window and passes the sign-in dialog.
 * Connect runs Device > Connect and waits for the connection to settle. Answer runs a job while a
 * Windows Forms timer feeds queued DialogReply objects, one by one, to the modal dialogs on this
 * thread. WaitFor polls a condition while pumping messages. The constructor snapshots every user
 * setting and the statics the tests touch, and Dispose disconnects, disposes the forms, unhooks
 * stale event handlers and puts all of it back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.UserInterface;
using Ixdalin.Exact.Calibration.UserInterface.Dialogs;
using Ixdalin.Exact.Configurator;
using Ixdalin.Exact.Configurator.UserInterface;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.UserInterface;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.ScrewDriver.UserInterface;
using Ixdalin.Exact.Tools.MessageBox;
using Ixdalin.Exact.Tools.XpTableExtension;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.UsbLibrary.Devices.Mock;
using XPTable.Models;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The menu jobs of the Configurator's main window (009) with MockDeviceGeneric as the tool,
    /// under Xvfb: the window is built and signed in as the program does it, its menu items are
    /// clicked and its dialogs answered through their controls. Each test puts back the user
    /// settings, log filters and statics it changes.
    /// </summary>
    public sealed class ConfiguratorMenuTests : IDisposable
    {
        /// <summary>
        /// Reflection flags for the window's private fields and methods (screwDriverLib,
        /// ShowAccessLevelDialog, MainWindowKeyDown). Private members inherited from a base class
        /// are not found with these flags, only those declared on the runtime type.
        /// </summary>
        private const BindingFlags NonPublic = BindingFlags.Instance | BindingFlags.NonPublic;
        private const string DefaultAdminPassword = "23051989";

        /// <summary>
        /// The Configurator assembly's generated Settings.Default, reached by reflection. In
        /// another AppDomain this static is initialised again, so code run there through DoCallBack
        /// reads and writes that domain's own settings object.
        /// </summary>
        private static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(MainWindow).Assembly
            .GetType("Ixdalin.Exact.Configurator.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Filled by the constructor with the value of every settings property and written back in
        /// Dispose. A test can then change passwords, LockTime or the language freely.
        /// </summary>
        private readonly Dictionary<string, object> savedSettings = new Dictionary<string, object>();
        /// <summary>
        /// Field initialisers run before the constructor body. These statics are therefore captured
        /// before the test's SignIn changes them, and Dispose restores them.
        /// </summary>
        private readonly ParameterAccessLevel savedAccessLevel = ParameterAccessLevelHandler.AccessLevel;
        private readonly IWin32Window savedMessageBoxOwner = ExtendedMessageBox.MessageBoxOwner;
        private readonly bool savedMockDevicesEnabled = ExactDevice.MockDevicesEnabled;
        /// <summary>
        /// A unique temporary folder per test instance, holding the redirected desktop, CSV inputs
        /// and the restart script. Dispose deletes it recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ConfiguratorMenuTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Error log items gathered by the handler from TestSetup.KeepErrors while Connect runs.
        /// AdminConnectsTheGenericToolWithTheAdminKey asserts that it stays empty.
        /// </summary>
        private readonly List<string> connectErrors = new List<string>();
        /// <summary>
        /// Set by SignIn. Dispose skips the window teardown when it is still null, or already
        /// disposed because a test ended the program.
        /// </summary>
        private MainWindow window;

        public ConfiguratorMenuTests()
        {
            // Each setting's current value is read, which loads the stored user values, so Dispose
            // can write back exactly what was there before the test.
            foreach (SettingsProperty property in Settings.Properties)
            {
                savedSettings[property.Name] = Settings[property.Name];
            }
            // The desktop where the file dialogs open (TestSetup.MakeTheDesktop).
            Directory.CreateDirectory(Path.Combine(folder, "Desktop"));
            // Data logging also writes under this desktop (Desktop/Endurance_Testing). Dispose
            // clears the variable again before deleting the folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(folder, "Desktop"));
        }

        [Fact]
        public void SettingsWindowAppliesAChangedLogFilterAndCancelTakesBackTheNext()
        {
            // Every test starts with SignIn: the menu items exist only once the window has been
            // built.
            SignIn("User");
            // The log manager's own settings control holds the applied state. Its checkbox is read
            // here as the baseline, and again later to see what was kept.
            bool logInfo = ((CheckBox)LogManager.Instance.SettingsUserInterface.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked;
            try
            {
                // First round: the flipped value is accepted with the dialog's AcceptButton, so it
                // is applied.
                Answer(() => Click("toolStripMenuItemSettings"), Reply<SettingsWindow>(settings =>
                {
                    ((CheckBox)settings.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked = !logInfo;
                    ((Button)settings.AcceptButton).PerformClick();
                }));

                // Starts equal to the baseline, so an unanswered second dialog would make the
                // assertion fail rather than pass.
                bool shownAgain = logInfo;
                // Second round: the checkbox is set back but the dialog is cancelled, so the
                // applied value must stay flipped.
                Answer(() => Click("toolStripMenuItemSettings"), Reply<SettingsWindow>(settings =>
                {
                    ((CheckBox)settings.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked = logInfo;
                    ((Button)settings.CancelButton).PerformClick();
                    shownAgain = ((CheckBox)LogManager.Instance.SettingsUserInterface.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked;
                }));

                // Passes only if OK applied the change and Cancel left it, e.g. baseline true →
                // shown after the cancel is false.
                Assert.Equal(!logInfo, shownAgain);
            }
            finally
            {
                ((CheckBox)LogManager.Instance.SettingsUserInterface.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked = logInfo;
                // Restores the baseline in the settings control and applies it, so later tests log
                // with the filter they started with.
                LogManager.Instance.ApplySettings();
            }
        }

        [Fact]
        public void AboutWindowShowsNameAndVersion()
        {
            SignIn("User");
            List<string> texts = new List<string>();

            Answer(() => Click("aboutExactConfiguratorToolStripMenuItem"), Reply<AboutWindow>(about =>
            {
                // Only the form's direct Label children are collected, since OfType is applied to
                // the top-level Controls without recursion.
                texts.AddRange(about.Controls.OfType<Label>().Select(label => label.Text));
                ((Button)about.AcceptButton).PerformClick();
            }));

            // The name and version must each appear as the whole text of one label.
            Assert.Contains(ConfiguratorApp.AppName, texts);
            Assert.Contains(ConfiguratorApp.AppVersion, texts);
        }

        [Fact]
        public void ChangedUserPasswordSignsIn()
        {
            SignIn("User");

            // Sets a new user password through the change-password dialog's two text boxes and
            // AcceptButton.
            Answer(() => Click("toolStripMenuItemChangePassword"), Reply<UserPasswordWindow>(dialog => EnterNewPassword(dialog, "Spindle7")));

            // The stored value is the Base64 SHA-512 of the upper-cased text. So the user password
            // is expected to be saved in upper case, unlike the admin password below.
            Assert.Equal(Hash("SPINDLE7"), Settings["UserPassword"]);
            // Typed in mixed case, this passes only if the check upper-cases the entry too.
            Assert.True(SignInAgain("User", "Spindle7"));
            Assert.Equal(ParameterAccessLevel.User, ParameterAccessLevelHandler.AccessLevel);
        }

        [Fact]
        public void ChangedAdminPasswordSignsIn()
        {
            // A known admin password is stored as its hash first, so the sign-in skips the
            // default-password path.
            Settings["AdminPassword"] = Hash("Torque#1");
            SignIn("Admin", "Torque#1");

            bool emptyOffered = true;
            Answer(() => Click("changePasswordToolStripMenuItem"), Reply<ChangePasswordWindow>(dialog =>
            {
                // Typing a character and deleting it makes the dialog re-evaluate its AcceptButton
                // for an empty new password.
                dialog.Controls.Find("textBoxNewPassword", true).Single().Text = "T";
                dialog.Controls.Find("textBoxNewPassword", true).Single().Text = string.Empty;
                // Recorded before the real password is entered. It must be false: an empty admin
                // password may not be confirmed.
                emptyOffered = ((Button)dialog.AcceptButton).Enabled;
                // ChangePasswordWindow is passed where EnterNewPassword takes a
                // UserPasswordWindow, so it fills the same textBoxNewPassword and
                // textBoxReenterPassword controls.
                EnterNewPassword(dialog, "Torque#2");
            }));

            Assert.False(emptyOffered);
            // Unlike the user password, the admin hash is taken over the text with its case kept.
            Assert.Equal(Hash("Torque#2"), Settings["AdminPassword"]);
            Assert.True(SignInAgain("Admin", "Torque#2"));
        }

        [Fact]
        public void DefaultAdminPasswordMustBeChangedAtFirstSignIn()
        {
            // An empty stored admin password makes the sign-in accept the built-in default, after
            // which the program demands a new one.
            Settings["AdminPassword"] = string.Empty;

            // Replies in order: default password at sign-in, the change dialog with the new
            // password, then a second sign-in with it.
            SignIn("Admin", DefaultAdminPassword, ChangeDefaultPasswordReply("Clutch#5"), SignInReply("Admin", "Clutch#5"));

            Assert.Equal(Hash("Clutch#5"), Settings["AdminPassword"]);
            Assert.Equal(ParameterAccessLevel.Admin, ParameterAccessLevelHandler.AccessLevel);
            // The window survives the forced change; compare the cancelled case below, which ends
            // the program.
            Assert.False(window.IsDisposed);
        }

        [Fact]
        public void CancelOfTheSignInAfterTheDefaultPasswordChangeEndsTheProgram()
        {
            // Signs in normally first, so the window exists. Only the repeated sign-in meets the
            // empty admin password.
            SignIn("User");
            Settings["AdminPassword"] = string.Empty;

            bool signedIn = true;
            // The private sign-in routine is called directly, as the window does. Its bool result
            // tells whether the user got in.
            Answer(() => signedIn = (bool)typeof(MainWindow).GetMethod("ShowAccessLevelDialog", NonPublic).Invoke(window, null),
                SignInReply("Admin", DefaultAdminPassword), ChangeDefaultPasswordReply("Clutch#5"),
                new DialogReply(form => form is AccessLevelSelectDialog, form => form.DialogResult = DialogResult.Cancel));
            // The end of the program leaves a quit message for this thread, which the next test's dialogs must not get.
            Application.DoEvents();

            Assert.False(signedIn);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void SignInWhileTheLockIsActiveEndsTheProgram()
        {
            SignIn("User");
            // A lock time of now puts the lock in force. The sign-in shows one message box,
            // answered with OK, and then ends the program.
            Settings["LockTime"] = DateTime.Now;

            bool signedIn = true;
            Answer(() => signedIn = (bool)typeof(MainWindow).GetMethod("ShowAccessLevelDialog", NonPublic).Invoke(window, null),
                ReplyToMessageBox(DialogResult.OK));
            // Same reason as above: the quit message left by ending the program is drained here.
            Application.DoEvents();

            Assert.False(signedIn);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void AdminConnectsTheGenericToolWithTheAdminKey()
        {
            // Admin sign-in with a known password, so Connect opens the generic tool with the
            // admin access.
            Settings["AdminPassword"] = Hash("Torque#1");
            SignIn("Admin", "Torque#1");

            ScrewDriverLib lib = Connect();

            // The display name that the generic simulated tool reports once connected.
            Assert.Equal("ANGLE EXACT 12V-12-400", lib.DeviceDisplayName);
            Assert.Equal(ParameterAccessLevel.Admin, ParameterAccessLevelHandler.AccessLevel);
            // Every parameter that the Admin level reads is answered with a valid value.
            Assert.Empty(CalibrationLib.FailReadParameters);
            Assert.Empty(connectErrors);
            // The combined update button, shown at the Admin level, stands after the other toolbar buttons.
            Assert.True(Field<ToolStripItem>(window, "toolStripButtonMcuIfuTogether").Bounds.Left > Field<ToolStripItem>(window, "toolStripButtonRestoreParameters").Bounds.Right);
        }

        /// <summary>
        /// Each simulated tool type is paired with the factory file its select dialog must offer;
        /// the extension differs between the two.
        /// </summary>
        [Theory]
        [InlineData(typeof(MockDeviceGeneric), "ANGLE EXACT 12V-12-400.xml6")]
        [InlineData(typeof(MockDevice), "ANGLE EXACT ION 8-1100.xml")]
        public void RestoreFactoryParametersWritesTheFileOfTheDeviceType(Type toolType, string file)
        {
            SignIn("User");
            ScrewDriverLib lib = Connect(toolType);
            // Each mock exposes its simulated memory through a Settings property, read by
            // reflection because the two types are unrelated.
            object tool = toolType.GetProperty("Settings").GetValue(lib.UsedHidDevice);
            PropertyInfo modeLock = tool.GetType().GetProperty("ModeLock");
            // ModeLock is forced away from its factory value, so a later 0 shows that the restore
            // really wrote the file.
            modeLock.SetValue(tool, (byte)1);
            // The library takes the folder of the base directory, which in the test host lacks the
            // trailing separator of the program's: the shipped files are put where it looks.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFilesFolder");
            // Example: BaseDirectory "/x/bin" gives "/x/XMLFilesFolder" here but
            // "/x/bin/XMLFilesFolder" as shipped. With a trailing separator both would be
            // "/x/bin/XMLFilesFolder", which already exists, and nothing is copied.
            string lookedUp = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "XMLFilesFolder");
            // Copies only into a folder that did not exist, so the finally block deletes nothing
            // it did not create.
            bool copied = !Directory.Exists(lookedUp);
            try
            {
                if (copied)
                {
                    Directory.CreateDirectory(lookedUp);
                    File.Copy(Path.Combine(shipped, file), Path.Combine(lookedUp, file));
                }
                // Picks the file by name without extension in the select dialog, then answers the
                // two message boxes that follow with Yes and OK.
                Answer(() => Click("toolStripMenuItemRestoreParameters"), Reply<ScrewDriverSelectDialog>(dialog =>
                {
                    ((ListBox)dialog.Controls.Find("listBoxDevices", true).Single()).SelectedItem = Path.GetFileNameWithoutExtension(file);
                    ((Button)dialog.AcceptButton).PerformClick();
                }), ReplyToMessageBox(DialogResult.Yes), ReplyToMessageBox(DialogResult.OK));

                // The restore runs in the background: the test waits up to 60 s for ModeLock 0 and
                // the calibration to become idle again.
                Assert.True(WaitFor(() => (byte)modeLock.GetValue(tool) == 0 && lib.Calibration.State == CalibrationState.Idle, 60000));
            }
            finally
            {
                if (copied)
                {
                    // Removes the copied factory file together with the folder that was created
                    // for it.
                    Directory.Delete(lookedUp, true);
                }
            }
        }

        [Fact]
        public void SwitchLanguageSavesTheCultureAndRestarts()
        {
            // Application.Restart needs an entry assembly: the program runs in a domain laid out
            // like the Configurator's, whose entry assembly is the flasher beside it (run without
            // arguments, it only prints its usage). The domain is never unloaded: Mono's Windows
            // Forms leave native callbacks into it behind.
            string programFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A named domain: Mono files that domain's user settings under this name, which
            // ProgramDomainSettingsFolders later matches.
            AppDomain program = AppDomain.CreateDomain("ConfiguratorLanguage", null, new AppDomainSetup { ApplicationBase = programFolder });
            // Executing the flasher makes it the new domain's entry assembly, which
            // Application.Restart needs.
            program.ExecuteAssembly(Path.Combine(programFolder, "Ixdalin.Exact.FlashingApplication.exe"));
            // The temp folder is passed by domain data, because the callback below is static and
            // runs in the other domain.
            program.SetData("folder", folder);

            // Snapshot of existing settings folders, so only those created by this run are deleted
            // afterwards.
            string[] settingsFolders = ProgramDomainSettingsFolders();

            // Runs synchronously in the program domain. Results come back as domain data:
            // "failure" and "storedLanguage".
            program.DoCallBack(SwitchToGermanAndRestart);

            foreach (string settingsFolder in ProgramDomainSettingsFolders().Except(settingsFolders))
            {
                // Deletes each new settings folder, and its parent too once that parent is left
                // empty.
                Directory.Delete(settingsFolder, true);
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(settingsFolder)).Any())
                {
                    Directory.Delete(Path.GetDirectoryName(settingsFolder));
                }
            }
            Assert.Null(program.GetData("failure"));
            // The restart must start Mono with the same command line as this process, as written
            // by the script.
            Assert.Equal(string.Join(" ", Environment.GetCommandLineArgs()), File.ReadAllText(Path.Combine(folder, "restarted.txt")).Trim());
            // The language saved for the next start must be German's culture name.
            Assert.Equal("de-DE", program.GetData("storedLanguage"));
        }

        /// <summary>
        /// The folders in which Mono keeps the user settings of the program's domain.
        /// </summary>
        private static string[] ProgramDomainSettingsFolders()
        {
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Two levels down: every folder under local application data, then its subfolders
            // named after the domain with "_Url_". With no local folder, the result is empty.
            return Directory.Exists(local) ? Directory.GetDirectories(local).SelectMany(company => Directory.GetDirectories(company, "ConfiguratorLanguage_Url_*")).ToArray() : new string[0];
        }

        /// <summary>
        /// Runs in the program's domain: signs in, chooses Deutsch and lets the program restart,
        /// with a script in Mono's place that records the command line Application.Restart starts
        /// Mono with. Reports the language stored for the next start and puts the settings back.
        /// </summary>
        private static void SwitchToGermanAndRestart()
        {
            // Inside the program domain, statics such as Settings, Answer and Click are that
            // domain's own copies.
            AppDomain domain = AppDomain.CurrentDomain;
            string folder = (string)domain.GetData("folder");
            string restartedWith = Path.Combine(folder, "restarted.txt");
            string script = Path.Combine(folder, "mono.sh");
            // A shell script that writes the arguments it is started with into restarted.txt.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > '" + restartedWith + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            // Mono's Windows Forms start Mono from the path in this static field on restart, so
            // the script is started instead.
            typeof(Form).Assembly.GetType("System.MonoToolsLocator").GetField("Mono").SetValue(null, script);
            // This domain's settings are snapshotted too, because saving them writes the same
            // store as the program.
            Dictionary<string, object> saved = new Dictionary<string, object>();
            foreach (SettingsProperty property in Settings.Properties)
            {
                saved[property.Name] = Settings[property.Name];
            }
            try
            {
                Exception failure = null;
                // The window gets its own STA thread with a message loop, as the program's Main
                // would. A failure there is kept for the report.
                Thread program = new Thread(() =>
                {
                    try
                    {
                        MainWindow restarting = new MainWindow();
                        // Clicked after the window is shown, posted through BeginInvoke so it runs
                        // once the Shown handler, with its sign-in, has returned.
                        restarting.Shown += (sender, e) => restarting.BeginInvoke(new MethodInvoker(() => Click(restarting, "toolStripMenuItemSwitchLanguageGerman")));
                        // Application.Run returns when the restart closes the window. The sign-in
                        // is answered as User with the prefilled password.
                        Answer(() => Application.Run(restarting), SignInReply("User", null));
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                    }
                });
                program.SetApartmentState(ApartmentState.STA);
                program.Start();
                // Fails if the thread outlives 120 s, threw, or the script output does not appear
                // within 30 s of the thread ending.
                if (!program.Join(120000) || failure != null || !WaitFor(() => File.Exists(restartedWith) && File.ReadAllText(restartedWith).Length > 0, 30000))
                {
                    domain.SetData("failure", failure == null ? "The program did not restart." : failure.ToString());
                }
                // A fresh Settings instance, built through its non-public constructor, loads from
                // storage and so shows what was saved for the next start.
                ApplicationSettingsBase stored = (ApplicationSettingsBase)Activator.CreateInstance(Settings.GetType(), true);
                domain.SetData("storedLanguage", stored["SelectedLanguage"]);
            }
            finally
            {
                foreach (KeyValuePair<string, object> setting in saved)
                {
                    Settings[setting.Key] = setting.Value;
                }
                // Saved so the stored store also returns to its prior values, not only the objects
                // in memory.
                Settings.Save();
            }
        }

        [Fact]
        public void LockAndUnlockToolWriteTheLockState()
        {
            SignIn("User");
            // The generic mock's simulated memory, where the lock commands land.
            MockSettingsGeneric tool = ((MockDeviceGeneric)Connect().UsedHidDevice).Settings;

            Click("lockToolToolStripMenuItem");
            // The lock command must have written the tool's LockTool byte within 20 s; unlock must
            // write the other value checked below.
            Assert.True(WaitFor(() => tool.LockTool == 2, 20000));

            Click("unlockToolToolStripMenuItem");
            Assert.True(WaitFor(() => tool.LockTool == 3, 20000));
        }

        [Fact]
        public void DataLoggingWritesCsvAndShowsOkNok()
        {
            SignIn("User");
            ScrewDriverLib lib = Connect();
            ((MockDeviceGeneric)lib.UsedHidDevice).Settings.CheckOkNok = 1;
            // The logger writes under the redirected desktop, one file per day named by the
            // current date.
            string csv = Path.Combine(folder, "Desktop", "Endurance_Testing", string.Format("CFG_Data_Logger{0:yyyyMMdd}.csv", DateTime.Now));
            ToolStripComboBox okNok = Field<ToolStripComboBox>(window, "toolStripOKNOKComboBox");

            Answer(() => Click("startLoggingDataToolStripMenuItem"), Reply<Parameters>(parameters =>
            {
                CheckedListBox list = (CheckedListBox)parameters.Controls.Find("checkedListBoxParameters", true).Single();
                // Checks one parameter to log, located by its name in the list.
                list.SetItemChecked(list.Items.IndexOf("ModeLock"), true);
                ((Button)parameters.AcceptButton).PerformClick();
            }));

            // Waits for a header plus at least one data row and the OK/NOK box to reach index 1.
            Assert.True(WaitFor(() => File.Exists(csv) && File.ReadAllLines(csv).Length >= 2 && okNok.SelectedIndex == 1, 60000));
            Assert.StartsWith("DateTime,", File.ReadAllLines(csv)[0]);
            Assert.Equal("NOK", okNok.Text);

            Click("stopLoggingDataToolStripMenuItem");
            // Stopping must disable both timers that drive logging and the OK/NOK update.
            Assert.False(Field<System.Timers.Timer>(window, "loggingtimer").Enabled);
            Assert.False(Field<System.Timers.Timer>(window, "okNoktimer").Enabled);
        }

        [Fact]
        public void EmcTestShowsMonitorRowsAndCsvUntilStopped()
        {
            SignIn("User");
            Connect();

            Click("startToolStripMenuItem");
            // Start opens exactly one EMC monitor form, found among the open forms.
            EmcMonitorForm monitor = OpenForms().OfType<EmcMonitorForm>().Single();
            RowCollection rows = RowsOf(monitor);
            // At least six rows show that requests keep flowing before Stop is clicked.
            Assert.True(WaitFor(() => rows.Count >= 6, 30000));
            Click("stopToolStripMenuItem");
            // Stopped: no new row for 3 s, while the test runs a request every 200 ms or so.
            int count = -1;
            Stopwatch quiet = Stopwatch.StartNew();
            // Returns true once the row count has stayed the same for more than 3 s. Rows still
            // arriving after 60 s make the wait fail.
            Assert.True(WaitFor(() =>
            {
                if (rows.Count != count)
                {
                    count = rows.Count;
                    quiet.Restart();
                }
                return quiet.ElapsedMilliseconds > 3000;
            }, 60000));

            // Cell 0 holds the time, so cells 1 and 2 are direction and decoded service. The first
            // request/response pair is the EMC start.
            Assert.Equal(new[] { "Tx", "EMCTesting: StartEMCTesting (Request)" }, rows[0].Cells.Skip(1).Take(2).Select(cell => cell.Text));
            Assert.Equal(new[] { "Rx", "EMCTestingPositive: StartEMCTesting (Pos. Response)" }, rows[1].Cells.Skip(1).Take(2).Select(cell => cell.Text));
            // The monitor also logged to a CSV whose path EmcMonitorForm exposes statically.
            string[] lines = File.ReadAllLines(EmcMonitorForm.EMCFileName);
            Assert.Equal("TimeStamp,Data Dir,Counter,Voltage", lines[0]);
            Assert.Contains(",Tx,", lines[1]);
            Assert.Contains(",Rx,", lines[2]);
        }

        [Fact]
        public void TraceWindowShowsTheTrafficOfTheConnection()
        {
            SignIn("User");

            // Calls the window's private key handler with Ctrl+Alt+T, which opens the trace
            // window.
            typeof(MainWindow).GetMethod("MainWindowKeyDown", NonPublic).Invoke(window, new object[] { window, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.T) });
            TraceForm trace = OpenForms().OfType<TraceForm>().Single();
            // Connecting after the trace window is open, so it sees the whole connection from its
            // first request.
            Connect();

            RowCollection rows = RowsOf(trace);
            Assert.True(WaitFor(() => rows.Count >= 10, 10000));
            Assert.Equal(new[] { "Tx", "Connect: Connect (Request)" }, rows[0].Cells.Skip(1).Take(2).Select(cell => cell.Text));
            Assert.Equal(new[] { "Rx", "ConnectPositive: Connect (Pos. Response)" }, rows[1].Cells.Skip(1).Take(2).Select(cell => cell.Text));
            // A positive response is shown in green in the time cell.
            Assert.Equal("Green", rows[1].Cells[0].ForeColor.Name);
        }

        [Fact]
        public void EolValidationMarksGoodRowPassAndAlteredRowFail()
        {
            SignIn("User");
            // One result row. The expected hash is SHA-256 over the same fields lower-cased and
            // joined with underscores, with the date written year/month/day and the time
            // zero-padded.
            string fields = "3/7/2024,9:05:01,1234567890123456789,DMC-0815,HW1.2,SW3.4,BL5.6,OK";
            string hash = Sha256("2024/03/07_09:05:01_1234567890123456789_dmc-0815_hw1.2_sw3.4_bl5.6_ok");
            string name = "EolValidation-" + Guid.NewGuid().ToString("N") + ".csv";
            string input = Path.Combine(folder, name);
            File.WriteAllLines(input, new[]
            {
                "Test Date,Test Time,MES Serial Number,DMCCode,Read HW Version,Read SW Version,Read BL Version,Status,HashValue",
                fields + "," + hash,
                string.Empty,
                fields.Replace("DMC-0815", "DMC-0816") + "," + hash,
            });
            // On Unix, Mono treats "C:" as an ordinary relative folder name, so this resolves
            // under the current directory.
            string result = Path.GetFullPath("C:/EOL_Exact/DailyLogFile/Result/" + name);
            try
            {
                // Replies: the file dialog gets the input path, then the final message box is
                // confirmed.
                Answer(() => Click("eolValidationToolStripMenuItem"), ReplyToFileDialog(input), ReplyToMessageBox(DialogResult.OK));

                // Empty lines are dropped, so the result must have exactly a header and two rows.
                string[] lines = File.ReadAllLines(result).Where(line => line.Length > 0).ToArray();
                Assert.Equal(3, lines.Length);
                // The good row ends with its given hash, the recomputed hash and PASS. The altered
                // row ends with FAIL.
                Assert.EndsWith("," + hash + "," + hash + ",PASS", lines[1]);
                Assert.EndsWith(",FAIL", lines[2]);
            }
            finally
            {
                File.Delete(result);
                // Deletes the result folders from the deepest up, each only if empty, so folders
                // holding other files stay.
                foreach (string directory in new[] { "C:/EOL_Exact/DailyLogFile/Result", "C:/EOL_Exact/DailyLogFile", "C:/EOL_Exact", "C:" })
                {
                    if (Directory.Exists(directory) && !Directory.EnumerateFileSystemEntries(directory).Any())
                    {
                        Directory.Delete(directory);
                    }
                }
            }
        }

        public void Dispose()
        {
            // Window teardown is skipped when a test already ended the program, which disposed the
            // window.
            if (window != null && !window.IsDisposed)
            {
                ScrewDriverLib lib = Field<ScrewDriverLib>(window, "screwDriverLib");
                if (lib.State == ScrewDriverState.Connected)
                {
                    // Disconnecting shows a message box, answered No, before the state returns to
                    // NoConnection.
                    Answer(() => Click("toolStripMenuItemDisconnect"), ReplyToMessageBox(DialogResult.No));
                    WaitFor(() => lib.State == ScrewDriverState.NoConnection, 30000);
                }
                // Only forms owned by this thread can be disposed here. Forms on other threads are
                // left alone.
                foreach (Form form in OpenForms().Where(form => form != window && !form.InvokeRequired))
                {
                    form.Dispose();
                }
                window.Dispose();
            }
            // The log table and the access level handler keep the handlers of a disposed window.
            RemoveHandlersOfDisposedControls(typeof(LogManager), LogManager.Instance, "OnNewLogAvailable");
            RemoveHandlersOfDisposedControls(typeof(ParameterAccessLevelHandler), null, "AccessLevelChanged");
            RemoveHandlersOfDisposedControls(typeof(DeviceManager), DeviceManager.Instance, "OnDeviceArrived");
            // Leaving the application (Exit, Restart) stops the log.
            typeof(LogManager).GetProperty("State").SetValue(LogManager.Instance, LogState.Running);
            ExtendedMessageBox.MessageBoxOwner = savedMessageBoxOwner;
            ExactDevice.MockDevicesEnabled = savedMockDevicesEnabled;
            // Restores the statics captured in the field initialisers, then all user settings, and
            // saves them.
            ParameterAccessLevelHandler.AccessLevel = savedAccessLevel;
            foreach (KeyValuePair<string, object> setting in savedSettings)
            {
                Settings[setting.Key] = setting.Value;
            }
            Settings.Save();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Builds the main window as ConfiguratorApp does with "/mock" and shows it; its Shown
        /// handler asks for the sign-in, which is answered with the level and password (null keeps
        /// the prefilled default), then with the further replies.
        /// </summary>
        private void SignIn(string level, string password = null, params DialogReply[] furtherReplies)
        {
            // Enables the simulated tools, as the program does for "/mock", before the window is
            // built.
            ExactDevice.MockDevicesEnabled = true;
            window = new MainWindow();
            bool shown = false;
            window.Shown += (sender, e) => shown = true;
            // The Shown handler opens the sign-in modally. Answer's timer ticks inside that
            // dialog's loop and gives it the sign-in reply, then any further replies.
            Answer(() =>
            {
                window.Show();
                // Show returns before Shown fires, so the pumping wait lets it fire and run the
                // sign-in.
                Assert.True(WaitFor(() => shown, 30000));
            }, new[] { SignInReply(level, password) }.Concat(furtherReplies).ToArray());
            // The resulting level must have the same name as the level that was typed.
            Assert.Equal(level, ParameterAccessLevelHandler.AccessLevel.ToString());
        }

        /// <summary>
        /// Asks for the sign-in again, as the main window does, and returns whether it succeeded.
        /// A refused password is answered with Cancel after the error message, which (as in the
        /// program) ends the application.
        /// </summary>
        private bool SignInAgain(string level, string password)
        {
            bool signedIn = false;
            // Replies in order: sign-in, a message box (only shown if the password is refused),
            // then Cancel on the repeated sign-in. Replies that are not used are dropped when
            // Answer returns.
            Answer(() => signedIn = (bool)typeof(MainWindow).GetMethod("ShowAccessLevelDialog", NonPublic).Invoke(window, null),
                SignInReply(level, password),
                new DialogReply(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = DialogResult.OK),
                new DialogReply(form => form is AccessLevelSelectDialog, form => form.DialogResult = DialogResult.Cancel));
            // Success needs the call to return true and the window to be alive and still open.
            return signedIn && !window.IsDisposed && OpenForms().Contains(window);
        }

        /// <summary>
        /// Connects the simulated tool of the type (MockDeviceGeneric if none) through Device >
        /// Connect and waits until the connect chain, the reading of all parameters and, on the
        /// generic tool, the final MCU error query are done; the errors logged meanwhile are kept.
        /// </summary>
        private ScrewDriverLib Connect(Type toolType = null)
        {
            ScrewDriverLib lib = Field<ScrewDriverLib>(window, "screwDriverLib");
            // Errors logged during the connect are gathered in connectErrors and unsubscribed
            // again at the end.
            EventHandler<LogItem> keepError = TestSetup.KeepErrors(connectErrors);
            LogManager.Instance.OnNewLogAvailable += keepError;
            bool mcuErrorRead = false, readingDone = false;
            lib.Calibration.ReadingDone += (sender, e) => readingDone = true;
            Answer(() => Click("toolStripMenuItemConnect"), Reply<ExactDeviceSelectDialog>(dialog =>
            {
                ListBox devices = (ListBox)dialog.Controls.Find("listBoxUsbDevices", true).Single();
                // Picks the list entry whose runtime type equals the requested tool type, which
                // must occur exactly once.
                devices.SelectedItem = devices.Items.Cast<object>().Single(item => item.GetType() == (toolType ?? typeof(MockDeviceGeneric)));
                ((Button)dialog.AcceptButton).PerformClick();
            }));
            // Subscribed after the dialog closes. It flags when a response to the MCU error query
            // has been received.
            lib.DiagSequencer.OnSequenceProgress += (sender, e) => mcuErrorRead |= e.Action == SequencerAction.Receive && e.CurrentService.Request is McuErrorMessageRequest;
            // The generic interface finishes with the MCU error query; other tools finish with
            // ReadingDone. Both also need Connected and Idle, within 120 s.
            Assert.True(WaitFor(() => (mcuErrorRead || readingDone && !lib.Calibration.IsGenericInterface) && lib.State == ScrewDriverState.Connected && lib.Calibration.State == CalibrationState.Idle, 120000));
            LogManager.Instance.OnNewLogAvailable -= keepError;
            return lib;
        }

        private void Click(string item)
        {
            Click(window, item);
        }

        private static void Click(MainWindow mainWindow, string item)
        {
            // Reaches the private menu field and clicks it as a user would, running its handler on
            // this thread.
            Field<ToolStripItem>(mainWindow, item).PerformClick();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, NonPublic).GetValue(owner);
        }

        private static void EnterNewPassword(UserPasswordWindow dialog, string password)
        {
            // Both boxes get the same text so the dialog accepts it as confirmed.
            dialog.Controls.Find("textBoxNewPassword", true).Single().Text = password;
            dialog.Controls.Find("textBoxReenterPassword", true).Single().Text = password;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static string Hash(string password)
        {
            // Base64 of the SHA-512 over the ASCII bytes, the form the tests compare against the
            // stored passwords.
            return Convert.ToBase64String(SHA512.Create().ComputeHash(Encoding.ASCII.GetBytes(password)));
        }

        private static string Sha256(string text)
        {
            // Upper-case hexadecimal of the SHA-256 over the UTF-8 bytes, two digits per byte.
            return string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(value => value.ToString("X2")));
        }

        private static RowCollection RowsOf(Control monitor)
        {
            // Both the monitor and the trace window hold their table in a user control of this
            // name.
            return monitor.Controls.Find("xpTableUserControl1", true).OfType<XpTableUserControl>().Single().XpTable.TableModel.Rows;
        }

        private static Form[] OpenForms()
        {
            while (true)
            {
                try
                {
                    // Copies the collection at once. Enumeration throws if another thread changes
                    // the forms, and the loop then tries again.
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // Another thread opened or closed a form meanwhile.
                }
            }
        }

        private static void RemoveHandlersOfDisposedControls(Type type, object instance, string eventName)
        {
            // The field behind a field-like event has the event's name. It is static or instance,
            // depending on the type.
            FieldInfo field = type.GetField(eventName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
            Delegate handlers = (Delegate)field.GetValue(instance);
            // Walks a snapshot of the invocation list, so removing handlers while looping is
            // allowed. An event with no handlers gives an empty array.
            foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
            {
                Control control = handler.Target as Control;
                if (control != null && control.IsDisposed)
                {
                    // Re-reads the field each time, so earlier removals in this loop are kept.
                    field.SetValue(instance, Delegate.Remove((Delegate)field.GetValue(instance), handler));
                }
            }
        }

        /// <summary>
        /// Waits for the condition while this thread's messages are handled, so that the windows
        /// built here stay responsive; message boxes that the library shows on its own threads are
        /// closed.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            HashSet<Form> closing = new HashSet<Form>();
            // Each poll checks the condition, closes new cross-thread message boxes once each,
            // pumps this thread's messages and sleeps 20 ms.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                foreach (Form box in OpenForms().Where(form => form.GetType().Name == "MessageBoxForm" && form.InvokeRequired && closing.Add(form)))
                {
                    TestSetup.CloseMessageBox(box);
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the job, which opens modal dialogs on this thread; a timer that ticks in their
        /// message loops gives each dialog the next reply that fits it.
        /// </summary>
        private static void Answer(Action job, params DialogReply[] replies)
        {
            // Replies are used strictly in order: a dialog that does not fit the head of the queue
            // waits until one does.
            Queue<DialogReply> pending = new Queue<DialogReply>(replies);
            HashSet<Form> answered = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Takes the newest visible modal form on this thread not yet answered, so a
                    // nested dialog wins over the one that opened it.
                    Form dialog = OpenForms().LastOrDefault(form => form.Modal && form.Visible && !form.InvokeRequired && !answered.Contains(form));
                    if (dialog != null && pending.Count > 0 && pending.Peek().Fits(dialog))
                    {
                        // Replied from the dialog's message queue, not from this tick: a reply may
                        // open the next dialog, and the timer does not tick inside its own handler.
                        answered.Add(dialog);
                        DialogReply reply = pending.Dequeue();
                        dialog.BeginInvoke(new MethodInvoker(() => reply.Answer(dialog)));
                    }
                };
                timer.Start();
                // The job runs inside the using block, so the timer stops and is disposed when the
                // job returns.
                job();
            }
        }

        private static DialogReply Reply<T>(Action<T> answer) where T : Form
        {
            // Fits any form of type T, including derived types, and casts it for the answer.
            return new DialogReply(form => form is T, form => answer((T)form));
        }

        private static DialogReply SignInReply(string level, string password)
        {
            return Reply<AccessLevelSelectDialog>(dialog =>
            {
                dialog.Controls.Find("textBoxAccessLevel", true).Single().Text = level;
                if (password != null)
                {
                    // Without a password the prefilled default text in the box is kept.
                    dialog.Controls.Find("maskedTextBoxPassword", true).Single().Text = password;
                }
                ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
            });
        }

        private static DialogReply ChangeDefaultPasswordReply(string password)
        {
            return Reply<ChangeDefaultPasswordDialog>(dialog =>
            {
                ((CheckBox)dialog.Controls.Find("checkBoxNewPasswordToBeLocked", true).Single()).Checked = true;
                dialog.Controls.Find("maskedTextBoxOldPassword", true).Single().Text = DefaultAdminPassword;
                dialog.Controls.Find("maskedTextBoxNewPassword", true).Single().Text = password;
                dialog.Controls.Find("maskedTextBoxReenterPassword", true).Single().Text = password;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        private static DialogReply ReplyToMessageBox(DialogResult result)
        {
            // The message box class is matched by name, since its type is not reachable here.
            return new DialogReply(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = result);
        }

        /// <summary>
        /// Types the path into the file name box of the (Mono) file dialog and presses Open.
        /// </summary>
        private static DialogReply ReplyToFileDialog(string path)
        {
            return new DialogReply(form => form.GetType().FullName.Contains("DialogForm"), form =>
            {
                // Among the direct children, the last control whose exact type is ComboBox is
                // taken as the file name box.
                form.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = path;
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// A pair of a test for whether a dialog is the expected one and the action that answers
        /// it.
        /// </summary>
        private sealed class DialogReply
        {
            public DialogReply(Func<Form, bool> fits, Action<Form> answer)
            {
                Fits = fits;
                Answer = answer;
            }

            public Func<Form, bool> Fits { get; private set; }

            public Action<Form> Answer { get; private set; }
        }
    }
}
