using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.Li.Eol;
using Ixdalin.Exact.Li.Localization;
using Ixdalin.Exact.Li.Properties;
using Ixdalin.Exact.Li.StateDisplay;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.UsbLibrary.Devices.Mock;

namespace Ixdalin.Exact.Li.UserInterface
{
    /// <summary>
    /// Main window of the end-of-line program: connects each arriving tool, writes the EOL parameter set of
    /// its model into it, shows pass or fail and disconnects.
    /// </summary>
    public partial class MainWindow : Form
    {
        private readonly ScrewDriverLib screwDriverLib = new ScrewDriverLib();
        private readonly EolDataManager eolDataManager = new EolDataManager();
        private EolCalibrationState calibrationState = EolCalibrationState.Disconnected;

        /// <summary>
        /// Raised when not all parameters could be written. A handler sets TryAgain to write them again,
        /// otherwise the tool fails.
        /// </summary>
        public event EventHandler<EolWriteAllFailedEventArgs> WriteAllFailed;

        public MainWindow()
        {
            InitializeComponent();
            Text = Resources.ApplicationName + " " + Program.AppVersion;

            // The EOL station works at the factory level, at which ScrewDriverLib logs in with the factory key.
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
            // EOL mode: no reading after connect, no questions and no message boxes.
            screwDriverLib.ReadAllParametersAfterConnect = false;
            screwDriverLib.CheckForUnwrittenParameters = false;
            screwDriverLib.Calibration.ShowMessageBoxes = false;
            screwDriverLib.Calibration.ChangeEolStatus(true);
            screwDriverLib.ConnectionStateChanged += ScrewDriverLibConnectionStateChanged;
            screwDriverLib.Calibration.WriteAllCompleted += CalibrationWriteAllCompleted;
            // CalibrationLib raises WritingCompleted without a null check at the end of a write run of the older interfaces.
            screwDriverLib.Calibration.WritingCompleted += delegate { };

            StateDisplayLib.Instance.OnStateInProgress += StateDisplayLibStateChanged;
            StateDisplayLib.Instance.OnStatePassed += StateDisplayLibStateChanged;
            StateDisplayLib.Instance.OnStateFailedByDevice += StateDisplayLibStateChanged;
            StateDisplayLib.Instance.OnStateFailedByUserAction += StateDisplayLibStateChanged;
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DeviceManager.RegisterHandle(Handle);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            DeviceManager.Instance.WndProc(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Loads the EOL parameter files, then waits for tools. Started with /mock, the simulated tool
        /// arrives at once.
        /// </summary>
        private void MainWindowShown(object sender, EventArgs e)
        {
            string eolDataPath = Path.Combine(Application.StartupPath, Settings.Default.EolDataPath);
            try
            {
                eolDataManager.LoadEolData(eolDataPath);
            }
            catch (Exception ex)
            {
                LogManager.Instance.Error(string.Format(LogMessages.Error_LoadingOfEolDataFailed, eolDataPath, ex.Message));
                StateDisplayLib.Instance.SetFailedByDevice();
                return;
            }

            DeviceManager.Instance.OnDeviceArrived += DeviceManagerOnDeviceArrived;
            ExactDevice.InitFilter();
            DeviceManager.Instance.SearchForHidDevices();
            if (ExactDevice.MockDevicesEnabled)
            {
                ConnectDevice(new MockDeviceGeneric());
            }
        }

        private void MainWindowFormClosing(object sender, FormClosingEventArgs e)
        {
            if (screwDriverLib.State == ScrewDriverState.Connected)
            {
                screwDriverLib.Disconnect();
            }
        }

        private void DeviceManagerOnDeviceArrived(object sender, EventArgs e)
        {
            Collection<IHidDevice> availableDevices = ExactDevice.GetAvailableDevices();
            if ((availableDevices != null) && (availableDevices.Count > 0))
            {
                ConnectDevice(availableDevices[0]);
            }
        }

        /// <summary>
        /// Starts the run for a tool, unless one is running.
        /// </summary>
        private void ConnectDevice(IHidDevice device)
        {
            if (calibrationState != EolCalibrationState.Disconnected)
            {
                return;
            }

            calibrationState = EolCalibrationState.Connecting;
            StateDisplayLib.Instance.SetInProgress();
            screwDriverLib.Connect(device);
        }

        private void ScrewDriverLibConnectionStateChanged(object sender, ScrewDriverStateChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<ScrewDriverStateChangedEventArgs>(ScrewDriverLibConnectionStateChanged), sender, e);
                return;
            }

            if (e.NewState == ScrewDriverState.Connected)
            {
                if (GetParameters() == GetParametersResult.Successful)
                {
                    screwDriverLib.WriteAllParameters();
                }
                else
                {
                    StateDisplayLib.Instance.SetFailedByDevice();
                    screwDriverLib.Disconnect();
                }
            }
            else if (e.NewState == ScrewDriverState.NotConnected)
            {
                // The tool went away before the run ended.
                if (StateDisplayLib.Instance.State == StateDisplayState.InProgress)
                {
                    StateDisplayLib.Instance.SetFailedByUserAction();
                }

                calibrationState = EolCalibrationState.Disconnected;
            }
        }

        /// <summary>
        /// Puts the EOL parameter set of the connected tool's model into the calibration. The set is
        /// found by the model's order code and the interface the tool reported.
        /// </summary>
        private GetParametersResult GetParameters()
        {
            GetParametersResult result = GetParametersResult.NotSuccessful;
            ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(screwDriverLib.DeviceDisplayName);
            string toolNumber = device != null ? device.OrderCode : string.Empty;
            if (device != null)
            {
                CalibrationParametersBase entry = eolDataManager.GetEntry(toolNumber, screwDriverLib.Calibration.checkDeviceBasedOnUI());
                if (entry != null)
                {
                    screwDriverLib.Calibration.UpdateCalibrationParameters(entry);
                    result = GetParametersResult.Successful;
                }
            }

            LogManager.Instance.Output(string.Format(LogMessages.Info_GetParametersResult, screwDriverLib.DeviceDisplayName, toolNumber, result));
            return result;
        }

        /// <summary>
        /// Marshalled with a blocking Invoke: the library clears the list of failed parameters when this returns.
        /// </summary>
        private void CalibrationWriteAllCompleted(object sender, TransferredAllParametersEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<TransferredAllParametersEventArgs>(CalibrationWriteAllCompleted), sender, e);
                return;
            }

            if (e.FailedParameters.Count == 0)
            {
                StateDisplayLib.Instance.SetPassed();
            }
            else
            {
                LogManager.Instance.Error(string.Format(LogMessages.Error_WriteAllFailed, e.FailedParameters.Count));
                EolWriteAllFailedEventArgs args = new EolWriteAllFailedEventArgs(e.FailedParameters.Count);
                if (WriteAllFailed != null)
                {
                    WriteAllFailed(this, args);
                }

                if (args.TryAgain)
                {
                    BeginInvoke(new MethodInvoker(screwDriverLib.WriteAllParameters));
                    return;
                }

                StateDisplayLib.Instance.SetFailedByDevice();
            }

            // The library ends the write run after its handlers have returned; the tool is let go after that.
            BeginInvoke(new Func<bool>(screwDriverLib.Disconnect));
        }

        private void StateDisplayLibStateChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(StateDisplayLibStateChanged), sender, e);
                return;
            }

            switch (StateDisplayLib.Instance.State)
            {
                case StateDisplayState.Passed:
                    labelState.Text = Resources.StateDisplay_Passed;
                    labelState.BackColor = Color.LimeGreen;
                    break;
                case StateDisplayState.FailedByDevice:
                    labelState.Text = Resources.StateDisplay_FailedByDevice;
                    labelState.BackColor = Color.Red;
                    break;
                case StateDisplayState.FailedByUserAction:
                    labelState.Text = Resources.StateDisplay_FailedByUserAction;
                    labelState.BackColor = Color.Red;
                    break;
                default:
                    labelState.Text = Resources.StateDisplay_InProgress;
                    labelState.BackColor = Color.Yellow;
                    break;
            }
        }
    }
}
