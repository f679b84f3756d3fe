/*
 * Drives the configurator's main window end to end from xUnit tests, on the test thread's own
 * message loop. Each test calls Start, which queues sign-in credentials and shows a new
 * MainWindow. A Windows Forms timer started in the constructor runs Answer every 100 ms: it fills
 * in the sign-in dialog, presses the Yes button (or else the first button) of each message box,
 * and passes any other new form to the per-test answerDialog delegate. Helpers such as Connect,
 * ReadAll and New click toolbar items through their private fields, then pump messages in WaitFor
 * until a condition on the window, its ScrewDriverLib or the open forms holds. The constructor and
 * Dispose reset the saved sign-in settings, switch the mock devices on and off, and detach ended
 * windows from static events.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.UserInterface;
using Ixdalin.Exact.Calibration.UserInterface.Dialogs;
using Ixdalin.Exact.Configurator.UserInterface;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.ScrewDriver.UserInterface;
using Ixdalin.Logging;
using Ixdalin.Logging.UserInterface;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The Configurator (009): its main window as ConfiguratorApp builds it, with the simulated tools offered as
    /// the /mock argument does, driven through its toolbar and menus under Xvfb. A timer answers the dialogs and
    /// message boxes through their controls, as a user would.
    /// </summary>
    public class ConfiguratorTests : IDisposable
    {
        /// <summary>
        /// Entries of the new-configuration combo box. Ion4Steps is the model whose parameters are
        /// CalibrationParameters, the type FtsMotorSpeed casts to, so the save and maximum-speed
        /// tests start from it.
        /// </summary>
        private const string Exact12 = "(Angle)Exact 12V (firmware 1.3.15)(CFG V5.2)";
        private const string Ion4Steps = "Exact ION 18V 4Stufig (CFG V3)";

        /// <summary>
        /// Reached by reflection through its full type name. Default returns the shared instance,
        /// so the indexer reads and writes here see the same Retries, LockTime and AdminPassword
        /// values the program's sign-in stores.
        /// </summary>
        private static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(MainWindow).Assembly
            .GetType("Ixdalin.Exact.Configurator.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// The user.config written for this process. Dispose deletes it only when
        /// settingsFileExisted is false.
        /// </summary>
        private readonly string settingsFile;
        private readonly bool settingsFileExisted;
        /// <summary>
        /// A unique temporary path for the save-and-open test. The "N" format gives 32 hex digits
        /// without hyphens. Dispose deletes the file whether or not a test wrote it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "ConfiguratorTests-" + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>
        /// A Windows Forms timer ticks on the thread that pumps messages. Answer therefore runs
        /// only while WaitFor, a modal dialog or a message box is pumping this thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Forms already handled, so a dialog that is still visible on the next tick is not
        /// answered a second time.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Sign-in dialogs whose posted answer has not run yet. Answer skips them, and Start keeps
        /// waiting while any remain.
        /// </summary>
        private readonly HashSet<Form> signingIn = new HashSet<Form>();
        /// <summary>
        /// Forms already open when the instance is built. Answer and OpenForms leave them out, so
        /// they only see forms that appear during the test.
        /// </summary>
        private readonly Form[] formsBefore = Application.OpenForms.Cast<Form>().ToArray();

        /// <summary>Texts of the message boxes answered, in order.</summary>
        private readonly List<string> boxes = new List<string>();

        /// <summary>Errors logged while the test runs (unread parameters, invalid values read).</summary>
        private readonly List<string> errors = new List<string>();

        /// <summary>
        /// Kept in a field so that Dispose removes the same delegate it added.
        /// </summary>
        private readonly EventHandler<LogItem> keepError;

        /// <summary>Access level and password for each sign-in dialog, in order (null password: the one prefilled).</summary>
        private readonly Queue<string[]> signIns = new Queue<string[]>();

        /// <summary>
        /// Every window a test started, including the second one in the lock test, so that Dispose
        /// can dispose and detach each of them.
        /// </summary>
        private readonly List<MainWindow> windows = new List<MainWindow>();
        /// <summary>
        /// Found at Start, so Dispose can still reach each window's log table after the window has
        /// been disposed.
        /// </summary>
        private readonly Dictionary<MainWindow, LogTableUserControl> logTables = new Dictionary<MainWindow, LogTableUserControl>();
        /// <summary>
        /// The default answers nothing, which leaves unknown forms open. Tests replace it;
        /// returning true adds the form to answered.
        /// </summary>
        private Func<Form, bool> answerDialog = form => false;
        /// <summary>
        /// Counts the sign-in dialogs that were filled in. The lock test uses it to show that a
        /// locked restart offers no sign-in at all.
        /// </summary>
        private int signInAnswers;
        private MainWindow window;

        public ConfiguratorTests()
        {
            // The list is taken before the reset. Saving in ResetSignInSettings creates this
            // process's file if there was none, and the newest file afterwards is taken as this
            // process's. For example, with no file beforehand, Save creates one,
            // settingsFileExisted is false, and Dispose later deletes the file.
            string[] settingsFiles = SettingsFiles().ToArray();
            ResetSignInSettings();
            this.settingsFile = SettingsFiles().OrderBy(File.GetLastWriteTimeUtc).Last();
            this.settingsFileExisted = settingsFiles.Contains(this.settingsFile);
            // With mock devices enabled, the device selection dialog lists the simulated tools, as
            // the connect test asserts.
            ExactDevice.MockDevicesEnabled = true;
            this.answerer.Tick += this.Answer;
            // Started on the constructing thread, which is the same thread the tests pump.
            this.answerer.Start();
            this.keepError = TestSetup.KeepErrors(this.errors);
            LogManager.Instance.OnNewLogAvailable += this.keepError;
        }

        public void Dispose()
        {
            // A test may end with the tool still connected. It is disconnected first, while the
            // window exists, and Dispose waits for NoConnection.
            if (this.window != null && !this.window.IsDisposed && Lib.State == ScrewDriverState.Connected)
            {
                Click("toolStripButtonDisconnect");
                WaitFor(() => Lib.State == ScrewDriverState.NoConnection, "the disconnect");
            }
            // The program ends here: its windows leave the log and the access level, which live on in this process.
            // Exit and the sign-in lock end it with Application.Exit, which leaves a quit message for the thread and
            // stops the log.
            foreach (MainWindow ended in this.windows)
            {
                ended.Dispose();
                // CreateDelegate with the same target and method builds a delegate that compares
                // equal to the one each control subscribed. Because delegate equality compares
                // target and method, the -= really removes the handler from the static event.
                LogManager.Instance.OnNewLogAvailable -= (EventHandler<LogItem>)Delegate.CreateDelegate(typeof(EventHandler<LogItem>), this.logTables[ended], "LogOnNewLogAvailable");
                ParameterAccessLevelHandler.AccessLevelChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), ended, "ParameterAccessLevelHandler_AccessLevelChanged");
            }
            Application.DoEvents();
            LogManager.Instance.OnNewLogAvailable -= this.keepError;
            // Application.Exit stops the log, as noted above. Setting State back to Running lets
            // the next test's log work again.
            typeof(LogManager).GetProperty("State").SetValue(LogManager.Instance, LogState.Running);
            this.answerer.Dispose();
            ExactDevice.MockDevicesEnabled = false;
            // Clears the retry count and lock time, so a lock set by the three-wrong-passwords
            // test does not reach later tests.
            ResetSignInSettings();
            if (!this.settingsFileExisted)
            {
                File.Delete(this.settingsFile);
                // Walks up from the file's folder and deletes each folder left empty. It stops at
                // the first folder that still holds any entry.
                for (string folder = Path.GetDirectoryName(this.settingsFile); !Directory.EnumerateFileSystemEntries(folder).Any(); folder = Path.GetDirectoryName(folder))
                {
                    Directory.Delete(folder);
                }
            }
            File.Delete(this.file);
        }

        private ScrewDriverLib Lib
        {
            // Read from the current window on every access, so after a restart it gives the new
            // window's library.
            get { return Field<ScrewDriverLib>(this.window, "screwDriverLib"); }
        }

        [Fact]
        public void StartAndSignInAtTheUserLevelAfterAWrongPassword()
        {
            // The first dialog gets a wrong Admin password and shows one message box. The second
            // signs in as User with the prefilled password.
            Start(new[] { "Admin", "wrong" }, new[] { "User", null });

            Assert.Equal(new[] { "Invalid password , 2 attempt(s) left" }, this.boxes);
            Assert.Equal(2, this.signInAnswers);
            Assert.Equal(ParameterAccessLevel.User, ParameterAccessLevelHandler.AccessLevel);
            // A successful sign-in leaves the retry count at zero.
            Assert.Equal(0, Settings["Retries"]);
            Assert.Equal(CorporateIdentity.Ixdalin.ToolAndFileNames.AppName, this.window.Text);
            Assert.True(Field<ToolStripItem>(this.window, "toolStripButtonConnect").Enabled);
            Assert.False(Field<ToolStripItem>(this.window, "toolStripButtonReadParameters").Enabled);
        }

        [Fact]
        public void ConnectListsTheSimulatedToolsAndShowsTheParametersReadInTabs()
        {
            Start(new[] { "User", null });
            string[] listed = null;
            // This answer returns true for the selection dialog, so the fallback that Connect adds
            // is never reached. The list is recorded before Select picks the entry.
            this.answerDialog = form => form is ExactDeviceSelectDialog
                && Record(out listed, Field<ListBox>(form, "listBoxUsbDevices").Items.Cast<object>().Select(item => item.ToString()).ToArray())
                && Select(form, "MockDevice V2");

            Connect("MockDevice V2");

            // Each item reads "serial: Vector, product". The newer mock comes first, which is why
            // the old-tool test uses Items[1].
            Assert.Equal(new[] { "1234567890: Vector, MockDevice V2", "1234567890: Vector, MockDevice" }, listed);
            Assert.Equal("ANGLE EXACT 12V-12-400", Lib.DeviceDisplayName);
            // The simulated tool runs firmware 1.3, older than this configurator expects, and answers every parameter.
            Assert.Equal("The configurator is newer than the firmware of the tool. Please update the firmware of the tool.", this.boxes[0]);
            Assert.Contains("The parameters were read successfully.", this.boxes);
            Assert.Empty(this.errors);
            // The tab control must be hosted in the main window itself, not in a separate form.
            TabControl tabs = Field<TabbedCalibrationUserControl>(this.window, "calibrationUserControl").tabControlParameters;
            Assert.Same(this.window, tabs.FindForm());
            Assert.Contains("Generic Step 1", tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            Assert.Contains(AllControls(tabs).OfType<TextBox>(), box => box.Text == "ANGLE EXACT 12V-12-400");
            Assert.False(Field<ToolStripItem>(this.window, "toolStripButtonConnect").Enabled);
        }

        [Fact]
        public void ReadParametersShowsTheLoadingWindowAndTheValuesOfTheTool()
        {
            Start(new[] { "User", null });
            Connect("MockDevice V2");
            ((MockDeviceGeneric)Lib.UsedHidDevice).Settings.InventoryNumber = "3602D94699";
            bool loadingShown = false;
            // The loading window closes by itself. Record returns true only so that it is counted
            // once.
            this.answerDialog = form => form is LoadingWindow && Record(out loadingShown, true);

            ReadAll("toolStripButtonReadParameters");

            Assert.True(loadingShown);
            Assert.Equal("3602D94699", ((CalibrationParametersExact12)Lib.Calibration.Parameters).IdentificationData.InventoryNumber.Value);
            // The parameter already holds the value, but its text box may show it later, so the
            // test waits instead of asserting.
            WaitFor(() => AllControls(this.window).OfType<TextBox>().Any(box => box.Text == "3602D94699"), "the value in its tab");
        }

        [Fact]
        public void WriteParametersWarnsFirstAndThenWritesTheValuesIntoTheTool()
        {
            Start(new[] { "User", null });
            Connect("MockDevice V2");
            // Clears the connect's boxes, so Take(2) sees the warnings of the write.
            this.boxes.Clear();
            ((CalibrationParametersExact12)Lib.Calibration.Parameters).IdentificationData.SerialNumber.Value = "1234567899";

            Click("toolStripButtonWriteParameters");
            WaitFor(() => this.boxes.Contains("The parameters were written successfully.") && Lib.Calibration.State == CalibrationState.Idle, "the write");

            // Answer presses Yes on each warning, so the write goes on after both boxes.
            Assert.Equal(new[] { "Shut-off is not set to the clutch signal.", "The gear ratio differs from its predefined value." }, this.boxes.Take(2));
            Assert.Equal("1234567899", ((MockDeviceGeneric)Lib.UsedHidDevice).Settings.SerialNumber);
        }

        [Fact]
        public void DisconnectEndsTheConnection()
        {
            Start(new[] { "User", null });
            Connect("MockDevice V2");

            Click("toolStripButtonDisconnect");

            WaitFor(() => Lib.State == ScrewDriverState.NoConnection, "the disconnect");
            WaitFor(() => Field<ToolStripItem>(this.window, "toolStripButtonConnect").Enabled, "the disconnected toolbar");
            Assert.False(Field<ToolStripItem>(this.window, "toolStripButtonDisconnect").Enabled);
            // Disconnecting releases the sequencer. ReadAll relies on this, because it reads
            // DiagSequencer only after its click.
            Assert.Null(Lib.DiagSequencer);
        }

        [Fact]
        public void ExitWhileConnectedAsksThenDisconnectsAndEnds()
        {
            Start(new[] { "User", null });
            // The library is kept because the window is disposed by the time of the assertions.
            ScrewDriverLib lib = Connect("MockDevice V2");
            this.boxes.Clear();

            // The confirmation box runs its own message loop, in which the timer answers Yes. The
            // assertions that follow expect the disconnect and the disposal to be finished when
            // the click returns.
            Click("toolStripMenuItemExit");

            Assert.Equal(new[] { "A tool is still connected. Do you want to disconnect and exit?" }, this.boxes);
            Assert.Equal(ScrewDriverState.NoConnection, lib.State);
            Assert.True(this.window.IsDisposed);
        }

        [Fact]
        public void NewConfigurationWithoutToolOffersTheFourToolModels()
        {
            Start(new[] { "User", null });
            // The final Assert.Equal compares the offered list with these keys in the order they
            // were added.
            var models = new Dictionary<string, Type>
            {
                { "Exact 12V (firmware 1.1.1/1.1.3)(CFG V5.1)", typeof(CalibrationParametersExact12) },
                { Exact12, typeof(CalibrationParametersExact12) },
                { "Exact ION 18V 6Stufig (CFG V4)", typeof(CalibrationParametersGeneric) },
                { Ion4Steps, typeof(CalibrationParameters) },
            };
            string[] offered = null;

            foreach (KeyValuePair<string, Type> model in models)
            {
                // Each iteration assigns a new lambda that captures that iteration's model, so
                // each dialog picks a different entry. offered keeps the list from the last
                // dialog.
                this.answerDialog = form => form is NewFileSelectDialog
                    && Record(out offered, form.Controls.OfType<ComboBox>().Single().Items.Cast<string>().ToArray())
                    && Choose(form, model.Key);
                New();

                Assert.IsType(model.Value, Lib.Calibration.Parameters);
            }

            Assert.Equal(models.Keys, offered);
            // After the loop, the Ion4Steps model is loaded, which enables the maximum-speed item
            // and shows the tightening tab.
            Assert.True(Field<ToolStripItem>(this.window, "toolStripMenuItemSetFtsMotorSpeedToMax").Enabled);
            Assert.Contains("Tightening Phase", Field<TabbedCalibrationUserControl>(this.window, "calibrationUserControl").tabControlParameters.TabPages.Cast<TabPage>().Select(page => page.Text));
        }

        [Fact]
        public void SavedConfigurationOpensAgainWithTheSameValues()
        {
            Start(new[] { "User", null });
            this.answerDialog = form => form is NewFileSelectDialog && Choose(form, Ion4Steps);
            New();
            FtsMotorSpeed().PhysicalValue = 10250m;

            // The file dialog is recognised by its type name. The same answer serves both Save and
            // Open, with the same path.
            this.answerDialog = form => form.GetType().FullName.Contains("DialogForm") && AnswerFileDialog(form, this.file);
            Click("toolStripButtonSave");
            // The value changes between save and open, so reading 10250 back proves the open
            // restored it from the file.
            FtsMotorSpeed().PhysicalValue = 20500m;
            Click("toolStripButtonOpen");

            Assert.True(File.Exists(this.file));
            Assert.Equal(10250m, FtsMotorSpeed().PhysicalValue);
        }

        [Fact]
        public void SetFtsMotorSpeedToMaxOnTheFourStepModel()
        {
            Start(new[] { "User", null });
            this.answerDialog = form => form is NewFileSelectDialog && Choose(form, Ion4Steps);
            New();
            FtsMotorSpeed().PhysicalValue = 10250m;

            Click("toolStripMenuItemSetFtsMotorSpeedToMax");

            Assert.Equal(FtsMotorSpeed().PhysicalMaximum, FtsMotorSpeed().PhysicalValue);
        }

        [Fact]
        public void OldToolConnectsAndIsRead()
        {
            Start(new[] { "User", null });
            this.answerDialog = form =>
            {
                if (!(form is ExactDeviceSelectDialog))
                {
                    return false;
                }
                // The old tool gets a serial number of its own, to be found after the read.
                ((MockDevice)Field<ListBox>(form, "listBoxUsbDevices").Items[1]).Settings.SerialNumber = "1234567891";
                return Select(form, "MockDevice");
            };

            Connect("MockDevice");

            Assert.Equal("ANGLE EXACT ION 8-1100", Lib.DeviceDisplayName);
            Assert.True(Lib.Calibration.IsSpecificOldInterface);
            Assert.Equal("1234567891", ((CalibrationParameters)Lib.Calibration.Parameters).IdentificationData.SerialNumber.Value);
            Assert.Contains("The parameters were read successfully.", this.boxes);
            Assert.Empty(this.errors);
        }

        [Fact]
        public void SetFtsMotorSpeedToMaxIsWrittenIntoTheConnectedOldTool()
        {
            Start(new[] { "User", null });
            Connect("MockDevice");
            // The mock's settings are kept to check the raw value stored in the tool.
            MockSettings tool = ((MockDevice)Lib.UsedHidDevice).Settings;

            Click("toolStripMenuItemSetFtsMotorSpeedToMax");
            Click("toolStripButtonWriteParameters");
            WaitFor(() => this.boxes.Contains("The parameters were written successfully.") && Lib.Calibration.State == CalibrationState.Idle, "the write");
            // The local value is moved to the minimum, so the assertion can only pass if the
            // reread restores the maximum from the tool.
            FtsMotorSpeed().PhysicalValue = FtsMotorSpeed().PhysicalMinimum;
            ReadAll("toolStripButtonReadParameters");

            // After the maximum is written, the tool holds the raw byte 127.
            Assert.Equal(127, tool.FtsMotorSpeed);
            Assert.Equal(FtsMotorSpeed().PhysicalMaximum, FtsMotorSpeed().PhysicalValue);
            Assert.Empty(this.errors);
        }

        [Fact]
        public void ThreeWrongPasswordsLockTheSignInForTwoHoursAlsoAfterARestart()
        {
            // Each wrong password lowers the attempts left from 2 to 0. Then the lock box appears
            // and the program ends itself, with no User sign-in.
            Start(new[] { "Admin", "wrong1" }, new[] { "Admin", "wrong2" }, new[] { "Admin", "wrong3" });
            WaitFor(() => this.window.IsDisposed, "the end of the program");
            Assert.Equal(new[] { "Invalid password , 2 attempt(s) left", "Invalid password , 1 attempt(s) left", "Invalid password , 0 attempt(s) left", "Please try again after 2 hours!" }, this.boxes);
            this.boxes.Clear();
            // Resets the counter, so the restart is counted on its own.
            this.signInAnswers = 0;

            Start(new[] { "User", null });
            WaitFor(() => this.window.IsDisposed, "the end of the restarted program");

            Assert.Equal(0, this.signInAnswers);
            // The restart reloads the saved lock time and ends after one box that shows the
            // remaining time.
            Assert.StartsWith("Please try after 1 hour 59 minutes", Assert.Single(this.boxes));
        }

        /// <summary>
        /// Starts the program as ConfiguratorApp does after an earlier start saved its settings (they are read
        /// again), shows the main window and waits until its sign-in is over.
        /// </summary>
        private void Start(params string[][] credentials)
        {
            // The credentials are queued before the window shows, so they are there when the first
            // sign-in dialog appears.
            foreach (string[] credential in credentials)
            {
                this.signIns.Enqueue(credential);
            }
            // A new program has no quit message of the one before, and reads the settings it saved.
            Application.DoEvents();
            Settings.Reload();
            this.window = new MainWindow();
            this.windows.Add(this.window);
            this.logTables[this.window] = AllControls(this.window).OfType<LogTableUserControl>().Single();
            this.window.Show();
            // Start ends when the program ends itself, or when every credential has been used, no
            // answer is pending and no sign-in dialog is visible. A leftover credential makes this
            // wait until the timeout.
            WaitFor(() => this.window.IsDisposed || (this.signIns.Count == 0 && this.signingIn.Count == 0 && !OpenForms<AccessLevelSelectDialog>().Any()), "the sign-in");
        }

        private ScrewDriverLib Connect(string product)
        {
            // Wraps the test's own answer instead of replacing it. The original is restored after
            // the read, so later selection dialogs are not answered automatically.
            Func<Form, bool> answer = this.answerDialog;
            this.answerDialog = form => answer(form) || (form is ExactDeviceSelectDialog && Select(form, product));
            ReadAll("toolStripButtonConnect");
            this.answerDialog = answer;
            return Lib;
        }

        /// <summary>
        /// Clicks the item of a job that reads all parameters and waits until the reading is over: its result
        /// reported, the loading window closed and, on the generic tool, the MCU error state asked for last.
        /// </summary>
        private void ReadAll(string item)
        {
            // Captured before the click, so the handlers are attached to this window's library.
            ScrewDriverLib lib = Lib;
            bool readingDone = false, mcuErrorRead = false;
            // Set once a Receive step of a McuErrorMessageRequest is reported. The wait uses it
            // only on the generic interface.
            SequenceProgressEventHandler progress = (sender, e) => mcuErrorRead |= e.Action == SequencerAction.Receive && e.CurrentService.Request is McuErrorMessageRequest;
            lib.Calibration.ReadingDone += (sender, e) => readingDone = true;

            Click(item);
            // The exchanges run on once this thread pumps messages again (the message boxes wait for it).
            lib.DiagSequencer.OnSequenceProgress += progress;
            // Beyond the reading and the idle states, the wait also needs the loading window and
            // every message box to be gone, so the next step does not start inside one of them.
            WaitFor(() => readingDone && lib.State == ScrewDriverState.Connected && lib.Calibration.State == CalibrationState.Idle
                && (mcuErrorRead || !lib.Calibration.IsGenericInterface) && !OpenForms<LoadingWindow>().Any() && !OpenForms<Form>().Any(IsMessageBox), "the reading");
        }

        private void New()
        {
            // New is locked for a moment after each new configuration.
            WaitFor(() => Field<ToolStripItem>(this.window, "toolStripButtonNew").Enabled, "New");
            Click("toolStripButtonNew");
        }

        private Ixdalin.Exact.Calibration.Parameter.Base.BaseParameterByte FtsMotorSpeed()
        {
            return ((CalibrationParameters)Lib.Calibration.Parameters).WorkingScheme.FinalTighteningStep.MotorSpeed;
        }

        private void Click(string item)
        {
            ToolStripItem control = Field<ToolStripItem>(this.window, item);
            // PerformClick does nothing on a disabled item. The assertion turns that silent no-op
            // into a named failure.
            Assert.True(control.Enabled, item + " is disabled");
            control.PerformClick();
        }

        /// <summary>
        /// Runs in the message loop of this thread, also inside modal dialogs. Message boxes of other threads are
        /// answered on their own threads.
        /// </summary>
        private void Answer(object sender, EventArgs e)
        {
            Form[] forms;
            // Enumerating OpenForms throws while a form opens or closes. That tick is then skipped
            // and the next tick tries again.
            try
            {
                forms = Application.OpenForms.Cast<Form>().Except(this.formsBefore).ToArray();
            }
            catch (InvalidOperationException)
            {
                return;
            }
            foreach (Form form in forms.Where(form => form.Visible && !this.answered.Contains(form) && !this.signingIn.Contains(form)))
            {
                if (IsMessageBox(form))
                {
                    this.answered.Add(form);
                    // The text and the buttons come from private fields of the runtime's message
                    // box form.
                    this.boxes.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Unused slots in the buttons array are null. Sorting on "not Yes" puts a Yes
                    // button first, because false orders before true; without one, the first
                    // button in array order is taken, such as OK.
                    Button button = ((Button[])form.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))
                        .Where(candidate => candidate != null).OrderBy(candidate => candidate.DialogResult != DialogResult.Yes).First();
                    // The click is posted, so it runs from the message queue after this tick
                    // handler has returned.
                    form.BeginInvoke(new MethodInvoker(button.PerformClick));
                }
                else if (form is AccessLevelSelectDialog && this.signIns.Count > 0)
                {
                    string[] signIn = this.signIns.Dequeue();
                    // Not added to answered: if the same dialog shows again after a wrong
                    // password, it takes the next credential.
                    this.signingIn.Add(form);
                    this.signInAnswers++;
                    form.BeginInvoke(new MethodInvoker(() =>
                    {
                        Field<TextBox>(form, "textBoxAccessLevel").Text = signIn[0];
                        if (signIn[1] != null)
                        {
                            Field<MaskedTextBox>(form, "maskedTextBoxPassword").Text = signIn[1];
                        }
                        Field<Button>(form, "buttonOK").PerformClick();
                        // Removed only after the click has returned. A message box that the click
                        // shows runs inside it, and the dialog must not be answered again
                        // meanwhile.
                        this.signingIn.Remove(form);
                    }));
                }
                else if (this.answerDialog(form))
                {
                    this.answered.Add(form);
                }
            }
        }

        private static bool Select(Form form, string product)
        {
            ListBox list = Field<ListBox>(form, "listBoxUsbDevices");
            // The item is matched on the suffix ", product". "…, MockDevice V2" does not end with
            // ", MockDevice", so Select(form, "MockDevice") picks only the older tool.
            list.SelectedItem = list.Items.Cast<object>().First(item => item.ToString().EndsWith(", " + product));
            form.BeginInvoke(new MethodInvoker(Field<Button>(form, "buttonOK").PerformClick));
            return true;
        }

        private static bool Choose(Form form, string tool)
        {
            form.Controls.OfType<ComboBox>().Single().SelectedItem = tool;
            form.BeginInvoke(new MethodInvoker(((Button)form.AcceptButton).PerformClick));
            return true;
        }

        /// <summary>
        /// Types the path into the file name box of the (Mono) file dialog and presses Save/Open.
        /// </summary>
        private static bool AnswerFileDialog(Form form, string path)
        {
            // Only combo boxes whose exact type is ComboBox count, and of those the last one is
            // taken as the file name box.
            form.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = path;
            form.BeginInvoke(new MethodInvoker(((Button)form.AcceptButton).PerformClick));
            return true;
        }

        private static bool ChangePassword(Form form, string password)
        {
            Field<CheckBox>(form, "checkBoxNewPasswordToBeLocked").Checked = true;
            Field<MaskedTextBox>(form, "maskedTextBoxOldPassword").Text = "23051989";
            Field<MaskedTextBox>(form, "maskedTextBoxNewPassword").Text = password;
            Field<MaskedTextBox>(form, "maskedTextBoxReenterPassword").Text = password;
            form.BeginInvoke(new MethodInvoker(Field<Button>(form, "buttonOk").PerformClick));
            return true;
        }

        /// <summary>
        /// Stores a value from inside an &amp;&amp; chain of an answer lambda. It always returns
        /// true, so the chain goes on.
        /// </summary>
        private static bool Record<T>(out T target, T value)
        {
            target = value;
            return true;
        }

        private static bool IsMessageBox(Form form)
        {
            // Matched by type name only, since the message box form's type is not referenced here.
            return form.GetType().Name == "MessageBoxForm";
        }

        private IEnumerable<T> OpenForms<T>() where T : Form
        {
            return Application.OpenForms.Cast<Form>().Except(this.formsBefore).OfType<T>().Where(form => form.Visible);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first: each child comes before its own children, through every level.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(AllControls(child)));
        }

        private static T Field<T>(object owner, string name)
        {
            // Only private instance fields declared on the runtime type itself are found. If the
            // name is not found, GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The files in which Mono keeps the Configurator's user settings, one per program (this test process has
        /// one of its own).
        /// </summary>
        private static IEnumerable<string> SettingsFiles()
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Looks exactly two folder levels below local application data for user.config files
            // that mention the configurator's settings type.
            return Directory.GetDirectories(root).SelectMany(Directory.GetDirectories).Select(folder => Path.Combine(folder, "user.config"))
                .Where(path => File.Exists(path) && File.ReadAllText(path).Contains("Ixdalin.Exact.Configurator.Properties.Settings"));
        }

        private static void ResetSignInSettings()
        {
            Settings["Retries"] = 0;
            Settings["LockTime"] = DateTime.MinValue;
            Settings["AdminPassword"] = string.Empty;
            // Saves, so that a program started later reads these values with Reload.
            Settings.Save();
        }

        /// <summary>
        /// Keeps the messages of this thread flowing (the window, the answering timer) until the condition holds.
        /// </summary>
        private static void WaitFor(Func<bool> condition, string what)
        {
            // The deadline is 30 seconds. A condition that already holds returns at once, without
            // pumping.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting for " + what);
                // Each pass pumps this thread once, which lets the timer and the window run, and
                // then sleeps 20 ms.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
