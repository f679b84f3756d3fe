/*
 * Serves as the main window that gates start-up behind an access-level sign-in and then drives one
 * ScrewDriverLib instance for every device operation. After sign-in succeeds, USB HID arrival
 * notifications, routed from WndProc through DeviceManager, trigger ConnectToDevice.
 * Connection-state events then place the tabbed calibration control in the upper split panel and
 * enable toolbar and menu entries by connection state, interface kind and access level. Library
 * events raised off the UI thread are marshalled back with Invoke before controls are touched.
 * Before each parameter write, PerformWriteAllParameters scans the parameter set and shows
 * warnings, but it always writes afterwards. Two System.Timers timers drive periodic data logging
 * and OK/NOK polling, and the window also validates CSV logs by SHA-256 hashes and stores password
 * hashes in the application settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.ParameterGeneric.ModeLock;
using Ixdalin.Exact.Calibration.Parameter.ModeLock;
using Ixdalin.Exact.Calibration.UserInterface;
using Ixdalin.Exact.Configurator.Localization;
using Ixdalin.Exact.Configurator.Properties;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.UserInterface;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.Tools.MessageBox;
using Ixdalin.Logging;
using Ixdalin.Logging.UserInterface;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using UIHelper = Ixdalin.Exact.Tools.UIHelper;
using System.Timers;


namespace Ixdalin.Exact.Configurator.UserInterface
{
    public sealed partial class MainWindow : Form
    {
        /// <summary>
        /// Upper bound, in seconds, on how long PrepareApplicationForShutdown pumps messages while
        /// it waits for the device to report NoConnection after a disconnect.
        /// </summary>
        private const int DisconnectTimeout = 6;
        /// <summary>
        /// Guards only displayingConnectDialog, so the check-and-set in ConnectToDevice is atomic
        /// when a device arrival and a button click both try to connect.
        /// </summary>
        private readonly object displayingConnectDialogLock = new object();
        /// <summary>
        /// The single library instance behind every device, file and firmware action in this
        /// window. It is readonly and created with the form, so the null checks against it in this
        /// class are always false.
        /// </summary>
        private readonly ScrewDriverLib screwDriverLib = new ScrewDriverLib();
        /// <summary>
        /// Created once and reused. ShowScrewDriverUserInterface adds it to Panel1 the first time,
        /// in place of the start-up picture, and later calls only reload its settings.
        /// </summary>
        private readonly TabbedCalibrationUserControl calibrationUserControl = new TabbedCalibrationUserControl();
        private readonly Calibration.Parameter.Base.UserControls.BaseParameterUserControl baseparameterUsercontrol = new Calibration.Parameter.Base.UserControls.BaseParameterUserControl();
        
        /// <summary>
        /// True while a ConnectToDevice call is running. It is read and written only under
        /// displayingConnectDialogLock.
        /// </summary>
        private bool displayingConnectDialog;
        /// <summary>
        /// True from StartButtonLockTimer until its timer ticks. While it is set, both
        /// StartButtonLockTimer and ShowScrewDriverUserInterface return without doing anything.
        /// </summary>
        private bool _IsLocked;
        public static string DisplayDeviceName=string.Empty;
        /// <summary>
        /// Both timers raise Elapsed on thread-pool threads, not the UI thread. loggingtimer drives
        /// the periodic parameter reads, and okNoktimer repeats the OK/NOK request every two
        /// seconds while the log is running.
        /// </summary>
        private System.Timers.Timer loggingtimer, okNoktimer;
        /// <summary>
        /// The frequency label taken from Parameters.frequency when logging starts. FrequentReading
        /// reads it again on every tick to choose the next interval.
        /// </summary>
        String interval;
        private Parameters paramWindow;
        /// <summary>
        /// Kept as a field so that the handlers ChangeDefaultPassword and AUserControl2_CustomEvent
        /// can hide or close the dialog while it is still modal.
        /// </summary>
        private AccessLevelSelectDialog accessLevelSelectDialog;
        /// <summary>
        /// Set by ChangeDefaultPassword while the sign-in dialog is open and cleared by
        /// ShowAccessLevelDialog right before it asks again.
        /// </summary>
        private bool defaultPasswordChanged;
        /// <summary>
        /// The parameter names chosen in the logging dialog. Until logging is first started the
        /// list is empty, and FrequentReading then skips the read.
        /// </summary>
        private List<string> parametersSend=new List<string>();
        /// <summary>
        /// Builds the controls and subscribes to the calibration events. The connection-state
        /// handler is not attached here but in MainWindowShown, and only after sign-in succeeds, so
        /// no device can drive the interface before the user is signed in.
        /// </summary>
        public MainWindow()
        {
            // Must run first, because every later line in the constructor uses the controls it
            // creates.
            InitializeComponent();
            InitUserInterface();
            ExtendedMessageBox.MessageBoxOwner = this;
            
            Text = ConfiguratorApp.AppName;
            // Appends the name to the localized menu text that ApplyResources set in
            // InitializeComponent.
            aboutExactConfiguratorToolStripMenuItem.Text += " " + ConfiguratorApp.AppName;
            // The switch-user button is both hidden and disabled at start, so
            // ToolStripButtonSwitchUserClick is never reached through it.
            toolStripButtonSwitchUser.Enabled = toolStripButtonSwitchUser.Visible = false;
            // These subscriptions connect the calibration library to this window: data updates
            // reload the tabs, and the end of a read or write refreshes them. An OK/NOK trigger
            // starts polling, and an OK/NOK value change updates the combo box.
            screwDriverLib.Calibration.CalibrationDataUpdated += CalibrationCalibrationDataUpdated;
            screwDriverLib.Calibration.ReadingDone += refreshUIAfterReading;
            screwDriverLib.Calibration.WritingCompleted += EnableUIControl;
            screwDriverLib.Calibration.TriggerCheckOkNok += StartSendingCheckOkNOK;
            screwDriverLib.OKNOKParameterValueChanged += OKNOKDataDisplay;
            // Replaces the image that the resources assigned to the start-up picture, which stays
            // in Panel1 until a configuration is shown.
            pictureBox1.Image = CorporateIdentity.Ixdalin.ImagesAndIcons.Ixdalin_InventedForLife;
             
        }

        /// <summary>
        /// Demands full trust because the override hands the native window handle to DeviceManager.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call comes first so that Handle is valid. DeviceManager needs the handle to
            // receive device-change messages for this window.
            base.OnHandleCreated(e);
            DeviceManager.RegisterHandle(Handle);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // Every window message reaches DeviceManager before normal processing, which is how
            // device arrivals get to DeviceManagerOnDeviceArrived.
            DeviceManager.Instance.WndProc(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when shutdown or restart may go ahead. The settings are saved before
        /// anything else, so they persist even if the user cancels. When no device is connected it
        /// returns true at once. When one is connected, the user must confirm and the disconnect
        /// request must succeed.
        /// </summary>
        private bool PrepareApplicationForShutdown()
        {
            Properties.Settings.Default.Save();
            if ((screwDriverLib != null) && (screwDriverLib.State == ScrewDriverState.Connected))
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(MessageBoxStrings.Text_StillConnectedWantToExit,
                                                                           MessageBoxStrings.Title_Question,
                                                                           MessageBoxButtons.YesNo,
                                                                           MessageBoxIcon.Question,
                                                                           MessageBoxDefaultButton.Button1, 0);

                // Any answer other than Yes, including closing the box, cancels the shutdown and
                // leaves the connection open.
                if (result != DialogResult.Yes)
                {
                    return false;
                }

                // A failed disconnect request returns false, so the program stays open with the
                // device still connected.
                if (screwDriverLib.Disconnect())
                {
                    DateTime timestamp = DateTime.Now;
                    // Seconds is the 0–59 component of the span, which for a wait this short
                    // equals the whole seconds elapsed. The loop stops once six seconds have
                    // passed, and the method returns true even if the state never reached
                    // NoConnection.
                    while ((screwDriverLib.State != ScrewDriverState.NoConnection)
                           && ((DateTime.Now - timestamp).Seconds < DisconnectTimeout))
                    {
                        // Keeps the window responsive while waiting, and lets queued messages run,
                        // including the connection-state handler that was marshalled here with
                        // Invoke.
                        System.Windows.Forms.Application.DoEvents();
                    }

                    return true;
                }

                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns false on every path. When shutdown preparation succeeds, the program ends
        /// through Application.Exit inside this method, not through the caller acting on the
        /// result.
        /// </summary>
        private bool ExitApplication()
        {
           
                // Logging is shut down only after the disconnect wait, so the messages written
                // during the disconnect are still recorded.
                if (PrepareApplicationForShutdown())
                {
                    LogManager.Instance.ShutDown();
                    screwDriverLib.CloseDFUExample();
                    System.Windows.Forms.Application.Exit();
                }

                return false;
           
            
        }

        /// <summary>
        /// Used by the language handlers. Because PrepareApplicationForShutdown saves the settings
        /// first, a language that was just chosen is stored even when the user declines to
        /// disconnect. It then takes effect at the next start instead of now.
        /// </summary>
        private void RestartApplication()
        {
           
                if (PrepareApplicationForShutdown())
                {
                    LogManager.Instance.ShutDown();
                    System.Windows.Forms.Application.Restart();
                }
            
            
        }

        /// <summary>
        /// The log table fills Panel2 for the life of the window. Panel1 keeps the start-up picture
        /// until ShowScrewDriverUserInterface swaps in the calibration control.
        /// </summary>
        private void InitUserInterface()
        {
            LogTableUserControl logTableUserControl = new LogTableUserControl(LogManager.Instance);
            logTableUserControl.Dock = DockStyle.Fill;
            splitContainerMainWindow.Panel2.Controls.Add(logTableUserControl);
            // A static event. The handler keeps the change-password menu item in step with
            // whatever access level the sign-in dialog sets.
            ParameterAccessLevelHandler.AccessLevelChanged += ParameterAccessLevelHandler_AccessLevelChanged;
        }

        private void ParameterAccessLevelHandler_AccessLevelChanged(object sender, EventArgs e)
        {
            // Only the User level may change its own password through this item. Every other level
            // sees it disabled.
            toolStripMenuItemChangePassword.Enabled = ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.User;
        }

        /// <summary>
        /// Connects through the library, but only one call at a time runs the connect logic: a
        /// concurrent call finds the flag set and returns without doing anything. When the library
        /// finds a device in firmware-update (DFU) mode, it asks for an update file instead of
        /// connecting.
        /// </summary>
        private void ConnectToDevice()
        {
            // Clears the library's initial-reading marker before every connect attempt, just as
            // the New handlers do before creating an empty configuration.
            CalibrationLib.initailReadingDonevariable = false;
            bool canDisplayConnectDialog;
            lock (displayingConnectDialogLock)
            {
                // The test and the set happen inside one lock, so two callers cannot both see the
                // flag as clear.
                canDisplayConnectDialog = !displayingConnectDialog;
                if (canDisplayConnectDialog)
                {
                    displayingConnectDialog = true;
                }
            }

            if (canDisplayConnectDialog)
            {

                // A device found in update mode is not connected. The user only gets a prompt, and
                // Admin users also get the combined update button.
                if (screwDriverLib.FindDFUDevice())
                {
                    System.Windows.Forms.MessageBox.Show("Please Select the File for Updating Firmware");
                    
                    if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                    {
                        toolStripButtonMcuIfuTogether.Visible = true;
                    }
                    
                }
                else
                {
                    screwDriverLib.Connect();
                }
                    
                // The flag is released once the branch has finished, so the next arrival or click
                // may connect again.
                lock (displayingConnectDialogLock)
                {
                    displayingConnectDialog = false;
                }
            }
        }

       
        /// <summary>
        /// May be raised on a library thread. Invoke re-enters this handler on the UI thread and
        /// waits for it to finish, so the controls are only touched there.
        /// </summary>
        private void ScrewDriverLibConnectionStateChanged(object sender, ScrewDriverStateChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<ScrewDriverStateChangedEventArgs>(ScrewDriverLibConnectionStateChanged), new object[] { sender, e });
                return;
            }

            // Only Connected shows the calibration interface. Every other state disables the
            // device actions and resets the library's interface detection name for the next
            // connection.
            if (e.NewState == ScrewDriverState.Connected)
            {
                ShowScrewDriverUserInterface();
                ChangeGuiDependingOnConnectState(true);
            }
            else
            {
                ChangeGuiDependingOnConnectState(false);
                screwDriverLib.ResetInterFaceDetectionName();
            }

        }

        /// <summary>
        /// Does nothing while _IsLocked is set, so a second call within the short lock window is
        /// dropped, including its settings load. The connect path and UpdateIONFirmware pass the
        /// default true. The file-load and New paths pass false, so they only make the control
        /// visible.
        /// </summary>
        private void ShowScrewDriverUserInterface(bool loadSettings = true)
        {
            if (!_IsLocked)
            {
                StartButtonLockTimer();
               

                // The control is added only once. Clearing Panel1 the first time removes the
                // start-up picture.
                if (!splitContainerMainWindow.Panel1.Controls.Contains(calibrationUserControl))
                {

                    calibrationUserControl.Dock = DockStyle.Fill;
                    splitContainerMainWindow.Panel1.Controls.Clear();
                    splitContainerMainWindow.Panel1.Controls.Add(calibrationUserControl);

                }
                if (loadSettings)
                {
                    // Both values are static library fields. The settings are loaded into the tabs
                    // only when neither of them equals 1.
                    if ((ScrewDriverLib.UpdateTime != 1)&&(ScrewDriverLib.MCUUpdateFinished!=1))
                    {
                        calibrationUserControl.LoadSettings(screwDriverLib.Calibration.Parameters);
                    }
                }
            }
         }

        /// <summary>
        /// Writes two start-up lines to the log table: the program name and version, then the log
        /// path.
        /// </summary>
        private void MainWindowLoad(object sender, EventArgs e)
        {
            LogManager.Instance.Output(string.Format(CultureInfo.CurrentCulture, Ixdalin.Exact.Configurator.Properties.Resources.StartupMessage_01, ConfiguratorApp.AppName, ConfiguratorApp.AppVersion));
            LogManager.Instance.Output(string.Format(CultureInfo.CurrentCulture, Ixdalin.Exact.Configurator.Properties.Resources.StartupMessage_02, ConfiguratorApp.LogPath));
        }

        /// <summary>
        /// Opened with Ctrl+Alt+T. It moves this window to x = 25 and places a 600-pixel-wide trace
        /// window directly to its right with the same top and height. Each key press opens a
        /// further trace window.
        /// </summary>
        private void InitializeTracing()
        {
            TraceForm traceForm = new TraceForm();
            traceForm.StartPosition = FormStartPosition.Manual;
            traceForm.Show(this);
            Location = new Point(25, Location.Y);
            traceForm.Location = new Point(Location.X + Width, Location.Y);
            traceForm.Size = new Size(600, Height);
        }

        private void ToolStripMenuItemConnectClick(object sender, EventArgs e)
        {
            ConnectToDevice();
        }

        private void ToolStripButtonConnectClick(object sender, EventArgs e)
        {
            ConnectToDevice();
        }

        private void ToolStripMenuItemExitClick(object sender, EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>
        /// Device handling starts only after a successful sign-in. On failure,
        /// ShowAccessLevelDialog has already called ExitApplication, and no device handlers are
        /// attached.
        /// </summary>
        private void MainWindowShown(object sender, EventArgs e)
        {
            if (ShowAccessLevelDialog())
            {
                // Both handlers are attached before the HID search, so any arrival the search
                // reports reaches DeviceManagerOnDeviceArrived and then the connection-state
                // handler.
                DeviceManager.Instance.OnDeviceArrived += DeviceManagerOnDeviceArrived;

                screwDriverLib.ConnectionStateChanged += ScrewDriverLibConnectionStateChanged;

                // The device filter is initialized before the search so that the search can apply
                // it.
                ExactDevice.InitFilter();
                DeviceManager.Instance.SearchForHidDevices();
            }
        }

        /// <summary>
        /// Returns true when the user signs in. A stored lock time blocks sign-in for two hours;
        /// the block ends when the Hours component reaches 2 or Days reaches 1. For example, with a
        /// lock set 1 h 30 min ago, Hours is 1 and Days is 0, so the else branch reports 0 hour 30
        /// minutes and exits. With a lock set 3 h ago, Hours is 3, so the counters are reset.
        /// </summary>
        private bool ShowAccessLevelDialog()
        {
            string alreadythepassword = Settings.Default.UserPassword;
            string deeppass = Settings.Default.DeveloperPassword;
            string adminpass=Settings.Default.AdminPassword;
            string servicepass=Settings.Default.ServicePassword;
            int retries = Settings.Default.Retries;
            DateTime Locktime = Settings.Default.LockTime;
            Console.WriteLine("Inside MainWindow: " + Settings.Default.LockTime.ToString() + "Hours diff: " + (DateTime.Now - Settings.Default.LockTime).Hours.ToString());
            TimeSpan ts = DateTime.Now.Subtract(Settings.Default.LockTime);
            
           
            
            // An unset lock time is MinValue, which makes the span many days long. The inner test
            // is then also true, so it rewrites the same reset values.
            if (Settings.Default.LockTime == DateTime.MinValue || ts.Hours >= 2 || ts.Days >= 1)
            {
                if(ts.Hours >= 2||ts.Days>=1)
                {
                    Settings.Default.Retries = 0;
                    Settings.Default.LockTime = DateTime.MinValue;
                    Settings.Default.Save();
                    retries = Settings.Default.Retries;
                    Locktime = Settings.Default.LockTime;
                }

                // The dialog receives the stored password values and the current retry count and
                // lock time. It reports changes back through the three events attached below.
                accessLevelSelectDialog = new AccessLevelSelectDialog();
                accessLevelSelectDialog.StartPosition = FormStartPosition.CenterParent;
                accessLevelSelectDialog.CustomUserPassword = alreadythepassword;
                accessLevelSelectDialog.CustomDevelopmentPassword = deeppass;
                accessLevelSelectDialog.CustomAdminPassword = adminpass;
                accessLevelSelectDialog.CustomServicePassword = servicepass;
                accessLevelSelectDialog.CustomRetries = retries;
                accessLevelSelectDialog.CustomLockTime = Locktime;
                accessLevelSelectDialog.ChangeRetriesValue += new MyCustomEvent(AUserControl1_CustomEvent);
                accessLevelSelectDialog.ChangeToolLockTime += new MyCustomEventTimer(AUserControl2_CustomEvent);
                accessLevelSelectDialog.ChangeDefaultPasswordInitially += this.ChangeDefaultPassword;
                // Anything but OK exits the program. This also covers a dialog that
                // AUserControl2_CustomEvent closes after setting the lock time.
                if (accessLevelSelectDialog.ShowDialog(this) != DialogResult.OK)
                {
                    ExitApplication();
                    return false;
                }
                // The flag is cleared before the recursive call, so the new dialog starts fresh
                // and its own result decides the return value.
                if (defaultPasswordChanged)
                {
                    defaultPasswordChanged = false;
                    return ShowAccessLevelDialog();
                }
                // A successful sign-in clears both the retry counter and any lock time.
                Settings.Default.Retries = 0;
                Settings.Default.LockTime = DateTime.MinValue;
                Settings.Default.Save();
            }
            else
            {
                DateTime aDate = Settings.Default.LockTime.AddHours(2);
                TimeSpan difference = aDate.Subtract(DateTime.Now);
                
                Console.WriteLine("Value of Span is :" + difference.ToString());
                // difference is LockTime plus two hours minus now. Only its Hours and Minutes
                // parts are shown, so a remaining 45 seconds reads as 0 hour 0 minutes.
                System.Windows.Forms.MessageBox.Show("Please try after " + difference.Hours.ToString() + " hour " + difference.Minutes.ToString()+ " minutes  !");
                ExitApplication();
                return false;
            }
            return true;
            
            
        }
        /// <summary>
        /// Runs when the sign-in dialog asks for a default password to be replaced. The old dialog
        /// is hidden first (disposing it inside its own modal loop ends the next dialog at once on
        /// Mono). Once it has closed, ShowAccessLevelDialog asks again, so the user signs in with
        /// the new password in a fresh dialog whose Cancel ends the program like the first one's.
        /// </summary>
        private void ChangeDefaultPassword(ParameterAccessLevel UserAccessSelected)
        {
            accessLevelSelectDialog.Hide();
            ShowDefaultPasswordChangeDialog(UserAccessSelected);
            defaultPasswordChanged = true;
        }

        /// <summary>
        /// Stores each new failed-attempt count the dialog reports at once, so the count survives a
        /// restart between attempts.
        /// </summary>
        private void AUserControl1_CustomEvent(int value)
        {
            Settings.Default.Retries = value;
            Settings.Default.Save();
        }

        /// <summary>
        /// The stored lock time is what the next ShowAccessLevelDialog measures the two-hour block
        /// against.
        /// </summary>
        private void AUserControl2_CustomEvent(DateTime value)
        {
            Settings.Default.LockTime = value;
            Settings.Default.Save();
            System.Windows.Forms.MessageBox.Show("Please try again after 2 hours!");
            // The closed dialog makes ShowAccessLevelDialog exit the application. Application.Exit
            // inside the dialog's modal loop would leave Mono's main loop running without a window.
            accessLevelSelectDialog.Close();
        }

        /// <summary>
        /// Saving goes through the library alone and does not depend on connection state or access
        /// level.
        /// </summary>
        private void ToolStripButtonSaveClick(object sender, EventArgs e)
        {
            screwDriverLib.SaveSettings();
        }

        private void ToolStripButtonOpenClick(object sender, EventArgs e)
        {
            LoadConfiguration();
        }

        /// <summary>
        /// Does nothing when the library reports that no file was loaded. Otherwise it shows the
        /// calibration control without reloading settings and sets the enabled states from the
        /// current connection state.
        /// </summary>
        private void LoadConfiguration()
        {
            if (screwDriverLib.LoadSettings())
            {
                ShowScrewDriverUserInterface(false);

                if (screwDriverLib.State == ScrewDriverState.Connected)
                {
                    ChangeGuiDependingOnConnectState(true);
                }
                else
                {
                    ChangeGuiDependingOnConnectState(false);
                }
            }
        }

        private void OpenToolStripMenuItemClick(object sender, EventArgs e)
        {
            LoadConfiguration();
        }

        private void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            screwDriverLib.SaveSettings();
        }

        /// <summary>
        /// Each language handler stores a culture name and restarts. The new culture takes effect
        /// only when the window is built again at the next start.
        /// </summary>
        private void ToolStripMenuItemSwitchLanguageGermanClick(object sender, EventArgs e)
        {
            Settings.Default.SelectedLanguage = "de-DE";
            RestartApplication();
        }
        private void ToolStripMenuItemSwitchLanguageChineseClick_Click(object sender, EventArgs e)
        {
            Settings.Default.SelectedLanguage = "zh-CHS";
            RestartApplication();
        }

        private void ToolStripMenuItemSwitchLanguageEnglishClick(object sender, EventArgs e)
        {
            Settings.Default.SelectedLanguage = "en-US";
            RestartApplication();
        }
        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.SelectedLanguage = "es-ES";
            RestartApplication();
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.SelectedLanguage = "fr-FR";
            RestartApplication();
        }
        /// <summary>
        /// The update dictionary is prepared from the current parameters before the disconnect,
        /// while they are still available. The data logger is stopped afterwards.
        /// </summary>
        private void ToolStripButtonDisconnectClick(object sender, EventArgs e)
        {
            screwDriverLib.Calibration.PrepareUpdateDictionaryBeforeDisconnect(screwDriverLib.Calibration.Parameters);
            screwDriverLib.Disconnect();
            DisableLogger();
        }

        /// <summary>
        /// Sets which actions are enabled from the connection state, then shows or hides the
        /// firmware-update and test entries by interface kind and access level. It is called from
        /// handlers on other threads as well, so it re-enters itself on the UI thread.
        /// </summary>
        private void ChangeGuiDependingOnConnectState(bool deviceConnected)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(ChangeGuiDependingOnConnectState), new object[] { deviceConnected });
                return;
            }

            bool screwDriverLibAvailable = screwDriverLib != null;
            // Connect is offered only while disconnected. Read, write, restore, tool lock and
            // logging are offered only while connected.
            toolStripMenuItemConnect.Enabled = toolStripButtonConnect.Enabled = !deviceConnected;

            toolStripMenuItemReadParameters.Enabled = toolStripButtonReadParameters.Enabled = deviceConnected;
            toolStripMenuItemWriteParameters.Enabled = toolStripButtonWriteParameters.Enabled = deviceConnected;
            toolStripMenuItemRestoreParameters.Enabled = toolStripButtonRestoreParameters.Enabled = deviceConnected;

            lockToolToolStripMenuItem.Enabled = deviceConnected;
            unlockToolToolStripMenuItem.Enabled = deviceConnected;
            startLoggingDataToolStripMenuItem.Enabled = deviceConnected;
            stopLoggingDataToolStripMenuItem.Enabled = deviceConnected;

            // These depend only on the library being present, so saving and editing stay possible
            // without a device, for example after loading a file.
            toolStripMenuItemSave.Enabled = toolStripButtonSave.Enabled = screwDriverLibAvailable;
            toolStripMenuItemDisconnect.Enabled = toolStripButtonDisconnect.Enabled = deviceConnected;
            splitContainerMainWindow.Panel1.Enabled = screwDriverLibAvailable;
            // The motor-speed shortcut applies only to the CalibrationParameters type. The other
            // parameter types leave it disabled.
            toolStripMenuItemSetFtsMotorSpeedToMax.Enabled = screwDriverLibAvailable && screwDriverLib.Calibration.Parameters is CalibrationParameters;
            
            // The device-type value read here is used only in the console line at the end of the
            // method.
            ParamDeviceType paramdeviceloader = new ParamDeviceType();
            string UpdatedValue = paramdeviceloader.Value;
            // For the generic interface, only the Admin level changes what is visible here. It
            // hides the older update entries and the test menus and shows the combined MCU and
            // interface update button.
            if (screwDriverLib.Calibration.IsGenericInterface == true)
            {
                // Tab colour changes from the control rebuild the library's update dictionary
                // through CalibrationUpdateDictionary.
                calibrationUserControl.ChangeColourTab += CalibrationUpdateDictionary;
                if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                {
                    updateOldFirmwareToolStripMenuItem.Visible = false;
                    toolStripButtonOldFirmwareUpdate.Visible = false;
                    toolStripSeparator5.Visible = true;
                    toolStripSeparator6.Visible = true;
                    toolStripButtonUpdateFirmware.Visible = false;
                    startEMCTestingToolStripMenuItem.Visible = false;
                    eolValidationToolStripMenuItem.Visible = false;
                    enduranceToolStripMenuItem.Visible = false;
                    toolStripButtonMcuIfuTogether.Visible = true;
                    toolStripMenuItemUpdateFirmware.Visible = false;
                    toolStripButtonFirmwareUpdateMcu.Visible = false;
                    updateMCUFirmwareToolStripMenuItem.Visible = false;
                    // Mono's ToolStrip does not lay out its items again after their Visible changed.
                    toolStripMainWindow.PerformLayout();
                    
                }
            }
            else if (screwDriverLib.Calibration.IsSpecificInterface == true||screwDriverLib.Calibration.IsSpecificOldInterface==true)
            {
                calibrationUserControl.ChangeColourTab += CalibrationUpdateDictionary;
                // For the specific interfaces, Admin and higher levels lose the new-style updates
                // and test menus and get the old-firmware update entries instead. Lower levels
                // keep whatever visibility they already have.
                if (ParameterAccessLevelHandler.AccessLevel >= ParameterAccessLevel.Admin)
                {
                    toolStripButtonUpdateFirmware.Visible = false;
                    toolStripMenuItemUpdateFirmware.Visible = false;
                    toolStripButtonFirmwareUpdateMcu.Visible = false;
                    updateMCUFirmwareToolStripMenuItem.Visible = false;
                    startEMCTestingToolStripMenuItem.Visible = false;
                    eolValidationToolStripMenuItem.Visible = false;
                    enduranceToolStripMenuItem.Visible = false;
                    toolStripButtonMcuIfuTogether.Visible = false;
                    updateOldFirmwareToolStripMenuItem.Visible = true;
                    toolStripButtonOldFirmwareUpdate.Visible = true;
                    
                }
                else if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                {
                    toolStripButtonMcuIfuTogether.Visible = false;

                }
               
             }
            Console.WriteLine("Inside MainWindows ::::Now display the icons"+ UpdatedValue );
        }

        /// <summary>
        /// Same sequence as the toolbar disconnect: prepare the update dictionary, disconnect, then
        /// stop logging.
        /// </summary>
        private void ToolStripMenuItemDisconnectClick(object sender, EventArgs e)
        {
            screwDriverLib.Calibration.PrepareUpdateDictionaryBeforeDisconnect(screwDriverLib.Calibration.Parameters);
            screwDriverLib.Disconnect();
            DisableLogger();
        }

        /// <summary>
        /// Only closes started by the user go through the shutdown prompt. Closes from
        /// Application.Exit carry another reason, pass straight through, and so are not asked
        /// twice.
        /// </summary>
        private void MainWindowFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // ExitApplication returns false on every path, so the user's own close is
                // cancelled here. When shutdown is confirmed, the program ends through the
                // Application.Exit called inside it.
                if (!ExitApplication())
                { 
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only the toolbar path calls loadingstartmethod before the read; the menu path reads
        /// directly. The tabs are repainted right after the call and refreshed again when the
        /// library raises ReadingDone.
        /// </summary>
        private void ToolStripButtonReadParametersClick(object sender, EventArgs e)
        {
            screwDriverLib.loadingstartmethod();
            screwDriverLib.ReadAllParameters(false);
            calibrationUserControl.tabControlParameters.Refresh();
        }

        private void ToolStripMenuItemReadParametersClick(object sender, EventArgs e)
        {
            screwDriverLib.ReadAllParameters(false);
            calibrationUserControl.tabControlParameters.Refresh();
        }

        /// <summary>
        /// The menu path writes without disabling the calibration control first, unlike the toolbar
        /// path.
        /// </summary>
        private void ToolStripMenuItemWriteParametersClick(object sender, EventArgs e)
        {
            calibrationUserControl.tabControlParameters.Refresh();
            PerformWriteAllParameters();
        }

        private void ToolStripMenuItemRestoreParametersClick(object sender, EventArgs e)
        {
            screwDriverLib.RestoreParametersXML();
        }

        /// <summary>
        /// Connects automatically only when the library is idle and at least one matching device is
        /// present. A null device list counts as none.
        /// </summary>
        private void DeviceManagerOnDeviceArrived(object sender, EventArgs e)
        {
           Collection<IHidDevice> availableDevices = ExactDevice.GetAvailableDevices();

            if ((screwDriverLib.State == ScrewDriverState.NoConnection)
                && (availableDevices != null) && (availableDevices.Count > 0))
            {
                ConnectToDevice();
            }
        }

        /// <summary>
        /// For the generic interface, the control is disabled during the write. EnableUIControl
        /// enables it again when the library raises WritingCompleted.
        /// </summary>
        private void ToolStripButtonWriteParametersClick(object sender, EventArgs e)
        {
            if (screwDriverLib.Calibration.IsGenericInterface == true)
            {
                calibrationUserControl.DisableUI();
            }
            PerformWriteAllParameters();
            calibrationUserControl.tabControlParameters.Refresh();
            
        }
        /// <summary>
        /// Checks the current parameter set for conditions worth a warning and shows each warning
        /// that applies, in a fixed order, before writing all parameters. The warnings never stop
        /// the write. A parameter set of any type other than the three checked goes straight to the
        /// write with no checks.
        /// </summary>
        private void PerformWriteAllParameters()
        {
            bool isFastBoltingSpeedOk = false;
            bool isWarnForLooseningSpeed = false;
            bool isModeLockMustBeOff = false;
            bool isGearRatioChanged = false;
            bool checkIfpowerboostisOn = false;
            // For this type, speed is flagged by the first step in the chain that matches. The
            // final tightening step is compared without checking its activation.
            if (screwDriverLib.Calibration.Parameters is CalibrationParameters)
            {
                CalibrationParameters calibrationParameters = screwDriverLib.Calibration.Parameters as CalibrationParameters;
                Calibration.Parameter.ParamGroupWorkingScheme workingScheme = calibrationParameters.WorkingScheme;
                CalibrationParameters calibrationParametersidentification = screwDriverLib.Calibration.Parameters as CalibrationParameters;
                Calibration.Parameter.ParamGroupIdentificationData identificationData = calibrationParametersidentification.IdentificationData;

                // The speed test throughout this method is strictly below half the maximum. With a
                // maximum of 1000, a speed of 499 is flagged and 500 is not.
                if (workingScheme.FastBoltingStep.Activation.Value == 1 && workingScheme.FastBoltingStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.FastBoltingStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.FinalTighteningStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.FinalTighteningStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.InitialMountingStep.Activation.Value == 1 && workingScheme.InitialMountingStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.InitialMountingStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.UnboltingStep.Activation.Value == 1 && workingScheme.UnboltingStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.UnboltingStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }

                // The two comparisons together flag any gear ratio that differs from its
                // predefined value in either direction.
                if (identificationData.GearRatio.PhysicalValue > identificationData.GearRatio.PreDefinedValue ||
                identificationData.GearRatio.PhysicalValue < identificationData.GearRatio.PreDefinedValue)
                {
                    
                    isGearRatioChanged = true;
                }


            }
            else if(screwDriverLib.Calibration.Parameters is CalibrationParametersExact12)
            {
                CalibrationParametersExact12 calibrationParameters = screwDriverLib.Calibration.Parameters as CalibrationParametersExact12;
                Calibration.ParameterGeneric.ParamGroupExact12WorkingScheme workingScheme = calibrationParameters.WorkingScheme;
                CalibrationParametersExact12 calibrationParametersExact12identification = screwDriverLib.Calibration.Parameters as CalibrationParametersExact12;
                Calibration.ParameterGeneric.ParamGroupIdentificationDataGeneric identificationData = calibrationParametersExact12identification.IdentificationData;
                CalibrationParametersExact12 calibrationParametersExact12general = screwDriverLib.Calibration.Parameters as CalibrationParametersExact12;
                Calibration.ParameterGeneric.ParamGroupGeneralExact general = calibrationParametersExact12general.General;
                // Power boost is flagged when any listed step is active and the general PowerBoost
                // switch is on. The chain below also flags it when the first active step found has
                // its own step boost on.
                if ((workingScheme.GenericStep0.Activation.Value == 1 ||
                    workingScheme.GenericStep1.Activation.Value == 1 ||
                    workingScheme.GenericStep2.Activation.Value == 1 ||
                    workingScheme.GenericStep3.Activation.Value == 1 ||
                    workingScheme.GenericStep4.Activation.Value == 1 ||
                    workingScheme.GenericStep5.Activation.Value == 1 ||
                    workingScheme.LooseningStep.Activation.Value == 1))
                {
                    if(general.PowerBoost.Value == 1)
                    {
                        checkIfpowerboostisOn = true;
                    }
                }

                if (workingScheme.GenericStep0.Activation.Value == 1 && workingScheme.GenericStep0.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if(workingScheme.GenericStep1.Activation.Value == 1 && workingScheme.GenericStep1.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if (workingScheme.GenericStep2.Activation.Value == 1 && workingScheme.GenericStep2.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if (workingScheme.GenericStep3.Activation.Value == 1 && workingScheme.GenericStep3.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if (workingScheme.GenericStep4.Activation.Value == 1 && workingScheme.GenericStep4.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if (workingScheme.GenericStep5.Activation.Value == 1 && workingScheme.GenericStep5.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }
                else if (workingScheme.LooseningStep.Activation.Value == 1 && workingScheme.LooseningStep.PowerStepBoost.Value == 1)
                {
                    checkIfpowerboostisOn = true;
                }

                // Only the first low-speed generic step in the chain is needed to set the flag.
                // The loosening step is tested separately after it, so either one alone raises the
                // motor-speed warning.
                if (workingScheme.GenericStep0.Activation.Value == 1 && workingScheme.GenericStep0.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep0.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep1.Activation.Value == 1 && workingScheme.GenericStep1.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep1.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep2.Activation.Value == 1 && workingScheme.GenericStep2.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep2.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep3.Activation.Value == 1 && workingScheme.GenericStep3.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep3.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep4.Activation.Value == 1 && workingScheme.GenericStep4.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep4.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep5.Activation.Value == 1 && workingScheme.GenericStep5.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep5.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }

                if (workingScheme.LooseningStep.Activation.Value == 1 && workingScheme.LooseningStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.LooseningStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                if (identificationData.GearRatio.PhysicalValue > identificationData.GearRatio.PreDefinedValue ||
                 identificationData.GearRatio.PhysicalValue < identificationData.GearRatio.PreDefinedValue)
                {
                    Console.WriteLine("Alex Main window ::" + identificationData.GearRatio.PhysicalDefaultValue.ToString());
                    isGearRatioChanged = true;
                }
                Console.WriteLine("workingScheme.GenericStep5.CoverageUnit.Value" + workingScheme.GenericStep5.CoverageUnit.Value.ToString());
                Console.WriteLine("workingScheme.GenericStep4.CoverageUnit.Value" + workingScheme.GenericStep4.CoverageUnit.Value.ToString());
                Console.WriteLine("workingScheme.GenericStep3.CoverageUnit.Value" + workingScheme.GenericStep3.CoverageUnit.Value.ToString());
                Console.WriteLine("workingScheme.GenericStep2.CoverageUnit.Value" + workingScheme.GenericStep2.CoverageUnit.Value.ToString());
                Console.WriteLine("workingScheme.GenericStep1.CoverageUnit.Value" + workingScheme.GenericStep1.CoverageUnit.Value.ToString());
                Console.WriteLine("workingScheme.GenericStep0.CoverageUnit.Value" + workingScheme.GenericStep0.CoverageUnit.Value.ToString());
                // Only the highest-numbered active generic step is examined. If its CoverageUnit
                // is not 2, the clutch-signal warning is raised. For example, with steps 1 and 3
                // active, step 3 using unit 2 and step 1 another unit, no warning appears.
                if (workingScheme.GenericStep5.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep5.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                else if (workingScheme.GenericStep4.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep4.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                else if(workingScheme.GenericStep3.Activation.Value == 1)
                    {
                     if (workingScheme.GenericStep3.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                else if (workingScheme.GenericStep2.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep2.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                else if (workingScheme.GenericStep1.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep1.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                else if (workingScheme.GenericStep0.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep0.CoverageUnit.Value != 2)
                    {
                        
                        isWarnForLooseningSpeed = true;
                    }

                }
                // With a mode-lock value of 0 or 1 and none of generic steps 0 to 5 active, this
                // warning is shown at once, before all the others. The loosening step does not
                // count as an active step here.
                Calibration.ParameterGeneric.ModeLock.ParamModeLock modelock1 = calibrationParameters.General.ModeLock;
                if (modelock1.Value == 0 || modelock1.Value == 1)
                {
                    if(workingScheme.GenericStep0.Activation.Value == 0 && workingScheme.GenericStep1.Activation.Value == 0 &&
                        workingScheme.GenericStep2.Activation.Value == 0 && workingScheme.GenericStep3.Activation.Value == 0 &&
                        workingScheme.GenericStep4.Activation.Value == 0 && workingScheme.GenericStep5.Activation.Value == 0) {
                        // The message is filled with the mode-lock item text that the current
                        // value selects.
                        System.Windows.Forms.MessageBox.Show(this, String.Format(MessageBoxStrings.Text_WarnIfScrewProgramActiveAndNoStepActive, modelock1.ValidItems[modelock1.Value]),
                                                    MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                }
            }
            else if (screwDriverLib.Calibration.Parameters is CalibrationParametersGeneric)
            {
                // This type uses the same speed and gear-ratio checks. Its loosening-step speed is
                // compared without checking activation.
                CalibrationParametersGeneric calibrationParameters = screwDriverLib.Calibration.Parameters as CalibrationParametersGeneric;
                Calibration.ParameterGeneric.ParamGroupGenericWorkingScheme workingScheme = calibrationParameters.WorkingScheme;
                CalibrationParametersGeneric calibrationParametersidentification = screwDriverLib.Calibration.Parameters as CalibrationParametersGeneric;
                Calibration.Parameter.ParamGroupIdentificationData identificationData = calibrationParametersidentification.IdentificationData;

                if (workingScheme.GenericStep0.Activation.Value == 1 && workingScheme.GenericStep0.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep0.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep1.Activation.Value == 1 && workingScheme.GenericStep1.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep1.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep2.Activation.Value == 1 && workingScheme.GenericStep2.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep2.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep3.Activation.Value == 1 && workingScheme.GenericStep3.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep3.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep4.Activation.Value == 1 && workingScheme.GenericStep4.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep4.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                else if (workingScheme.GenericStep5.Activation.Value == 1 && workingScheme.GenericStep5.MotorSpeed.PhysicalValue < 0.5m * workingScheme.GenericStep5.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                byte looseningactivation = workingScheme.GenericStep5.Activation.Value;
                if (workingScheme.LooseningStep.MotorSpeed.PhysicalValue < 0.5m * workingScheme.LooseningStep.MotorSpeed.PhysicalMaximum)
                {
                    isFastBoltingSpeedOk = true;
                }
                    
                
                if (identificationData.GearRatio.PhysicalValue > identificationData.GearRatio.PreDefinedValue ||
                identificationData.GearRatio.PhysicalValue < identificationData.GearRatio.PreDefinedValue)
                {
                    isGearRatioChanged = true;
                }

                // The same highest-active-step CoverageUnit check as for the Exact12 type, but
                // here a unit other than 2 raises the torque shut-off warning instead of the
                // clutch-signal one.
                if (workingScheme.GenericStep5.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep5.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }
                else if (workingScheme.GenericStep4.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep4.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }
                else if (workingScheme.GenericStep3.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep3.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }
                else if (workingScheme.GenericStep2.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep2.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }
                else if (workingScheme.GenericStep1.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep1.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }
                else if (workingScheme.GenericStep0.Activation.Value == 1)
                {
                    if (workingScheme.GenericStep0.CoverageUnit.Value != 2)
                    {
                        isModeLockMustBeOff = true;
                    }

                }



                // This type takes its mode lock from the Parameter namespace, not
                // ParameterGeneric, but applies the same 0-or-1 and no-active-step rule.
                Calibration.Parameter.ModeLock.ParamModeLock modelock1 = calibrationParameters.General.ModeLock;
                if (modelock1.Value == 0 || modelock1.Value == 1)
                {
                    if (workingScheme.GenericStep0.Activation.Value == 0 && workingScheme.GenericStep1.Activation.Value == 0 &&
                        workingScheme.GenericStep2.Activation.Value == 0 && workingScheme.GenericStep3.Activation.Value == 0 &&
                        workingScheme.GenericStep4.Activation.Value == 0 && workingScheme.GenericStep5.Activation.Value == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this, String.Format(MessageBoxStrings.Text_WarnIfScrewProgramActiveAndNoStepActive, modelock1.ValidItems[modelock1.Value]),
                                                    MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
           
            // The flagged warnings appear one after another in this order: torque shut-off, clutch
            // signal, power boost, motor speed, gear ratio. Each one needs its own confirmation.
            if (isModeLockMustBeOff)
            {
                System.Windows.Forms.MessageBox.Show(this, MessageBoxStrings.Text_ShutOffNotTorque,
                                                    MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (isWarnForLooseningSpeed)
            {
                System.Windows.Forms.MessageBox.Show(this, MessageBoxStrings.Text_ShutOffNotClutchSignal,
                                                       MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if(checkIfpowerboostisOn)
            {
                System.Windows.Forms.MessageBox.Show(this, MessageBoxStrings.Text_PowerBoostActive,
                                                       MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            if (isFastBoltingSpeedOk)
            {
                System.Windows.Forms.MessageBox.Show(this, MessageBoxStrings.Text_MotorSpeedParameterNotOptimal,
                                                       MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (isGearRatioChanged)
            {
                System.Windows.Forms.MessageBox.Show(this, MessageBoxStrings.Text_GearRatioChangedManually,
                                                           MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached on every path, whatever warnings were shown.
            screwDriverLib.WriteAllParameters();
        }
        /// <summary>
        /// Restores from XML through the library, as the menu item does. The button is enabled only
        /// while connected.
        /// </summary>
        private void ToolStripButtonRestoreParametersClick(object sender, EventArgs e)
        {
            screwDriverLib.RestoreParametersXML();
        }

        /// <summary>
        /// Modal, centred on this window. It returns once the settings dialog closes.
        /// </summary>
        private void ToolStripMenuItemSettingsClick(object sender, EventArgs e)
        {
            SettingsWindow settingsWindow = new SettingsWindow();
            settingsWindow.StartPosition = FormStartPosition.CenterParent;
            settingsWindow.ShowDialog(this);
        }

        private void AboutExactConfiguratorToolStripMenuItemClick(object sender, EventArgs e)
        {
            AboutWindow aboutWindow = new AboutWindow();
            aboutWindow.StartPosition = FormStartPosition.CenterParent;
            aboutWindow.ShowDialog(this);
        }

        /// <summary>
        /// The toolbar button and the menu item share UpdateFirmware, which hands the whole update
        /// to the library.
        /// </summary>
        private void ToolStripButtonUpdateFirmwareClick(object sender, EventArgs e)
        {
            UpdateFirmware();
        }

        private void ToolStripMenuItemUpdateFirmwareClick(object sender, EventArgs e)
        {
            UpdateFirmware();
        }
        
        private void UpdateFirmware()
        {
            screwDriverLib.UpdateFirmware();
        }

        /// <summary>
        /// Signs in again through the same dialog as at start-up. A cancel there exits the program.
        /// </summary>
        private void ToolStripButtonSwitchUserClick(object sender, EventArgs e)
        {
            ShowAccessLevelDialog();
        }

        /// <summary>
        /// Clears the initial-reading marker, as ConnectToDevice does, before building an empty
        /// configuration.
        /// </summary>
        private void ToolStripMenuItemNewClick(object sender, EventArgs e)
        {
            CalibrationLib.initailReadingDonevariable = false;
            CreateEmptyConfiguration();
        }

        /// <summary>
        /// Builds an empty configuration. When an interface kind has already been detected, it uses
        /// that kind. Otherwise the library decides whether one can be built without a tool, and
        /// when it returns false nothing is shown.
        /// </summary>
        private void CreateEmptyConfiguration()
        {
            
            
                if (screwDriverLib.Calibration.IsGenericInterface == true || screwDriverLib.Calibration.IsSpecificInterface == true || screwDriverLib.Calibration.IsSpecificOldInterface==true)
            {
                screwDriverLib.CreateEmptySettings();
                ShowScrewDriverUserInterface(false);

                if (screwDriverLib.State == ScrewDriverState.Connected)
                {
                    ChangeGuiDependingOnConnectState(true);
                    Console.WriteLine("Inside MainWindows ::::Now display the icons");
                }
                else
                {
                    ChangeGuiDependingOnConnectState(false);
                }
            }
            else
            {
                // This result alone decides whether the calibration control is shown and the
                // enabled states are refreshed.
                bool ShowScreenCalibrationUC = screwDriverLib.CreateEmptySettingsWhenNoToolConnected();
                if (ShowScreenCalibrationUC == true)
                {
                    ShowScrewDriverUserInterface(false);

                    if (screwDriverLib.State == ScrewDriverState.Connected)
                    {
                        ChangeGuiDependingOnConnectState(true);
                        Console.WriteLine("Inside MainWindows ::::Now display the icons");
                    }
                    else
                    {
                        ChangeGuiDependingOnConnectState(false);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the New menu item.
        /// </summary>
        private void ToolStripButtonNewClick(object sender, EventArgs e)
        {
            CalibrationLib.initailReadingDonevariable = false;
            CreateEmptyConfiguration();
        }

        /// <summary>
        /// Disables both New entries and sets _IsLocked, then starts a Windows Forms timer. Its
        /// Tick runs on the UI thread, so EnableButtonsAgain can touch the controls directly. The
        /// interval is 3 milliseconds.
        /// </summary>
        private void StartButtonLockTimer()
        {
            if (!_IsLocked)
            {
                toolStripButtonNew.Enabled = false;
                toolStripMenuItemNew.Enabled = false;
                _IsLocked = true;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 3;
                timer.Tick += EnableButtonsAgain;
                timer.Start();
            }
        }

        /// <summary>
        /// Runs for one tick only: it enables New again, clears _IsLocked, then detaches and
        /// disposes the timer that raised it.
        /// </summary>
        private void EnableButtonsAgain(object sender, EventArgs args)
        {
            toolStripButtonNew.Enabled = true;
            toolStripMenuItemNew.Enabled = true;
            _IsLocked = false;
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Tick -= this.EnableButtonsAgain;
            timer.Dispose();
        }

        /// <summary>
        /// KeyPreview is set on the form, so this sees Ctrl+Alt+T even while a child control has
        /// the focus.
        /// </summary>
        private void MainWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control && e.KeyCode == Keys.T)
            {
                InitializeTracing();
            }
        }

        /// <summary>
        /// Runs when the library finishes reading. Invoke with an EventHandler and no arguments
        /// calls it again on the UI thread, with the form as sender and EventArgs.Empty.
        /// </summary>
        private void refreshUIAfterReading(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(refreshUIAfterReading));
                return;
            }

            // Refreshes the displayed values first, then disables the parameters the read did not
            // supply.
            calibrationUserControl.RefreshUI();
            
            calibrationUserControl.DisableUnreadParameters();
        }

        /// <summary>
        /// Counterpart to the DisableUI call in the toolbar write. It refreshes, enables the
        /// control again, then disables the parameters that were not read.
        /// </summary>
        private void EnableUIControl(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(EnableUIControl));
                return;
            }
            calibrationUserControl.RefreshUI();
            calibrationUserControl.EnableUI();
            calibrationUserControl.DisableUnreadParameters();


        }

        /// <summary>
        /// Reloads the whole calibration control from the library's current parameters each time
        /// the library reports new data.
        /// </summary>
        private void CalibrationCalibrationDataUpdated(object sender, EventArgs e)
        {
            calibrationUserControl.LoadSettings(screwDriverLib.Calibration.Parameters);
        }
        /// <summary>
        /// Raised by the calibration control's ChangeColourTab event. It rebuilds the library's
        /// update dictionary from the current parameters.
        /// </summary>
        private void CalibrationUpdateDictionary(object sender, EventArgs e)
        {
            screwDriverLib.Calibration.PrepareUpdateDictionary(screwDriverLib.Calibration.Parameters);
        }

       
        /// <summary>
        /// The manual is looked up in the folder of the executable.
        /// </summary>
        private void ToolStripMenuItemManualClick(object sender, EventArgs e)
        {
            string tempPath = Path.GetDirectoryName(Application.ExecutablePath);
            string tempCombine = Path.Combine(tempPath, "160992A47T_201712.pdf");
            // A missing manual is ignored without any message. An existing one opens with the
            // program the desktop associates with the file.
            if (File.Exists(tempCombine))
            {
                OpenDocument(tempCombine);
            }
        }

        /// <summary>
        /// Same lookup as ToolStripMenuItemManualClick, with a different file name. A missing file
        /// is again ignored without any message.
        /// </summary>
        private void toolStripMenuItemManualAsia_Click(object sender, EventArgs e)
        {
            string tempPath = Path.GetDirectoryName(Application.ExecutablePath);
            string tempCombine = Path.Combine(tempPath, "160992A7C5_202206.pdf");
            if (File.Exists(tempCombine))
            {
                OpenDocument(tempCombine);
            }
        }


        /// <summary>
        /// The attribution file sits in a subfolder below the executable's folder, written with a
        /// '\' separator that OpenDocument converts on Unix.
        /// </summary>
        private void licenseInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tempPath = Path.GetDirectoryName(Application.ExecutablePath);
            string tempCombine = Path.Combine(tempPath, "OSS_Bundle\\Ixdalin_EXACT_Configurator_License_attribution.pdf");
            if (File.Exists(tempCombine))
            {
                OpenDocument(tempCombine);
            }
        }

        /// <summary>
        /// Opens a document with the program the desktop associates with it. Mono's shell execute
        /// starts programs only, so on Linux the document is handed to xdg-open, with the '\'
        /// separators of the paths above turned into '/'.
        /// </summary>
        private static void OpenDocument(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The path is wrapped in quotes, so a path containing spaces stays one argument
                // for xdg-open.
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            }
            else
            {
                Process.Start(path);
            }
        }

        /// <summary>
        /// Reachable only at the User level, because ParameterAccessLevelHandler_AccessLevelChanged
        /// enables the item for that level alone.
        /// </summary>
        private void toolStripMenuItemChangePassword_Click(object sender, EventArgs e)
        {
            ShowUserPasswordChangeDialog();
        }
        /// <summary>
        /// Returns true when the dialog was confirmed and false when it was cancelled. A non-empty
        /// password is stored as the Base64 of the SHA-512 hash of its upper-cased ASCII bytes. An
        /// empty one clears the stored user password to an empty string.
        /// </summary>
        private bool ShowUserPasswordChangeDialog()
        {
            UserPasswordWindow userPasswordWindow = new UserPasswordWindow();
            userPasswordWindow.StartPosition = FormStartPosition.CenterParent;

            if (userPasswordWindow.ShowDialog(this) == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(userPasswordWindow.NewPassword))
                {
                    // Upper-casing means that entries differing only in letter case give the same
                    // hash. Under Encoding.ASCII, characters outside ASCII are encoded as '?'.
                    byte[] hash = new SHA512CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(userPasswordWindow.NewPassword.ToUpper()));
                    Settings.Default.UserPassword = Convert.ToBase64String(hash);
                    Settings.Default.Save();
                    return true;
                }

                Settings.Default.UserPassword = string.Empty;
                Settings.Default.Save();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Checks a CSV log line by line: the hash of columns 0 to 7 is compared with column 8. A
        /// copy is written to a result folder under the input's file name, with the calculated hash
        /// and PASS or FAIL appended. A file that already has a copy there is refused, so each file
        /// is processed at most once.
        /// </summary>
        private void eolValidationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog MyFileDailog = new OpenFileDialog();
            // The filter has an empty description and shows only .csv files.
            MyFileDailog.Filter = "|*.csv";//sets the extension to search it with
            if (MyFileDailog.ShowDialog() == DialogResult.OK)
            {
                string[] arrAllLines = File.ReadAllLines(MyFileDailog.FileName);
                // '/' separates the folders on Windows and under Mono alike.
                if (!Directory.CreateDirectory("C:/EOL_Exact/DailyLogFile/Result").Exists)
                {
                    Directory.CreateDirectory("C:/EOL_Exact/DailyLogFile/Result");
                }
                // The result file shares the input's file name, so two inputs with the same name
                // in different folders count as one for the duplicate check.
                string filetobesaved = "C:/EOL_Exact/DailyLogFile/Result/" + Path.GetFileName(MyFileDailog.FileName);
                if ((!File.Exists(filetobesaved)))
                {
                    foreach (string line in arrAllLines)
                    {
                        Console.WriteLine(line);
                        string[] elementsinaline = line.Split(',');
                        // Every line must split into at least nine comma-separated fields: columns
                        // 0 to 7 are hashed and column 8 holds the expected hash. A shorter line,
                        // including a blank one, is skipped. A field that itself contains a comma
                        // shifts every later column.
                        if (elementsinaline.Length < 9)
                        {
                            continue;
                        }
                        String CombinedStringtohash = elementsinaline[0] + "," + elementsinaline[1] + "," + elementsinaline[2] + "," + elementsinaline[3] + "," + elementsinaline[4] + "," + elementsinaline[5] + "," + elementsinaline[6] + "," + elementsinaline[7];
                        String CombinedDateTimestring = elementsinaline[0] + " " + elementsinaline[1];
                        Console.WriteLine("String1: " + CombinedStringtohash);
                        String HashValue;
                        // The header row is recognised by its first field, Test Date. Data rows
                        // have their date and time normalized before hashing, and the header row
                        // is hashed as written.
                        if (elementsinaline[0] != "Test Date")
                        {
                            String converteddatetime = MakeCorrectDateTimeFormat(elementsinaline[0], elementsinaline[1]);
                            CombinedStringtohash = converteddatetime + "," + elementsinaline[2] + "," + elementsinaline[3] + "," + elementsinaline[4] + "," + elementsinaline[5] + "," + elementsinaline[6] + "," + elementsinaline[7];
                        }
                        HashValue = CheckHashValue(CombinedStringtohash);

                        String resulttobewrittedinlastcolumn = String.Empty;
                        // An exact, case-sensitive string comparison with the upper-case hex from
                        // GenerateHashString. An expected hash written in lower case therefore
                        // fails.
                        if (HashValue == elementsinaline[8])
                        {
                            resulttobewrittedinlastcolumn = "PASS";
                        }
                        else
                        {
                            resulttobewrittedinlastcolumn = "FAIL";
                        }

                        try
                        {
                            // The result file does not exist before the first append, which
                            // creates it. Each later line is appended to the same file.
                            if (!File.Exists(filetobesaved))
                            {
                                if (elementsinaline[0] == "Test Date")
                                {
                                    // The header row of the input is replaced by this fixed
                                    // header, which names the two columns added to every data row.
                                    string firstcolumns = "Test Date, Test Time, MES Serial Number(19 digits), DMCCode (58 digits), Read HW Version, Read SW Version, Read BL Version, Status, HashValue, Calculated HashValue, Result\n";
                                    File.AppendAllText(filetobesaved, firstcolumns + Environment.NewLine);
                                    Console.WriteLine(firstcolumns);

                                }
                                else
                                {
                                    string lineToBeWrittenInFile = line + "," + HashValue + "," + resulttobewrittedinlastcolumn;
                                    File.AppendAllText(filetobesaved, lineToBeWrittenInFile + Environment.NewLine);
                                    Console.WriteLine(lineToBeWrittenInFile);

                                }


                            }
                            else if (elementsinaline[0] == "Test Date")
                            {
                                string firstcolumns = "Test Date, Test Time, MES Serial Number(19 digits), DMCCode (58 digits), Read HW Version, Read SW Version, Read BL Version, Status, HashValue, Calculated HashValue, Result\n";
                                File.AppendAllText(filetobesaved, firstcolumns + Environment.NewLine);
                                Console.WriteLine(firstcolumns);
                            }
                            else
                            {
                                string lineToBeWrittenInFile = line + "," + HashValue + "," + resulttobewrittedinlastcolumn;
                                File.AppendAllText(filetobesaved, lineToBeWrittenInFile + Environment.NewLine);

                                Console.WriteLine(lineToBeWrittenInFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed append shows this message and processing moves on to the
                            // next line, so the result file can end up without some lines.
                            System.Windows.Forms.MessageBox.Show("Data not appended in the daily log file, as the File was already Opened");
                        }

                    }
                    // Shown after the loop even if some appends failed.
                    System.Windows.Forms.MessageBox.Show("Validation of Daily log file is completed");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Validation of this file is already done, Please select other file");
                }

            }
        }

        /// <summary>
        /// Returns date and time joined by a comma. A date whose first '/' part has four digits is
        /// returned unchanged, with the time unpadded. Otherwise a month/day/year date is padded
        /// and reordered. For example, date M/D/YYYY with M = 3 and D = 7 and time 9:05:01 give
        /// YYYY/03/07,09:05:01. Both inputs need at least three parts, or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string MakeCorrectDateTimeFormat(String date, String time)
        {
            String datetime = date;
            String combinedString = time;
            String modifiedDate = String.Empty;
            String modifiedTime = String.Empty;
            String convertedDateTimeString = String.Empty;
            string[] arrdate = date.Split('/');
            string[] arrtime = time.Split(':');
            if (arrdate[0].Length == 4)
            {
                return date + "," + time;
            }
            else
            {
                if (arrdate[0].Length < 2)
                {
                    arrdate[0] = "0" + arrdate[0];
                }
                if (arrdate[1].Length < 2)
                {
                    arrdate[1] = "0" + arrdate[1];
                }
                modifiedDate = arrdate[2] + "/" + arrdate[0] + "/" + arrdate[1];
                // Only the hour is padded. Minutes and seconds are kept as written, so 9:5:1
                // becomes 09:5:1.
                if (arrtime[0].Length < 2)
                {
                    arrtime[0] = "0" + arrtime[0];
                }
                modifiedTime = arrtime[0] + ":" + arrtime[1] + ":" + arrtime[2];
                convertedDateTimeString = modifiedDate + "," + modifiedTime;
                return convertedDateTimeString;
            }
        }

        /// <summary>
        /// Normalizes the text and hashes it. For example, the fields A,B become a_b before SHA-256
        /// is applied.
        /// </summary>
        public string CheckHashValue(string input)
        {

            String modifiedString = ModifyRawString(input);
            string msg = GenerateHashString(modifiedString);
            return msg;
        }
        /// <summary>
        /// Lower-cases the text and turns every comma into an underscore. The separators between
        /// fields are therefore part of the hashed text.
        /// </summary>
        public string ModifyRawString(string rawData)
        {
            String lowerCaseString = rawData.ToLower();
            lowerCaseString = lowerCaseString.Replace(',', '_');
            return lowerCaseString;
        }
        /// <summary>
        /// Returns the SHA-256 of the UTF-8 bytes as 64 upper-case hex characters, two for each of
        /// the 32 hash bytes.
        /// </summary>
        public string GenerateHashString(string rawData)
        {
            string hash = string.Empty;

            // Initialize a SHA256 hash object
            String rawdata2 = rawData;
            using (SHA256 sha256 = SHA256.Create())
            {
                // Compute the hash of the UTF-8 bytes of the string
                byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(rawdata2);
                byte[] hashBytes = sha256.ComputeHash(plainBytes);

                // Convert the hash from binary to an upper-case hex string
                hash = String.Concat(
                  Array.ConvertAll(hashBytes, h => h.ToString("X2"))
                );

            }
            return hash;
        }

        /// <summary>
        /// Tool locking and unlocking go straight to the library. Both items are enabled only while
        /// connected.
        /// </summary>
        private void lockToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            screwDriverLib.LockToolFromCFG();
        }

        private void unlockToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            screwDriverLib.UnLockToolFromCFG();
        }

        /// <summary>
        /// Opens the EMC monitor, which shows the requests and echoed replies of the test, then
        /// starts the test.
        /// </summary>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new EmcMonitorForm().Show(this);
            screwDriverLib.StartEMCTesting();
        }

        /// <summary>
        /// Stops the test through the library. An open monitor window is left as it is.
        /// </summary>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            screwDriverLib.StopEMCTesting();
        }

        /// <summary>
        /// Selects the combo-box item whose index is the library's static OK/NOK status. The value
        /// must be a valid index into the four items loaded from the resources, or setting
        /// SelectedIndex throws ArgumentOutOfRangeException. Calls from timer threads are
        /// marshalled to the UI thread first.
        /// </summary>
        private void OKNOKDataDisplay(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(OKNOKDataDisplay));
                return;
            }
            toolStripOKNOKComboBox.SelectedIndex = ScrewDriverLib.OKNOKStatusvalue;

        }

        /// <summary>
        /// Acts only while the logging timer is running. It sends one OK/NOK request at once, then
        /// starts a new timer that repeats the request every 2000 ms until FrequentReading or
        /// DisableLogger stops it.
        /// </summary>
        private void StartSendingCheckOkNOK(object sender, EventArgs e)
        {
            if (loggingtimer != null && loggingtimer.Enabled)
            {
                screwDriverLib.OKNOKDataRequest();
                okNoktimer = new System.Timers.Timer();
                okNoktimer.Interval = 2000d;
                okNoktimer.AutoReset = true;
                okNoktimer.Elapsed += OKNOKStateDisplay;
                okNoktimer.Start();
            }
        }

        /// <summary>
        /// On OK, it builds the library's DID-to-name dictionary and takes the chosen parameters.
        /// When at least one was chosen, it reads them once in mode 1 and starts the periodic
        /// timer. Any exception is written to the console and logging is not started.
        /// </summary>
        private void startLoggingDataToolStripMenuItem_Click(object sender, EventArgs e)
        {


            paramWindow = new Parameters();
            paramWindow.StartPosition = FormStartPosition.CenterParent;
            if (paramWindow.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    screwDriverLib.Calibration.CreateDIDParameterNameDictionary();
                    parametersSend = paramWindow.getListOfParametersToReadFromIFU();
                    if (parametersSend.Count >= 1)
                    {
                        interval = Parameters.frequency;
                        screwDriverLib.ReadLoggingParameters(parametersSend, 1);
                        loggingtimer = new System.Timers.Timer();
                        // The short intervals all start with a 60-second first wait, and
                        // FrequentReading switches to the short interval on the first tick. For
                        // 15sec, that gives an immediate read, then a read at 60 s, then one every
                        // 15 s. Any other label leaves the timer's default interval.
                        if (interval == "10sec" || interval == "15sec" || interval == "20sec" || interval == "30sec" || interval == "1min")
                        {
                            loggingtimer.Interval = 60000d;
                        }
                        else if (interval == "5min")
                        {
                            loggingtimer.Interval = 300000d;
                        }
                        else if (interval == "2min")
                        {
                            loggingtimer.Interval = 120000d;
                        }
                        else if (interval == "10min")
                        {
                            loggingtimer.Interval = 600000d;
                        }
                        loggingtimer.AutoReset = true;
                        loggingtimer.Elapsed += FrequentReading;
                        loggingtimer.Start();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Elapsed handler of the OK/NOK timer. It runs on a thread-pool thread and only sends the
        /// request, and the reply comes back through OKNOKParameterValueChanged.
        /// </summary>
        private void OKNOKStateDisplay(Object sender, ElapsedEventArgs e)
        {
            screwDriverLib.OKNOKDataRequest();
        }

        /// <summary>
        /// Elapsed handler of the logging timer, running on a thread-pool thread. It stops the
        /// OK/NOK polling, shows status 3 (the fourth combo item) through the marshalling
        /// OKNOKDataDisplay, sets the steady interval, then reads the chosen parameters in mode 2.
        /// </summary>
        private void FrequentReading(Object sender, ElapsedEventArgs e)
        {
            if (okNoktimer != null && okNoktimer.Enabled)
            {
                okNoktimer.Enabled = false;
                okNoktimer.Stop();
            }
            ScrewDriverLib.OKNOKStatusvalue = 3;
            OKNOKDataDisplay(this, EventArgs.Empty);
            // The minute-based labels already have their final interval from the start, so only
            // the four second-based labels are changed here.
            if (interval == "10sec")
            {
                loggingtimer.Interval = 10000d;
            }
            else if (interval == "15sec")
            {
                loggingtimer.Interval = 15000d;
            }
            else if (interval == "20sec")
            {
                loggingtimer.Interval = 20000d;
            }
            else if (interval == "30sec")
            {
                loggingtimer.Interval = 30000d;
            }
            if (parametersSend.Count >= 1)
            {
                screwDriverLib.ReadLoggingParameters(parametersSend, 2);
            }
        }

        private void stopLoggingDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableLogger();
        }
        /// <summary>
        /// Stops both timers without disposing them. A later start creates new ones. Any exception
        /// is written to the console instead of reaching the caller.
        /// </summary>
        private void DisableLogger()
        {
            try
            {
                if (loggingtimer != null && loggingtimer.Enabled)
                {
                    loggingtimer.Enabled = false;
                    loggingtimer.Stop();
                }
                if (okNoktimer != null && okNoktimer.Enabled)
                {
                    okNoktimer.Enabled = false;
                    okNoktimer.Stop();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Changes the password of whichever level is signed in. Levels other than User and Admin
        /// make ShowDeveloperPasswordChangeDialog throw.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDeveloperPasswordChangeDialog();
        }
        /// <summary>
        /// Called from ChangeDefaultPassword with the level the sign-in dialog chose. It returns
        /// true when cancelled and false after a confirmed change, and that caller ignores the
        /// result.
        /// </summary>
        private bool ShowDefaultPasswordChangeDialog(ParameterAccessLevel AccessLevel)
        {
            Calibration.UserInterface.Dialogs.ChangeDefaultPasswordDialog defaultUserPasswordWindow = new Calibration.UserInterface.Dialogs.ChangeDefaultPasswordDialog();
            defaultUserPasswordWindow.StartPosition = FormStartPosition.CenterParent;
            Console.WriteLine(ParameterAccessLevelHandler.AccessLevel);
            if (defaultUserPasswordWindow.ShowDialog(this) == DialogResult.OK)
            {
                // Unlike ShowUserPasswordChangeDialog, the password is hashed without
                // upper-casing. The hash is stored as Base64 under the level being signed in.
                byte[] hash = new SHA512Managed().ComputeHash(Encoding.ASCII.GetBytes(defaultUserPasswordWindow.NewDevPassword));
                switch (AccessLevel)
                {
                    case ParameterAccessLevel.User:
                        Settings.Default.UserPassword = Convert.ToBase64String(hash);
                        Settings.Default.Save();
                        break;

                    case ParameterAccessLevel.Admin:
                        Settings.Default.AdminPassword = Convert.ToBase64String(hash);
                        Settings.Default.Save();
                        break;

                    default:
                        // Only User and Admin have a password setting here. Any other level throws
                        // after the dialog was confirmed, and nothing is saved.
                        throw new Exception("Unknown access level");
                }

                
            }
            else
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Stores a new password for the level currently signed in. The return value is true on
        /// cancel and false after a change, the same as ShowDefaultPasswordChangeDialog.
        /// </summary>
        private bool ShowDeveloperPasswordChangeDialog()
        {
            ChangePasswordWindow userPasswordWindow = new ChangePasswordWindow();
            userPasswordWindow.StartPosition = FormStartPosition.CenterParent;

            if (userPasswordWindow.ShowDialog(this) == DialogResult.OK)
            {
                // Hashed the same way as in ShowDefaultPasswordChangeDialog: SHA-512 of the ASCII
                // bytes with case kept, stored as Base64.
                byte[] hash = new SHA512Managed().ComputeHash(Encoding.ASCII.GetBytes(userPasswordWindow.NewDevPassword));
                ParameterAccessLevel AccessLevel = ParameterAccessLevelHandler.AccessLevel;
                switch (AccessLevel)
                {
                    case ParameterAccessLevel.User:
                        Console.WriteLine("Password Of access level:" + ParameterAccessLevelHandler.AccessLevel.ToString() + " is changed");
                        Settings.Default.UserPassword = Convert.ToBase64String(hash);
                        Settings.Default.Save();
                        break;

                    case ParameterAccessLevel.Admin:
                        Console.WriteLine("Password Of access level:" + ParameterAccessLevelHandler.AccessLevel.ToString() + " is changed");
                        Settings.Default.AdminPassword = Convert.ToBase64String(hash);
                        Settings.Default.Save();
                        break;

                    default:
                        throw new Exception("Unknown access level");
                }

                Console.WriteLine("1:: InsideShowDeveloperChangedPassword");
            }
            else
            {
                return true;
            }
            Console.WriteLine("2:: InsideShowDeveloperChangedPassword");
            return false;
        }

        /// <summary>
        /// Reachable only when the parameter set is a CalibrationParameters, because that is when
        /// ChangeGuiDependingOnConnectState enables the item.
        /// </summary>
        private void toolStripMenuItemSetFtsMotorSpeedToMax_Click(object sender, EventArgs e)
        {
            calibrationUserControl.SetFtsMotorSpeedToMax();
        }

        /// <summary>
        /// Hands the combined update to the library. The button is shown for Admin users with the
        /// generic interface or a device in update mode.
        /// </summary>
        private void toolStripButtonMcuIfuTogether_Click(object sender, EventArgs e)
        {
            screwDriverLib.StartUpdateTogether();
        }
       
        /// <summary>
        /// When the library reports interfaceSpecific, a click only hides this toolbar button and
        /// nothing is updated. Otherwise the library's MCU update runs.
        /// </summary>
        private void toolStripButtonFirmwareUpdateMcu_Click(object sender, EventArgs e)
        {
            if (screwDriverLib.interfaceSpecific == true)
            {
                toolStripButtonFirmwareUpdateMcu.Visible = false;
            }
            else
            {
                UpdateFirmwareMcu();
            }
        }
        private void UpdateFirmwareMcu()
        {
            screwDriverLib.UpdateFirmwareMcu();
        }

        /// <summary>
        /// Same test as the toolbar button. In the interfaceSpecific case it hides the toolbar
        /// button, while this menu item stays visible.
        /// </summary>
        private void updateMCUFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (screwDriverLib.interfaceSpecific == true)
            {
                toolStripButtonFirmwareUpdateMcu.Visible = false;
            }
            else
            {
                UpdateFirmwareMcu();
            }
        }

        private void toolStripButtonOldFirmwareUpdate_Click(object sender, EventArgs e)
        {
            UpdateIONFirmware();
        }
        /// <summary>
        /// Shows the calibration control with a settings load before handing the old-interface
        /// firmware update to the library. Within the lock window of StartButtonLockTimer, that
        /// display step is skipped.
        /// </summary>
        private void UpdateIONFirmware()
        {
            ShowScrewDriverUserInterface();
            screwDriverLib.UpdateIONFirmware();
        }

        private void updateOldFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateIONFirmware();
        }
    }
}
