/*
 * Drives a screwdriver tool over USB HID. It connects through a diagnostic Sequencer, runs a login
 * handshake, picks the calibration interface from the tool's family and software version, and
 * loads, saves or restores calibration parameters as XML. Every request is queued after setting
 * ComPattern, because EvaluateResponse routes each received response by that pattern alone, and
 * each handler queues the next step. Firmware updates first check .bin files with external batch
 * scripts. They then stream the MCU image in 59-byte chunks or flash through a bootloader or a DFU
 * device, with static fields carrying progress and file-type state across calls and threads.
 */
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Base.UserControls;
using Ixdalin.Exact.Calibration.Parameter.Identification;
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamOrderCode;
using Ixdalin.Exact.Calibration.ParameterGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray1;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray2;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Message;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.Flashing;
using Ixdalin.Exact.ScrewDriver.Localization;
using Ixdalin.Exact.ScrewDriver.UserInterface;
using Ixdalin.Exact.Tools.MessageBox;
using Ixdalin.Exact.Tools.Migration;
using Ixdalin.Exact.Tools.Xml;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.Exact.TransportProtocol.Base;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using DFU_Example;
using System.Runtime.InteropServices;
using System.Timers;
using System.Globalization;
using Ixdalin.Exact.Calibration.UserInterface;




namespace Ixdalin.Exact.ScrewDriver
{
    /// <summary>
    /// Inherits Win32Usb for the SetupDi calls in FindDFUDevice and acts as an extended message box
    /// user, so its box settings can be listed next to those of its CalibrationLib. One instance
    /// owns one CalibrationLib and at most one Sequencer at a time; SetDevice replaces the
    /// Sequencer on each connect.
    /// </summary>
    public class ScrewDriverLib : Win32Usb, IExtendedMessageBoxUser
    {
        /// <summary>
        /// Repeating 30-second timer created when the automatic IFU step starts. CheckDFUModeOfIFU
        /// flashes through DFU on each tick, and the timer is stopped when the final response of
        /// the combined update is handled or when StartUpdateTogether finds a DFU device.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// One-shot 10-second watchdog armed after the last MCU data chunk is acknowledged. If no
        /// progress response has set gotResponseOfMCUProgress by the time it fires, the update is
        /// reported as failed.
        /// </summary>
        private System.Timers.Timer CheckMCUProgressTImer;
        /// <summary>
        /// MCU upload cursor. filePointer is the byte offset sent with the next chunk. add is the
        /// amount added to it before that send: 0 for the first chunk and 59 afterwards, so the
        /// offsets run 0, 59, 118 and so on. Both are static, so one upload runs at a time across
        /// all instances.
        /// </summary>
        public static int filePointer = 0;
        public static int add = 0;
        /// <summary>
        /// Last value taken from the static BaseResponse.datavalue. During progress polling it is
        /// the completion percentage; after the MCU error request it is the error code, where 1
        /// means corrupted MCU software.
        /// </summary>
        public static int Responseval = 0;
        /// <summary>
        /// Upload progress in percent. Each chunk adds incrementVal = 5900 / file length, which is
        /// 59 bytes as a share of 100 percent. For example, a 5900-byte image adds 1.0 per chunk
        /// and reaches 100 after 100 chunks.
        /// </summary>
        public static double showProgress = 0;
        public static double incrementVal = 0;
        public static int resultProgress = 0;
        /// <summary>
        /// Stall detectors for progress polling. CountTimes counts reports of 30 once Reached90
        /// (the number of reports of 90) is at least 3. CountSameTimes counts consecutive repeats
        /// of CheckPreviousVal. Three such 30s, or the same value 100 times in a row, end the
        /// update as failed.
        /// </summary>
        public static int CountTimes = 0;
        public static int CheckPreviousVal = 0;
        public static int CountSameTimes = 0;
        public static int Reached90 = 0;
        public static int RestartProgressBarValue = 1;
        /// <summary>
        /// Automatic MCU retries made so far. StartUpdateTogether resets it to 0 when the combined
        /// update begins with the MCU part, and the retry that brings it to 2 also shows the
        /// failure message.
        /// </summary>
        public static int RetryCount = 0;
        public static bool StartMcuUpdate = false;
        /// <summary>
        /// Phase of the combined update. It is 1 once the automatic MCU update reached 100 percent
        /// and 2 once the IFU bootloader request is queued, and it returns to 0 when the IFU part
        /// is closed. A value of 1 also suppresses the version warnings on reconnect and allows the
        /// temporary source files to be deleted.
        /// </summary>
        public static int UpdateTime = 0;
        /// <summary>
        /// 1 while an automatic MCU update is running and 2 once it has reported 100 percent.
        /// EvaluateResponse and EvaluateErrorArray2 branch on it together with UpdateTime to decide
        /// whether to restart the MCU part or start the IFU part.
        /// </summary>
        public static int MCUUpdateFinished = 0;
        /// <summary>
        /// IFU progress in percent. It is set to 0 when the combined update starts with the MCU
        /// part, 75 when DFU flashing starts and 100 when the final response of the update is
        /// handled.
        /// </summary>
        public static int IFUProgress = 0;
        public static int RecordProgressForIFU = 0;
        /// <summary>
        /// Set by StartUpdateTogether when a DFU device is already present. AutoUpdateIFU then
        /// flashes through DFU at once instead of asking the tool to start its bootloader, and
        /// clears the flag after that flash.
        /// </summary>
        public static bool resultDfuDevice = false;

        /// <summary>
        /// AutoUpdateMcuTrigger marks the MCU update as part of the combined update. In that case
        /// the CompleteProgress window is shown, a stall triggers a retry instead of a message, and
        /// reaching 100 percent moves on to the IFU. RetryingMcuUpdate marks a retry, so the
        /// progress windows are not created a second time.
        /// </summary>
        public static bool AutoUpdateMcuTrigger = false;
        public static bool RetryingMcuUpdate = false;

        /// <summary>
        /// Set to 1 when a hex update is started on a connected tool. If parameters are not read
        /// after connecting, the next ION version response raises AfterFirmwareUpdateStateChange
        /// once and resets it to 0.
        /// </summary>
        public static int OldFirmwareUpdateEol = 0;

        /// <summary>
        /// gotResponseOfMCUProgress is cleared when the last chunk is acknowledged and set by every
        /// progress response; only the 10-second watchdog reads it. progressBarStillThere is true
        /// from the start of the CompleteProgress thread until the IFU part closes it, and
        /// StartUpdateTogether does nothing while it is set.
        /// </summary>
        public static bool gotResponseOfMCUProgress = false;
        public static bool progressBarStillThere = false;
        /// <summary>
        /// Whether LoadSettings parsed an .xml6 file as the Exact 12V model when no interface was
        /// detected. It is reset before each attempt, and false sends the file to the generic model
        /// attempt.
        /// </summary>
        public static bool exactDeserializationStatus = false;
        /// <summary>
        /// Which parameter model was loaded while no tool interface was set: 12V, ION 6-step or ION
        /// 4-step. Exactly one of the three is set by each offline load. SaveSettings uses them to
        /// choose the filter and serializer, and ResetInterFaceDetectionName clears all three.
        /// </summary>
        public static bool OpenedExact12File = false;
        public static bool OpenedExactION6stepFile = false;
        public static bool OpenedExactION4StepFile = false;



        //Variable for OK NOK status
        public static int OKNOKStatusvalue = 2;

        private const ushort HID_VID = 0x1234;
        private const ushort HID_PID = 0x5678;

        const int McuFileSpecificIndexValue = 1;
        const int IfuFileSpecificIndexValue = 2;

        /// <summary>
        /// Maps this application's assembly version to the tool firmware version it expects.
        /// EvaluateUISWVersionResponse clears and refills it with a single entry on every version
        /// response and compares a connected 12V tool against it.
        /// </summary>
        public static Dictionary<string, string> Exact12LookUpTableForVersions = new Dictionary<string, string>();

        /// <summary>
        /// Thread that runs Funct1 to show the loading window for 12V tools. It is aborted on
        /// disconnect, device removal, a communication reset, the retry limit, or CalibrationLib's
        /// loading-abort event. Each start overwrites the field, so only the most recent thread can
        /// be aborted.
        /// </summary>
        private Thread loadingThread;

        /// <summary>
        /// Set from the device type name: true for names containing EXACT 12V.
        /// EvaluateUISWVersionResponse derives interfaceSpecific as its opposite. interfaceSpecific
        /// selects the ION interfaces, blocks the MCU error request and is passed to the restore
        /// dialog.
        /// </summary>
        public bool IsNewDevice = false;

        public bool interfaceSpecific = false;
        public bool isOldOrNewToolno = false;

        public static List<string> devicesPlugged = new List<string>();
        public static byte PluggedDevices=0;


        /// <summary>
        /// flag holds the verdict of SecurityCheck for the IFU file, and flag1 the verdict of
        /// SecurityCheckMCU. Both are static and are read by the callers right after the check
        /// returns.
        /// </summary>
        private static bool flag = false;

        //Checking variable for MCu files
        private static bool flag1 = false;
        /// <summary>
        /// Verdict of ExtractSingleUpdateFile, which the method also returns. It is only assigned
        /// when both comparisons ran, so a read error returns the value from the previous call.
        /// </summary>
        private static bool flag_MCUIFU = false;

        /// <summary>
        /// Window threads for the MCU progress window (_thread) and the CompleteProgress window
        /// (_thread2), both started from the first MCU response. Aborting one makes
        /// ShowOnMainWindowThread dispose its window. Both stay null until an MCU update starts;
        /// the IsAlive checks then throw, and the surrounding catch blocks only log.
        /// </summary>
        private Thread _thread = null;
        private Thread _thread2 = null;

        /// <summary>
        /// Set when an ION hex flash is handed to flashLib, so the reconnect after flashing writes
        /// all parameters back instead of reading them. It is cleared as soon as that write is
        /// started.
        /// </summary>
        private bool _IsRightAfterFlash = false;
        /// <summary>
        /// Path of the DFU file to flash
        /// </summary>
        public string DfuFile { get; set; }

        /// <summary>
        /// Readers for the validation files. Each check opens, reads and closes its own set, so
        /// they carry no data from one call to the next.
        /// </summary>
        BinaryReader br;
        BinaryReader br_MCU;
        BinaryReader br_MCUIFU;
        BinaryReader br_FileDetection_IFU;
        BinaryReader br2;
        BinaryReader br2_MCU;
        BinaryReader br2_MCUIFU;
        BinaryReader br_FileDetection_MCU;
        BinaryReader br3;
        BinaryReader br3_MCU;
        BinaryReader br3_MCUIFU;

        /// <summary>
        /// Set when a tool that is not 12V is connected at User level and the level is raised to
        /// Admin for it. ION version responses then lower an Admin level back to User.
        /// </summary>
        public bool ChangedAccessType = false;

        /// <summary>
        /// Device type name read from the tool. The 12V checks throughout look for EXACT 12V in it;
        /// that substring also matches the ANGLE EXACT 12V names.
        /// </summary>
        public string DeviceDisplayName = string.Empty;
        public bool selectedDefaultXMLFile = true;
        public string deviceValues = string.Empty;
        private string selectedFilePath = string.Empty;
        private string s_path = string.Empty;
        private string dfupath = string.Empty;

        /// <summary>
        /// Starts the loading window thread only for 12V tool names, and only when no open form is
        /// named CompleteProgress. Funct1 shows the window through ShowOnMainWindowThread.
        /// </summary>
        public void loadingstartmethod()
        {
            if (((DeviceDisplayName.Contains("ANGLE EXACT 12V")) || (DeviceDisplayName.Contains("EXACT 12V"))))
            {
                if (Application.OpenForms["CompleteProgress"] == null)
                {
                    loadingThread = new Thread(Funct1);
                    loadingThread.Start();
                }
            }
        }

        /// <summary>
        /// Handler for CalibrationLib's saving-start event, subscribed in the constructor. It
        /// applies the same name and CompleteProgress checks as loadingstartmethod before starting
        /// a loading thread.
        /// </summary>
        public void Savingstartmethod(object sender, EventArgs e)
        {
            if (((DeviceDisplayName.Contains("ANGLE EXACT 12V")) || (DeviceDisplayName.Contains("EXACT 12V"))))
            {
                if (Application.OpenForms["CompleteProgress"] == null)
                {
                    loadingThread = new Thread(Funct1);
                    loadingThread.Start();
                }
            }
        }

        /// <summary>
        /// Handler for CalibrationLib's loading-abort event. Aborting the thread ends its wait in
        /// ShowOnMainWindowThread, whose finally block disposes the window on the main window
        /// thread.
        /// </summary>
        public void loadingabortmethod(object sender, EventArgs e)
        {
            if (loadingThread != null)
            {
                loadingThread.Abort();
            }

        }

        #region Events

        /// <summary>
        /// ChangeState raises ConnectionStateChanged with the old and new state.
        /// AfterFirmwareUpdateStateChange is raised after an ION hex update or after the IFU part
        /// of the combined update. OKNOKParameterValueChanged is raised after an OK/NOK read stored
        /// a new value.
        /// </summary>
        public event EventHandler<ScrewDriverStateChangedEventArgs> ConnectionStateChanged;
        public event System.EventHandler AfterFirmwareUpdateStateChange;

        //Implementation to handle the event
        public event System.EventHandler OKNOKParameterValueChanged;


        #endregion

        #region Properties

        /// <summary>Sequencer to execute services on the connected device</summary>
        public Sequencer DiagSequencer { get; private set; }

        /// <summary>
        /// Builds a new list on every get, holding the three box settings that HandleReceiveEvent
        /// passes to ExtendedMessageBox.Show for failed receives.
        /// </summary>
        public List<ExtendedMessageBoxSettings> MessageBoxSettings
        {
            get
            {
                return new List<ExtendedMessageBoxSettings>() { Settings.InvalidMessageChecksumSettings, 
                                                                Settings.RetryCounterReachedSettings,
                                                                Settings.UnknwonMessageReceivedSettings };
            }
        }

        /// <summary>
        /// Returns this library and its CalibrationLib as the message box users, so the box
        /// settings of both can be handled in one place.
        /// </summary>
        public List<IExtendedMessageBoxUser> MessageBoxUsers
        {
            get
            {
                return new List<IExtendedMessageBoxUser>() { this, calibLib };
            }
        }

        /// <summary> Gets the HID device that is currently used.</summary>
        public Ixdalin.UsbLibrary.Devices.IHidDevice UsedHidDevice { get; private set; }

        /// <summary>
        /// Connection state. It changes through ChangeState, which raises the event, except for the
        /// ConnectInProgress set directly in Connect, which raises none.
        /// </summary>
        public ScrewDriverState State { get; private set; }

        /// <summary>Gets the message box settings.</summary>
        public ScrewDriverSettings Settings { get; private set; }

        /// <summary>
        /// flashLib flashes hex files to ION tools through their bootloader. stmflash flashes the
        /// validated IFU hex of 12V tools through DFU and can kill a running DFU process.
        /// </summary>
        private readonly FlashingToolWrapper flashLib = new FlashingToolWrapper();

        private readonly IxviroFlashingToolWrapper stmflash = new IxviroFlashingToolWrapper();

        /// <summary>
        /// These instances receive the layout name for the detected tool family through
        /// SetDrawableMode; RefreshUI is called on tabbedCalibrationcontrol after the MCU error
        /// check.
        /// </summary>
        TabbedCalibrationUserControl tabbedCalibrationcontrol = new TabbedCalibrationUserControl();
        BaseParameterUserControl baseparameterUsercontrol = new BaseParameterUserControl();

        public CalibrationLib Calibration { get { return calibLib; } }

        /// <summary>
        /// When true, which the constructor sets, finishing the connect reads all parameters, or
        /// writes them back when reconnecting right after an ION flash. When false, the connect
        /// finishes without parameter traffic.
        /// </summary>
        public bool ReadAllParametersAfterConnect { get; set; }

        public bool WriteParametersAfterFlash { get; set; }

        /// <summary>
        /// When true, which the constructor sets, Disconnect asks what to do with unwritten
        /// parameter changes before disconnecting.
        /// </summary>
        public bool CheckForUnwrittenParameters { get; set; }

        /// <summary>
        /// Tells which exchange is in progress. EvaluateResponse routes every successful response
        /// by this value only, so it must be set before the matching request is queued. None makes
        /// later responses be ignored.
        /// </summary>
        internal ScrewDriverComPattern ComPattern { get; private set; }

        /// <summary>
        /// Device interface class that FindDFUDevice enumerates to detect a tool in DFU mode.
        /// </summary>
        System.Guid GUID_DFU = new System.Guid(0x3FE809AB, 0xFB91, 0x4CB5, 0xA6, 0x43, 0x69, 0x67, 0x0D, 0x52, 0x36, 0x6E);
        /// <summary>
        /// Win32 INVALID_HANDLE_VALUE (-1), which SetupDiGetClassDevs returns on failure.
        /// </summary>
        IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        private readonly CalibrationLib calibLib = new CalibrationLib();
        #endregion

        #region Public methods

        /// <summary>
        /// Settings first gets defaults and is then replaced by the stored settings when there are
        /// any. The two event subscriptions link CalibrationLib's loading and saving notifications
        /// to this class's loading thread.
        /// </summary>
        public ScrewDriverLib()
        {
            Settings = new ScrewDriverSettings();

            #region MessageBoxSettings

            LoadMessageBoxSettings();

            #endregion

            ReadAllParametersAfterConnect = true;
            CheckForUnwrittenParameters = true;

            calibLib.loadingaborteventnew += new System.EventHandler(loadingabortmethod);
            calibLib.savingstarteventnew += new System.EventHandler(Savingstartmethod);
        }

        /// <summary>
        /// Load Factory XML settings
        /// </summary>
        /// <returns></returns>
        public bool LoadSettings()
        {
            #region Dialog
            // The filter follows the detected interface: the old 4-step interface offers only its
            // filter, and every other case, including no tool connected, offers the full filter.
            OpenFileDialog dialog = new OpenFileDialog();
            if (this.Calibration.IsGenericInterface || this.Calibration.IsSpecificInterface)
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilter;
            }
            else if (this.Calibration.IsSpecificOldInterface)
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilterOnly4Step;
            }
            else
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilter;
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // .xml6 files hold the newer models. With a 12V interface they are read as the
                // Exact 12V model, and with the ION 6-step interface as the generic model. Without
                // a detected interface the file is tried as Exact 12V first and then as generic,
                // and the Opened flags record which model parsed. A SerializationException on the
                // final attempt is logged and returns false.
                if (dialog.FileName.EndsWith(".xml6"))
                {
                    //New implementation
                    if (this.Calibration.IsGenericInterface)
                    {
                        calibLib.DefaultXMLSelected(false);
                        XmlSerializationManager<CalibrationParametersExact12> manager = new XmlSerializationManager<CalibrationParametersExact12>();
                        try
                        {
                            manager.Deserialize(dialog.FileName);
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, dialog.FileName));
                            return false;
                        }
                        calibLib.UpdateCalibrationParameters(manager.Model);
                    }
                    else if (this.Calibration.IsSpecificInterface)
                    {
                        XmlSerializationManager<CalibrationParametersGeneric> manager = new XmlSerializationManager<CalibrationParametersGeneric>();
                        try
                        {
                            manager.Deserialize(dialog.FileName);
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, dialog.FileName));
                            return false;
                        }
                        calibLib.UpdateCalibrationParameters(manager.Model);
                    }
                    else
                    {
                        XmlSerializationManager<CalibrationParametersExact12> manager = new XmlSerializationManager<CalibrationParametersExact12>();
                        // Reset before trying, so a parse failure leaves it false and the generic
                        // attempt below runs.
                        ScrewDriverLib.exactDeserializationStatus = false;
                        try
                        {
                            manager.Deserialize(dialog.FileName);
                            ScrewDriverLib.exactDeserializationStatus = true;
                            OpenedExact12File = true;
                            OpenedExactION4StepFile = false;
                            OpenedExactION6stepFile = false;
                            calibLib.UpdateCalibrationParameters(manager.Model);
                        }
                        catch(System.Runtime.Serialization.SerializationException)
                        {
                            Console.WriteLine("Selected xml file of old tool");
                        }
                        // Only reached after the Exact 12V parse failed. The same file is read
                        // again as the generic 6-step model, and a failure here is logged and
                        // returns false.
                        if (!ScrewDriverLib.exactDeserializationStatus)
                        {
                            XmlSerializationManager<CalibrationParametersGeneric> manager1 = new XmlSerializationManager<CalibrationParametersGeneric>();
                            try
                            {
                                manager1.Deserialize(dialog.FileName);
                                OpenedExact12File = false;
                                OpenedExactION4StepFile = false;
                                OpenedExactION6stepFile = true;
                            }
                            catch (System.Runtime.Serialization.SerializationException)
                            {
                                LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, dialog.FileName));
                                return false;
                            }
                            calibLib.UpdateCalibrationParameters(manager1.Model);
                        }
                       
                    }



                }
                else
                {
                    // Plain .xml files hold the 4-step CalibrationParameters model. For the 12V
                    // and ION 6-step interfaces it is converted through the newer models'
                    // constructors. Without an interface it is loaded as is and marked as a 4-step
                    // file.
                    XmlSerializationManager<CalibrationParameters> manager = new XmlSerializationManager<CalibrationParameters>();
                    try
                    {
                        manager.Deserialize(dialog.FileName);
                    }
                    catch (System.Runtime.Serialization.SerializationException)
                    {
                        LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, dialog.FileName));
                        return false;
                    }

                    if (this.Calibration.IsGenericInterface)
                    {
                        calibLib.UpdateCalibrationParameters(new CalibrationParametersExact12(manager.Model));
                    }
                    else if (this.Calibration.IsSpecificInterface)
                    {
                        calibLib.UpdateCalibrationParameters(new CalibrationParametersGeneric(manager.Model));
                    }
                    else if (this.Calibration.IsSpecificOldInterface)
                    {
                        calibLib.UpdateCalibrationParameters(manager.Model);
                    }
                    else
                    {
                        OpenedExact12File = false;
                        OpenedExactION4StepFile = true;
                        OpenedExactION6stepFile = false;
                        calibLib.UpdateCalibrationParameters(manager.Model);
                    }
                }

                // Every successful load hands the current sequencer to CalibrationLib. The
                // sequencer is null before the first connect and after a completed disconnect.
                calibLib.UpdatedSequencer(DiagSequencer);
                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// To open a empty window 
        /// </summary>
        /// <returns></returns>
        public bool CreateEmptySettingsWhenNoToolConnected()
        {
            // Cancel or a null selection returns false. The selected name is compared with exact
            // strings, so a name matching none of the three leaves the parameters unchanged but
            // still hands over the sequencer and returns true.
            NewFileSelectDialog dialog = new NewFileSelectDialog();
            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedTool != null)
            {
                if ((dialog.SelectedTool == "Exact 12V (firmware 1.1.1/1.1.3)(CFG V5.1)") || (dialog.SelectedTool == "(Angle)Exact 12V (firmware 1.3.15)(CFG V5.2)"))
                {
                    OpenedExact12File = true;
                    OpenedExactION4StepFile = false;
                    OpenedExactION6stepFile = false;
                    calibLib.UpdateCalibrationParameters(new CalibrationParametersExact12());
                }
                else if (dialog.SelectedTool == "Exact ION 18V 6Stufig (CFG V4)")
                {
                    OpenedExact12File = false;
                    OpenedExactION4StepFile = false;
                    OpenedExactION6stepFile = true;
                    calibLib.UpdateCalibrationParameters(new CalibrationParametersGeneric());
                }
                else if (dialog.SelectedTool == "Exact ION 18V 4Stufig (CFG V3)")
                {
                    OpenedExact12File = false;
                    OpenedExactION4StepFile = true;
                    OpenedExactION6stepFile = false;
                    calibLib.UpdateCalibrationParameters(new CalibrationParameters());
                }
                calibLib.UpdatedSequencer(DiagSequencer);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// To open empty window after connecting the device
        /// </summary>
        public void CreateEmptySettings()
        {
            // With none of the three interface flags set, no new model is created and only the
            // sequencer is handed over.
            if (this.Calibration.IsGenericInterface)
            {
                calibLib.UpdateCalibrationParameters(new CalibrationParametersExact12());
            }
            else if (this.Calibration.IsSpecificInterface)
            {
                calibLib.UpdateCalibrationParameters(new CalibrationParametersGeneric());
            }
            else if (this.Calibration.IsSpecificOldInterface)
            {
                calibLib.UpdateCalibrationParameters(new CalibrationParameters());
            }
            calibLib.UpdatedSequencer(DiagSequencer);
        }

        /// <summary>
        /// Saves XML files to the respective interface that tool is plugged
        /// </summary>
        public void SaveSettings()
        {

            #region SaveFileDialog
            SaveFileDialog dialog = new SaveFileDialog();

            // The detected interface takes precedence over the Opened flags, so parameters loaded
            // offline are saved in the connected tool's format and filter.
            if (this.Calibration.IsGenericInterface || this.Calibration.IsSpecificInterface)
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilter;
            }
            else if (this.Calibration.IsSpecificOldInterface)
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilterOnly4Step;
            }
            else if (OpenedExact12File || OpenedExactION6stepFile)
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilter;
            }
            else
            {
                dialog.Filter = DialogStrings.XmlFileDialogFilterOnly4Step;
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The "as" casts yield null when the loaded model is of another type than the
                    // branch expects. When no branch matches, nothing is written. Serialization
                    // errors only go to the console.
                    if (this.Calibration.IsGenericInterface)
                    {
                        XmlSerializationManager<CalibrationParametersExact12> manager1 = new XmlSerializationManager<CalibrationParametersExact12>();
                        manager1.Model = this.Calibration.Parameters as CalibrationParametersExact12;
                        manager1.Serialize(dialog.FileName);
                    }
                    else if (this.Calibration.IsSpecificInterface)
                    {
                        XmlSerializationManager<CalibrationParametersGeneric> manager2 = new XmlSerializationManager<CalibrationParametersGeneric>();
                        manager2.Model = this.Calibration.Parameters as CalibrationParametersGeneric;
                        manager2.Serialize(dialog.FileName);
                    }
                    else if (this.Calibration.IsSpecificOldInterface)
                    {
                        XmlSerializationManager<CalibrationParameters> manager3 = new XmlSerializationManager<CalibrationParameters>();
                        manager3.Model = this.Calibration.Parameters as CalibrationParameters;
                        manager3.Serialize(dialog.FileName);
                    }
                    else if (OpenedExact12File)
                    {
                        XmlSerializationManager<CalibrationParametersExact12> manager4 = new XmlSerializationManager<CalibrationParametersExact12>();
                        manager4.Model = this.Calibration.Parameters as CalibrationParametersExact12;
                        manager4.Serialize(dialog.FileName);
                    }
                    else if (OpenedExactION6stepFile)
                    {
                        XmlSerializationManager<CalibrationParametersGeneric> manager5 = new XmlSerializationManager<CalibrationParametersGeneric>();
                        manager5.Model = this.Calibration.Parameters as CalibrationParametersGeneric;
                        manager5.Serialize(dialog.FileName);
                    }
                    else if(OpenedExactION4StepFile)
                    {
                        XmlSerializationManager<CalibrationParameters> manager6 = new XmlSerializationManager<CalibrationParameters>();
                        manager6.Model = this.Calibration.Parameters as CalibrationParameters;
                        manager6.Serialize(dialog.FileName);
                    }
                }
                catch(System.Runtime.Serialization.SerializationException)
                {
                    Console.WriteLine("Exception during saving the xml file");
                }
            }
            #endregion

        }

        /// <summary>
        /// Queues a LockTool parameter write. The response goes to EvaluateLockToolResponse, which
        /// only closes the pattern. Before any connect DiagSequencer is null, so AddService throws
        /// and the exception is shown in a box.
        /// </summary>
        public void LockToolFromCFG()
        {
            try
            {
                ComPattern = ScrewDriverComPattern.LockToolFromCFG;
                byte did = IdentifierManager.GetDid(ServiceIdentifierType.ParameterWritePositive,
                               DataIdentifierType.LockTool);

                ParamLockToolCFG parameter = new ParamLockToolCFG();
                ParameterWriteRequest request = new ParameterWriteRequest(parameter);
                ParameterWriteResponse response = new ParameterWriteResponse(parameter);
                DiagSequencer.AddService(request, response);

            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception " + exp.ToString());
            }
        }

        /// <summary>
        /// Same sequence as LockToolFromCFG, with the unlock parameter and the UnLockToolFromCFG
        /// pattern.
        /// </summary>
        public void UnLockToolFromCFG()
        {
            try
            {
                ComPattern = ScrewDriverComPattern.UnLockToolFromCFG;
                byte did = IdentifierManager.GetDid(ServiceIdentifierType.ParameterWritePositive,
                               DataIdentifierType.LockTool);

                ParamUnlockToolCFG parameter = new ParamUnlockToolCFG();
                ParameterWriteRequest request = new ParameterWriteRequest(parameter);
                ParameterWriteResponse response = new ParameterWriteResponse(parameter);
                DiagSequencer.AddService(request, response);

            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception " + exp.ToString());
            }
        }

        /// <summary>
        /// Queues a CheckOkNok read. EvaluateOKNOKResponse stores the first data byte of the answer
        /// in OKNOKStatusvalue and raises OKNOKParameterValueChanged.
        /// </summary>
        public void OKNOKDataRequest()
        {
            try
            {
                ComPattern = ScrewDriverComPattern.OKNOKReading;
                byte did = IdentifierManager.GetDid(ServiceIdentifierType.ParameterReadPositive,
                               DataIdentifierType.CheckOkNok);

                ParamCheckOkNok parameter = new ParamCheckOkNok();
                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse response = new ParameterReadResponse(parameter);
                DiagSequencer.AddService(request, response);

            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception " + exp.ToString());
            }
        }

        /// <summary>Connect the library (using the GUI) with the currently selected device.</summary>
        public void Connect()
        {
            // Shows the device selection dialog owned by the message box owner and connects only
            // when the user confirms with OK.
            ExactDeviceSelectDialog connectFrm = new ExactDeviceSelectDialog();
            connectFrm.StartPosition = FormStartPosition.CenterParent;
            if (connectFrm.ShowDialog(ExtendedMessageBox.MessageBoxOwner) == DialogResult.OK)
            {
                Connect(connectFrm.SelectedDevice);
            }
        }

        /// <summary>Connect the library with a specific device.</summary>
        /// <param name="device">Device to connect to.</param>
        public void Connect(IHidDevice device)
        {
            // Starts the login chain: connect, OEM code, device type, seed, key and UI software
            // version. For 12V tools the hardware error and error array 2 reads follow. Each step
            // is queued by the handler of the previous step, so the state stays ConnectInProgress
            // until the last one calls ChangeState.
            State = ScrewDriverState.ConnectInProgress;
            device.OnDeviceRemoved += new EventHandler(SelectedDevice_OnDeviceRemoved);
            SetDevice(device);
            ComPattern = ScrewDriverComPattern.EstablishConnection;
            DiagSequencer.AddService(new ConnectRequest(), new ConnectResponse());
        }

        /// <summary>
        /// Aborts the loading thread before anything else.
        /// </summary>
        public bool Disconnect()
        {
            if (loadingThread != null)
            {
                loadingThread.Abort();
            }

            // With unwritten changes the user chooses. Cancel returns false and leaves the
            // connection as it is. Yes writes all parameters under WriteBeforeDisconnect, and
            // EvaluateResponse queues the disconnect once CalibrationLib is idle. No disconnects
            // at once.
            if (CheckForUnwrittenParameters && calibLib.UnwrittenChangesAvailable)
            {
                var Result = MessageBox.Show(MessageBoxStrings.Text_UnwrittenParameters, MessageBoxStrings.Title_UnwrittenParameters, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (Result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (Result == DialogResult.Yes)
                {
                    ComPattern = ScrewDriverComPattern.WriteBeforeDisconnect;
                    calibLib.WriteAllParameters();
                }
                else if (Result == DialogResult.No)
                {
                    ComPattern = ScrewDriverComPattern.DisconnectFromDevice;
                    DiagSequencer.AddService(new DisconnectRequest(), new DisconnectResponse());
                }
            }
            else
            {
                ComPattern = ScrewDriverComPattern.DisconnectFromDevice;
                DiagSequencer.AddService(new DisconnectRequest(), new DisconnectResponse());
            }
            // The interface flags are reset right away, before the disconnect response or the
            // deferred write completes.
            ResetInterFaceDetectionName();
            return true;
        }

        /// <summary>
        /// Clears both the offline Opened flags and the calibration interface flags, so the next
        /// load, save or empty-settings call behaves as if no tool had been detected.
        /// </summary>
        public void ResetInterFaceDetectionName()
        {
            OpenedExact12File = false;
            OpenedExactION4StepFile = false;
            OpenedExactION6stepFile = false;
            this.Calibration.IsGenericInterface = false;
            this.Calibration.IsSpecificInterface = false;
            this.Calibration.IsSpecificOldInterface = false;
        }

        /// <summary>
        /// HideUnreadParameters is set before the read starts, so the read uses the new value.
        /// </summary>
        public void ReadAllParameters(bool hideUnreadParameters = false)
        {
            calibLib.HideUnreadParameters = hideUnreadParameters;
            calibLib.ReadAllParameters();
        }

        public void ReadLoggingParameters(List<string> parametersSend,int sequence)
        {
            calibLib.ReadLoggingParameters(parametersSend,sequence);
        }

        #endregion

        public void RestoreParametersXML()
        {
            // After confirmation, restores the default file for the chosen device from
            // XMLFilesFolder and writes it to the tool 2 seconds later. Both branches pass the
            // chosen name to LoadXMLFromFolder in the same way.
            ScrewDriverSelectDialog dialog = new ScrewDriverSelectDialog(interfaceSpecific);
            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (dialog.SelectedDevice != null)
                {
                    if (MessageBox.Show(MessageBoxStrings.Text_RestoreToDefault, MessageBoxStrings.Title_RestoreToDefault,MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0) == DialogResult.Yes)
                    {
                        string Device_FileName = string.Empty;
                        bool resultoflaoding = false;
                        if (interfaceSpecific)
                        {
                            Device_FileName = dialog.SelectedDevice;
                            resultoflaoding = LoadXMLFromFolder(Device_FileName);
                        }
                        else
                        {
                            Device_FileName = dialog.SelectedDevice;
                            Console.WriteLine("Selected Device name :" + Device_FileName);
                            resultoflaoding = LoadXMLFromFolder(Device_FileName);
                            Console.WriteLine("Loading is done");
                        }

                        if (resultoflaoding)
                        {
                            // One-shot 2000 ms delay: AutoReset false fires TimerElapsed once, on
                            // a thread-pool thread, since no synchronizing object is set.
                            System.Timers.Timer timer=new System.Timers.Timer();
                            timer.Interval = 2000;
                            timer.AutoReset = false;
                            timer.Elapsed += new ElapsedEventHandler(TimerElapsed);
                            timer.Start();
                        }

                    }
                }
            }
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            WriteAllParameters();
        }

        /// <summary>
        /// Builds the path from the application folder, XMLFilesFolder and the device name, using
        /// .xml6 for the 12V and ION 6-step interfaces and .xml otherwise. For example, name X with
        /// a 12V tool gives XMLFilesFolder\X.xml6. Returns true only when the file exists and
        /// parses. A missing file shows a box, a parse error is logged, and only IOException is
        /// caught here.
        /// </summary>
        public bool LoadXMLFromFolder(string Device_FileName)
        {
            try
            {
                string FileName = string.Empty;
                string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                string fileCompleteLocation = screwDriverFolder + "\\XMLFilesFolder";
                if (this.Calibration.IsGenericInterface || this.Calibration.IsSpecificInterface)
                {
                    FileName = fileCompleteLocation + "\\" + Device_FileName + ".xml6";
                }
                else
                {
                    FileName = fileCompleteLocation + "\\" + Device_FileName + ".xml";
                }

                if (File.Exists(FileName))
                {
                    if (FileName.EndsWith(".xml6"))
                    {
                        //New implementation
                        if (this.Calibration.IsGenericInterface || this.Calibration.IsSpecificInterface)
                        {
                            if (this.Calibration.IsGenericInterface)
                            {
                                XmlSerializationManager<CalibrationParametersExact12> manager = new XmlSerializationManager<CalibrationParametersExact12>();
                                try
                                {
                                    manager.Deserialize(FileName);
                                }
                                catch (System.Runtime.Serialization.SerializationException)
                                {
                                    LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, FileName));
                                    return false;
                                }
                                calibLib.UpdateCalibrationParameters(manager.Model);
                            }
                            else if (this.Calibration.IsSpecificInterface)
                            {
                                XmlSerializationManager<CalibrationParametersGeneric> manager = new XmlSerializationManager<CalibrationParametersGeneric>();
                                try
                                {
                                    manager.Deserialize(FileName);
                                }
                                catch (System.Runtime.Serialization.SerializationException)
                                {
                                    LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, FileName));
                                    return false;
                                }
                                calibLib.UpdateCalibrationParameters(manager.Model);
                            }
                        }
                    }
                    else
                    {
                        // Mirrors the .xml branch of LoadSettings: the 4-step model is converted
                        // through the constructors for the newer interfaces and kept as is for the
                        // old one.
                        XmlSerializationManager<CalibrationParameters> manager = new XmlSerializationManager<CalibrationParameters>();
                        try
                        {
                            manager.Deserialize(FileName);
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            LogManager.Instance.Error(string.Format(LogMessages.Error_DuringLoadingFile, FileName));
                            return false;
                        }
                        if (this.Calibration.IsGenericInterface)
                        {
                            calibLib.UpdateCalibrationParameters(new CalibrationParametersExact12(manager.Model));
                        }
                        else if (this.Calibration.IsSpecificInterface)
                        {
                            calibLib.UpdateCalibrationParameters(new CalibrationParametersGeneric(manager.Model));
                        }
                        else
                        {
                            calibLib.UpdateCalibrationParameters(manager.Model);
                        }
                    }
                    calibLib.UpdatedSequencer(DiagSequencer);
                    return true;
                }
                else
                {
                    MessageBox.Show("Selected device name does not have xml file present in Folder");
                }
            }
            catch (IOException exp)
            {
                MessageBox.Show("Exception: " + exp.ToString());
            }
            return false;
        }

        public void WriteAllParameters()
        {
            calibLib.WriteAllParameters();
        }

        #region Settings

        public void LoadMessageBoxSettings()
        {
            // Reads ScrewDriverSettings.xml from the per-user, per-domain isolated store. A null
            // model falls back to defaults, and UpdatedDesciption runs in both cases.
            IsolatedStorageFile storeForUser = IsolatedStorageFile.GetUserStoreForDomain();
            XmlSerializationManager<ScrewDriverSettings> manager = new XmlSerializationManager<ScrewDriverSettings>();
            manager.Deserialize(storeForUser, "ScrewDriverSettings.xml");
            if (manager.Model != null)
            {
                Settings = manager.Model;
            }
            else
            {
                Settings = new ScrewDriverSettings();
            }
            Settings.UpdatedDesciption();
        }

        public void SaveMessageBoxSettings()
        {
            // Writes the current Settings to the same isolated store file that
            // LoadMessageBoxSettings reads.
            IsolatedStorageFile storeForUser = IsolatedStorageFile.GetUserStoreForDomain();
            XmlSerializationManager<ScrewDriverSettings> manager = new XmlSerializationManager<ScrewDriverSettings>();
            manager.Model = Settings;
            manager.Serialize(storeForUser, "ScrewDriverSettings.xml");
        }

        #endregion

        public void StartEMCTesting()
        {
            try
            {
                // EvaluateEMCResponse queues another EMC request 200 ms after each positive
                // answer, so testing runs as a loop until the pattern is changed.
                ComPattern = ScrewDriverComPattern.StartEMCTesting;
                DiagSequencer.AddService(new EMCTestingRequest(), new EMCTestingResponse());
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception:" + exp.ToString());
            }
        }

        public void StopEMCTesting()
        {
            try
            {
                // After the 300 ms pause the pattern becomes DisconnectFromDevice. The next EMC
                // answer is then routed to EvaluateDisconnectResposne, which queues no further EMC
                // request, and the loop ends.
                System.Threading.Thread.Sleep(300);
                ComPattern = ScrewDriverComPattern.DisconnectFromDevice;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception:" + exp.ToString());
            }
        }

        /// <summary>
        /// Asks for a hex file. On a connected tool the bootloader start is requested first, and
        /// flashing follows in EvaluateStartBootloaderResponse. Without a connection, flashLib
        /// flashes the chosen file directly.
        /// </summary>
        public void UpdateIONFirmware()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = DialogStrings.HexFileDialogFilter;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.flashLib.HexFile = fileDialog.FileName;
                if (State == ScrewDriverState.Connected)
                {
                    OldFirmwareUpdateEol = 1;
                    ComPattern = ScrewDriverComPattern.StartBootloader;
                    byte did = IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.StartBootloader);
                    ConnectRequest request = new ConnectRequest { DataIdentifier = did };
                    ConnectResponse response = new ConnectResponse { DataIdentifier = did };
                    DiagSequencer.AddService(request, response);
                }
                else
                {
                    this.flashLib.Flash();
                }
            }
        }

        /// <summary>
        /// Ends the DFU process started by stmflash.
        /// </summary>
        public void CloseDFUExample()
        {
            stmflash.KillDfuProcess();
        }

        /// <summary>
        /// Entry point of the combined update. The chosen .bin is copied to
        /// SingleFirmwareUpdateFile\Exact12Firmware.bin, and ExtractSingleUpdateFile splits and
        /// checks it. If a DFU device is already present the IFU is flashed at once. Otherwise the
        /// MCU image is sent first over USB, and the IFU follows once the MCU reports 100 percent.
        /// Nothing happens while progressBarStillThere is set.
        /// </summary>
        public void StartUpdateTogether()
        {
            try
            {
                if (!progressBarStillThere)
                {
                    string extension = string.Empty;
                    string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "Bin Files|*.bin";
                    fileDialog.Title = "Select bin file";
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        extension = Path.GetExtension(fileDialog.FileName);
                        if (extension == ".bin")
                        {
                            //Moving UpdatedFile into DFU_FW_FILE
                            string destFile = screwDriverFolder + "\\SingleFirmwareUpdateFile\\Exact12Firmware.bin";
                            // The copy overwrites any earlier Exact12Firmware.bin, which the
                            // extraction script reads from its working folder.
                            byte[] ba = File.ReadAllBytes(fileDialog.FileName);
                            File.WriteAllBytes(destFile, ba);

                            bool result = ExtractSingleUpdateFile();
                            Console.WriteLine("Result of the exraction : " + result.ToString());
                            if (result)
                            {

                                // A DFU device is present now. A running DFU process is killed and
                                // the 30-second IFU timer is stopped before AutoUpdateIFU flashes
                                // through DFU.
                                if (FindDFUDevice())
                                {
                                    stmflash.KillDfuProcess();
                                    //Checking timer and stopping it
                                    if ((timer != null) && (timer.Enabled))
                                    {
                                        timer.Enabled = false;
                                        timer.Stop();
                                    }
                                    resultDfuDevice = true;
                                    AutoUpdateIFU();
                                   
                                }
                                else
                                {
                                    // No DFU device: progress and the retry count start from zero
                                    // before the automatic MCU upload.
                                    IFUProgress = 0;
                                    RetryCount = 0;
                                    AutoUpdateMcu();                                    
                                }
                            }
                            else
                            {
                                MessageBox.Show(MessageBoxStrings.Text_SelectProperBinFile, MessageBoxStrings.Title_Warning,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show(MessageBoxStrings.Text_SelectBinFile, MessageBoxStrings.Title_Warning,
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }

                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

        }

 

        /// <summary>
        /// Second half of the combined update. It validates
        /// SingleFirmwareUpdateFile\UpdateIFUOriginal.bin the same way UpdateFirmware validates a
        /// chosen file and writes the resulting hex text to Sample.hex. It then flashes through DFU
        /// when resultDfuDevice is set, or sets UpdateTime to 2 and asks the tool to start its
        /// bootloader. A missing source file makes ReadAllBytes throw, and the inner catch shows
        /// that message.
        /// </summary>
        public void AutoUpdateIFU()
        {
            try
            {
                Console.WriteLine("Inside AutoUpdateIFU ScrewDriver " + this.State.ToString());

                try
                {
                    string extension = string.Empty;
                    string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                    string validation_FileName = screwDriverFolder + "\\SingleFirmwareUpdateFile\\UpdateIFUOriginal.bin";

                    if (File.Exists(validation_FileName))
                    {
                        try
                        {
                            Console.WriteLine(" ======UpdateIFUOriginal.bin is present========= ");
                        }
                        catch (IOException excp)
                        {
                            Console.WriteLine(excp.Message + "\n Cannot execute the bat file.");
                        }
                    }
                    else
                    {
                        Console.WriteLine("AutoUpdate file is not present in location");
                    }

                    string final_FileName = screwDriverFolder + "\\Sample.hex";

                    Console.WriteLine("before AddFile ScrewDriver " + this.State.ToString());
                    extension = Path.GetExtension(validation_FileName);
                    Console.WriteLine("Inside getting file ScrewDriver " + this.State.ToString());
                    if (extension == ".bin")
                    {
                        //copy this file into ValidationFolder
                        string destFile = screwDriverFolder + "\\ExtractValidationFiles\\UpdateIFU.bin";
                        byte[] ba = File.ReadAllBytes(validation_FileName);
                        File.WriteAllBytes(destFile, ba);
                        // SecurityCheck leaves its verdict in flag and returns the path of the hex
                        // file it produced; the path is returned even for an invalid file.
                        s_path = SecurityCheck();
                        if (flag)
                        {
                            Console.WriteLine("Inside Checking flag value ScrewDriver " + this.State.ToString());
                            string text = File.ReadAllText(s_path);
                            File.WriteAllText(final_FileName, text);

                            // The extracted source is deleted only in the combined flow after the
                            // MCU part, when UpdateTime is 1.
                            if ((File.Exists(validation_FileName)) && (UpdateTime==1))
                            {
                                try
                                {
                                    File.Delete(validation_FileName);
                                    Console.WriteLine("\n  deleting successfull");
                                }
                                catch (Exception exp)
                                {
                                    Console.WriteLine(exp.Message + "\n Cannot delete the file");
                                }
                            }
                            else
                            {
                                Console.WriteLine("\n Deletion Unsuccessfull");
                            }
                            // The DFU path flashes here directly. The bootloader path below
                            // flashes later, when EvaluateStartBootloaderResponse sees the
                            // StartBootloader answer from a 12V tool.
                            if (resultDfuDevice)
                            {
                                IFUProgress = 75;
                                stmflash.Flash();
                                resultDfuDevice = false;
                            }
                            else
                            {
                                // UpdateTime 2 makes the next Finished response, or
                                // EvaluateErrorArray2 after the reconnect, close the IFU part and
                                // the CompleteProgress window.
                                UpdateTime = 2;
                                RecordProgressForIFU = 1;
                                ComPattern = ScrewDriverComPattern.StartBootloader;
                                byte did = IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.StartBootloader);
                                ConnectRequest request = new ConnectRequest { DataIdentifier = did };
                                ConnectResponse response = new ConnectResponse { DataIdentifier = did };
                                DiagSequencer.AddService(request, response);
                                Console.WriteLine("After DiagSequencer.AddService " + this.State.ToString());
                            }
                        }
                        else
                        {
                            MessageBox.Show(MessageBoxStrings.Text_SelectProperBinFile, MessageBoxStrings.Title_Warning,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                        }
                    }
                    else
                    {
                        MessageBox.Show(MessageBoxStrings.Text_SelectBinFile, MessageBoxStrings.Title_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

        }

        /// <summary>
        /// Validates SingleFirmwareUpdateFile\UpdateMCUOriginal.bin and starts an MCU upload marked
        /// as automatic. RetryMcuFirmwareUpdate calls it again on a stall, and so do the Finished
        /// handlers while MCUUpdateFinished is still 1.
        /// </summary>
        public void AutoUpdateMcu()
        {
            try
            {
                string extension = string.Empty;
                string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                string validation_FileName = screwDriverFolder + "\\SingleFirmwareUpdateFile\\UpdateMCUOriginal.bin";

                if (File.Exists(validation_FileName))
                {
                    try
                    {
                        Console.WriteLine(" ======UpdateIFUOriginal.bin is present========= ");
                    }
                    catch (IOException excp)
                    {
                        Console.WriteLine(excp.Message + "\n Cannot execute the bat file.");
                    }
                }

                extension = Path.GetExtension(validation_FileName);
                if (extension == ".bin")
                {
                    //copy this file into ValidationFolder
                    string destFile = screwDriverFolder + "\\ExtractMCUValidationFiles\\UpdateMCU.bin";
                    // The image is written twice: into ExtractMCUValidationFiles for
                    // SecurityCheckMCU, and into the application folder, where
                    // EvaluateStartUpdateMcuResponse reads UpdateMCU.bin to size its chunks and
                    // progress steps.
                    string destFile1 = screwDriverFolder + "\\UpdateMCU.bin";
                    byte[] ba = File.ReadAllBytes(validation_FileName);
                    File.WriteAllBytes(destFile, ba);
                    File.WriteAllBytes(destFile1, ba);

                    SecurityCheckMCU();
                    if (flag1)
                    {
                        AutoUpdateMcuTrigger = true;
                        MCUUpdateFinished = 1;
                        ComPattern = ScrewDriverComPattern.McuUpdate;
                        Console.WriteLine("Inside update MCU:" + State.ToString());
                        byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu,
                            DataIdentifierType.SoftwareUpdateRequestMcu);
                        McuUpdateMessageRequest request_UMR = new McuUpdateMessageRequest { DataIdentifier = did };
                        McuUpdateMessageResponse response_UMR = new McuUpdateMessageResponse { DataIdentifier = did };
                        DiagSequencer.AddService(request_UMR, response_UMR);
                        Console.WriteLine(BaseResponse.Response);
                        // The upload counters are reset here. add back at 0 makes the first
                        // response keep filePointer at 0, so the first chunk starts at the
                        // beginning of the file.
                        showProgress = 0;
                        filePointer = 0;
                        add = 0;
                        Responseval = 0;
                        Reached90 = 0;
                        CountSameTimes = 0;
                        CountTimes = 0;
                    }
                    else
                    {
                        MessageBox.Show(MessageBoxStrings.Text_SelectProperBinFile, MessageBoxStrings.Title_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }
                }
                else
                {
                    MessageBox.Show(MessageBoxStrings.Text_SelectBinFile, MessageBoxStrings.Title_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

        }

        /// <summary>
        /// Runs ExtractToolFirmwareFiles.bat in SingleFirmwareUpdateFile and waits for it to exit.
        /// It then checks Exact12Firmware.bin against the CalculatedToolChecksum.bin and
        /// CalculatedToolLength.bin files the script writes. Bytes from offset 4 of the firmware
        /// file are compared with the calculated checksum, and its first bytes with the calculated
        /// length. Afterwards both calculated files are deleted. Open and read failures show a box.
        /// </summary>
        public bool ExtractSingleUpdateFile()
        {
            string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
            string toolFirmwareExtract_FileName = screwDriverFolder + "\\SingleFirmwareUpdateFile\\ExtractToolFirmwareFiles.bat";
            string binToHexExtract_FileName = screwDriverFolder + "\\ExtractValidationFiles\\BinToHexUpdatefile.bat";
            string validationFolder = screwDriverFolder + "\\SingleFirmwareUpdateFile";
            if (File.Exists(toolFirmwareExtract_FileName))
            {   
                Console.WriteLine(" ======ExtractToolFirmwareFiles.bat is present========= ");
                try
                {

                    Process process = new Process();
                    process.StartInfo.FileName = toolFirmwareExtract_FileName;
                    process.StartInfo.WorkingDirectory = validationFolder;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    process.WaitForExit();
                    Console.WriteLine("Executed Successfully");

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                    Console.WriteLine(exp.Message + "\n Cannot execute the bat file.");
                }
            }
            else
            {
                Console.WriteLine("Executed UnSuccessfully");
            }

            //checking 
            try
            {
                br_MCUIFU = new BinaryReader(new FileStream(validationFolder + "\\CalculatedToolChecksum.bin", FileMode.Open));
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }
            try
            {
                br2_MCUIFU = new BinaryReader(new FileStream(validationFolder + "\\Exact12Firmware.bin", FileMode.Open));
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {
                br3_MCUIFU = new BinaryReader(new FileStream(validationFolder + "\\CalculatedToolLength.bin", FileMode.Open));
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {

                #region MCUIFU Files

                //array variable to store the obtained values
                byte[] CalculatedCheckSum_MCUIFU = br_MCUIFU.ReadBytes(8);
                // Eight bytes are read from each file. The checksum comparison indexes the
                // firmware bytes at i + 4, and the length comparison at i.
                byte[] CalculatedLength_MCUIFU = br3_MCUIFU.ReadBytes(8);
                byte[] OriginalCheckSumLength_MCUIFU = br2_MCUIFU.ReadBytes(8);
                int count = 0, count2 = 0;


                //Comparing the Binary file's CheckSum with the hex file checkSum
                for (int i = 0; i < CalculatedCheckSum_MCUIFU.Length; i++)
                {
                    Console.WriteLine("CheckSum Array::::" + CalculatedCheckSum_MCUIFU[i].ToString() + " " + OriginalCheckSumLength_MCUIFU[i + 4].ToString());
                    if ((CalculatedCheckSum_MCUIFU[i]) == (OriginalCheckSumLength_MCUIFU[i + 4]))
                    {

                        count++;
                    }
                    Console.WriteLine("Length Array::::" + CalculatedLength_MCUIFU[i].ToString() + " " + OriginalCheckSumLength_MCUIFU[i].ToString());
                    if ((CalculatedLength_MCUIFU[i]) == (OriginalCheckSumLength_MCUIFU[i]))
                    {
                        count2++;
                    }
                }

                // Each comparison needs exactly four matching positions; more or fewer matches
                // make the file invalid.
                if ((count == 4) && (count2 == 4))
                {
                    flag_MCUIFU = true;
                    Console.WriteLine("CheckSum and length of both the files are same::::::: Valid File");
                }
                else
                {
                    flag_MCUIFU = false;
                    Console.WriteLine("CheckSum and length of both the files are not same::::::: Invalid File");
                }

                //Closing the binary reader
                br_MCUIFU.Close();
                br2_MCUIFU.Close();
                br3_MCUIFU.Close();
                //deleting the CalculatedChecksum.bin file
                string file_Path = validationFolder + "\\CalculatedToolChecksum.bin";
                string file_Path1 = validationFolder + "\\CalculatedToolLength.bin";
                if (File.Exists(file_Path) && File.Exists(file_Path1))
                {
                    try
                    {
                        File.Delete(file_Path);
                        File.Delete(file_Path1);
                        Console.WriteLine("\n  deleting successfull");
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine(exp.Message + "\n Cannot delete the file");
                    }
                }
                else
                {
                    Console.WriteLine("\n Deletion Unsuccessfull");
                }
                #endregion
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                Console.WriteLine(exp.Message + "\n Cannot read from file.");
            }
            return flag_MCUIFU;

        }

        /// <summary>
        /// Manual IFU update. The chosen .bin is copied to ExtractValidationFiles\UpdateIFU.bin,
        /// checked by SecurityCheck, and the resulting hex text is copied to Sample.hex in the
        /// application folder. A DFU device that is present is flashed directly; otherwise a
        /// bootloader start is requested and flashing follows on its answer.
        /// </summary>
        public void UpdateFirmware()
        {
            try
            {
                Console.WriteLine("Inside UpdateFirmware ScrewDriver " + this.State.ToString());

                try
                {
                    string extension = string.Empty;
                    string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                    string final_FileName = screwDriverFolder + "\\Sample.hex";
                    Console.WriteLine("before AddFile ScrewDriver " + this.State.ToString());
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Filter = "Bin files|*.bin|All files|*.*";
                    fileDialog.Title = "Select bin file";
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        extension = Path.GetExtension(fileDialog.FileName);
                        Console.WriteLine("Inside getting file ScrewDriver " + this.State.ToString());
                        // A file without the .bin extension falls through without a message; a
                        // failed check shows the proper-bin-file warning.
                        if (extension == ".bin")
                        {
                            //copy this file into ValidationFolder
                            string destFile = screwDriverFolder + "\\ExtractValidationFiles\\UpdateIFU.bin";
                            byte[] ba = File.ReadAllBytes(fileDialog.FileName);
                            File.WriteAllBytes(destFile, ba);

                            s_path = SecurityCheck();
                            if (flag)
                            {
                                Console.WriteLine("Inside Checking flag value ScrewDriver " + this.State.ToString());
                                string text = File.ReadAllText(s_path);
                                File.WriteAllText(final_FileName, text);

                                if (FindDFUDevice())
                                {
                                    stmflash.Flash();
                                }
                                else
                                {
                                    ComPattern = ScrewDriverComPattern.StartBootloader;
                                    byte did = IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.StartBootloader);
                                    ConnectRequest request = new ConnectRequest { DataIdentifier = did };
                                    ConnectResponse response = new ConnectResponse { DataIdentifier = did };
                                    DiagSequencer.AddService(request, response);
                                    Console.WriteLine("After DiagSequencer.AddService " + this.State.ToString());
                                }

                            }
                            else
                            {
                                MessageBox.Show(MessageBoxStrings.Text_SelectProperBinFile, MessageBoxStrings.Title_Warning,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(MessageBoxStrings.Text_SelectBinFile, MessageBoxStrings.Title_Warning,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

        }

        /// <summary>
        /// SetupDi flags: list only devices present now, and treat the class GUID as a device
        /// interface class. MAX_TRIES bounds the polling in FindDFUDevice.
        /// </summary>
        const int DIGCF_PRESENT = 0x02;
        const int DIGCF_DEVICEINTERFACE = 0x10;
        const int MAX_TRIES = 10;

        /// <summary>
        /// Polls up to MAX_TRIES times, 100 ms apart, counting interfaces of GUID_DFU. The first
        /// pass that finds any interface ends the polling. Returns true only for exactly one
        /// interface, so two DFU devices give false, as does none after the 10 tries, about one
        /// second. The device info list is released in finally, and any error is rethrown as a
        /// plain Exception carrying only the message.
        /// </summary>
        public bool FindDFUDevice()
        {
            int tries = MAX_TRIES;

            uint memberIdx = 0;
            System.Guid guid = GUID_DFU;

            Win32Usb.DeviceInterfaceData oInterfaceData = new Win32Usb.DeviceInterfaceData();
            oInterfaceData.Size = Marshal.SizeOf(oInterfaceData);
            Win32Usb.DeviceInterfaceDetailData oDetailData = new Win32Usb.DeviceInterfaceDetailData();

            UInt32 propRequiredSize = 0;

            IntPtr hDeviceInfoSet = Win32Usb.SetupDiGetClassDevs(ref guid, null, IntPtr.Zero, DIGCF_DEVICEINTERFACE | DIGCF_PRESENT);
            IntPtr DevicePathName = IntPtr.Zero;

            try
            {
                // On failure the Win32 error code from GetLastWin32Error is put into the exception
                // text.
                if (hDeviceInfoSet == INVALID_HANDLE_VALUE)
                    throw new Exception("SetupDiGetClassDevs returned error=" + Marshal.GetLastWin32Error());

                while (tries-- > 0)
                {
                    memberIdx = 0;

                    // memberIdx ends as the number of interfaces found, since enumeration stops at
                    // the first index that has none.
                    while (Win32Usb.SetupDiEnumDeviceInterfaces(hDeviceInfoSet, 0, ref guid, memberIdx, ref oInterfaceData))
                    {
                        memberIdx++;
                    }

                    // Device(s) found, everything is ok
                    if (memberIdx != 0)
                        break;

                    Thread.Sleep(100);
                }

                if (1 == memberIdx)
                {
                    return true;
                }
            }
            catch (Exception excp)
            {
                throw new Exception(excp.Message);
            }
            finally
            {
                Win32Usb.SetupDiDestroyDeviceInfoList(hDeviceInfoSet);
            }
            return false;
        }

        /// <summary>
        /// Runs ExtractValidationFiles.bat in ExtractValidationFiles, which writes
        /// CalculatedChecksum.bin and CalculatedLength.bin for UpdateIFU.bin, then compares them
        /// with the file's first eight bytes. Only for a valid file is BinToHexUpdatefile.bat run
        /// to produce UpdateIFU.hex. The verdict goes to flag, and the returned hex path is the
        /// same whether the file is valid or not.
        /// </summary>
        private string SecurityCheck()
        {
            Console.WriteLine("Inside SecurityCheck ScrewDriver " + State.ToString());
            //check for validation files and operation file for bat and hex file.
            string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
            string validation_FileName = screwDriverFolder + "\\ExtractValidationFiles\\ExtractValidationFiles.bat";
            string binToHex_FileName = screwDriverFolder + "\\ExtractValidationFiles\\BinToHexUpdatefile.bat";
            string validationFolder = screwDriverFolder + "\\ExtractValidationFiles";
            if (File.Exists(validation_FileName))
            {
                Console.WriteLine(" ======ExtractValidationFiles.bat is present========= ");
                try
                {

                    Process process = new Process();
                    process.StartInfo.FileName = validation_FileName;
                    process.StartInfo.WorkingDirectory = validationFolder;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    process.WaitForExit();
                    Console.WriteLine("Executed Successfully");

                }
                catch (IOException excp)
                {
                    Console.WriteLine(excp.Message + "\n Cannot execute the bat file.");
                }

            }
            else
            {
                Console.WriteLine("Executed UnSuccessfully");
            }
            //checking 
            try
            {
                br = new BinaryReader(new FileStream(validationFolder + "\\CalculatedChecksum.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {
                br2 = new BinaryReader(new FileStream(validationFolder + "\\UpdateIFU.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {
                br3 = new BinaryReader(new FileStream(validationFolder + "\\CalculatedLength.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {
                //array variable to store the obtained values
                byte[] CalculatedCheckSum = br.ReadBytes(8);
                // Eight checksum bytes are read, of which CheckSumMatches uses the first four. The
                // file's first four bytes hold the stored length and the next four the embedded
                // checksum.
                byte[] CalculatedLength = br3.ReadBytes(4);
                byte[] OriginalCheckSum = br2.ReadBytes(4);
                byte[] EmbeddedCheckSum = br2.ReadBytes(4);

                //Closing the binary reader
                br.Close();
                br2.Close();
                br3.Close();

                byte[] file_detection_byte_IFU;
                try
                {
                    br_FileDetection_IFU = new BinaryReader(new FileStream(validationFolder + "\\UpdateIFU.bin", FileMode.Open));
                }
                catch (IOException excp)
                {
                    Console.WriteLine(excp.Message + "\n Cannot open file.");
                }
                file_detection_byte_IFU = br_FileDetection_IFU.ReadBytes(1024);
                br_FileDetection_IFU.Close();

                // Both four-byte values are stored big-endian, so on little-endian machines they
                // are reversed before BitConverter. For example, length bytes 00 00 04 10 give
                // 1040.
                if (System.BitConverter.IsLittleEndian)
                    Array.Reverse(CalculatedLength);

                int CalculatedLength_int = BitConverter.ToInt32(CalculatedLength, 0);
                Console.WriteLine("Verification length array int: {0}", CalculatedLength_int);

                if (System.BitConverter.IsLittleEndian)
                    Array.Reverse(OriginalCheckSum);


                int OriginalCheckSum_int = BitConverter.ToInt32(OriginalCheckSum, 0);
                Console.WriteLine("Verification Actual array int: {0}", OriginalCheckSum_int);
                // The calculated length must be the stored value plus 16, and the first four
                // checksum bytes must match. For example, a calculated 1040 requires the stored
                // bytes 00 00 04 00, which is 1024.
                if (((CalculatedLength_int - 16) == OriginalCheckSum_int) && CheckSumMatches(CalculatedCheckSum, EmbeddedCheckSum))
                {
                    flag = true;
                    Console.WriteLine("length of both the files are same::::::: Valid File");
                }
                else
                {
                    flag = false;
                }

                //deleting the CalculatedChecksum.bin and calculatedLength.bin file
                string file_Path = validationFolder + "\\CalculatedChecksum.bin";
                string file_Path2 = validationFolder + "\\CalculatedLength.bin";
                if (File.Exists(file_Path) && (File.Exists(file_Path2)))
                {
                    try
                    {
                        File.Delete(file_Path);
                        File.Delete(file_Path2);
                        Console.WriteLine("\n  deleting successfull");
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine(exp.Message + "\n Cannot delete the file");
                    }
                }
                else
                {
                    Console.WriteLine("\n Deletion Unsuccessfull");
                }
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot read from file.");
            }

            // The hex conversion runs only for a valid file, so callers must check flag before
            // using the returned path.
            if (flag)
            {
                if (File.Exists(binToHex_FileName))
                {
                    Console.WriteLine(" ======BinToHexUpdatefile.bat is present========= ");
                    try
                    {

                        Process process = new Process();
                        process.StartInfo.FileName = binToHex_FileName;
                        process.StartInfo.WorkingDirectory = validationFolder;
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.Start();
                        process.WaitForExit();
                        Console.WriteLine("Executed Successfully");

                    }
                    catch (IOException excp)
                    {
                        Console.WriteLine(excp.Message + "\n Cannot execute the bat file.");
                    }
                }
                else
                {
                    Console.WriteLine("Executed UnSuccessfully");
                }
            }
            else
            {
                Console.WriteLine("=============Invalid file =========");
            }

            return (validationFolder + "\\UpdateIFU.hex");
        }

        /// <summary>
        /// Manual MCU update. It validates the chosen .bin like AutoUpdateMcu but leaves
        /// AutoUpdateMcuTrigger unset, so a stall shows the failure message instead of retrying,
        /// and no IFU step follows at 100 percent.
        /// </summary>
        public void UpdateFirmwareMcu()
        {
            try
            {
                string extension = string.Empty;
                string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Bin Files|*.bin";
                fileDialog.Title = "Select bin file";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    extension = Path.GetExtension(fileDialog.FileName);
                    if (extension == ".bin")
                    {
                        //copy this file into ValidationFolder
                        string destFile = screwDriverFolder + "\\ExtractMCUValidationFiles\\UpdateMCU.bin";
                        string destFile1 = screwDriverFolder + "\\UpdateMCU.bin";
                        byte[] ba = File.ReadAllBytes(fileDialog.FileName);
                        File.WriteAllBytes(destFile, ba);
                        File.WriteAllBytes(destFile1, ba);
                        SecurityCheckMCU();
                        if (flag1)
                        {
                            ComPattern = ScrewDriverComPattern.McuUpdate;
                            byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdateRequestMcu);
                            McuUpdateMessageRequest request_UMR = new McuUpdateMessageRequest { DataIdentifier = did };
                            McuUpdateMessageResponse response_UMR = new McuUpdateMessageResponse { DataIdentifier = did };
                            DiagSequencer.AddService(request_UMR, response_UMR);
                            Console.WriteLine(BaseResponse.Response);
                            showProgress = 0;
                            filePointer = 0;
                            add = 0;
                            Responseval = 0;
                            Reached90 = 0;
                            CountSameTimes = 0;
                            CountTimes = 0;
                        }
                        else
                        {
                            MessageBox.Show(MessageBoxStrings.Text_SelectProperBinFile, MessageBoxStrings.Title_Warning,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(MessageBoxStrings.Text_SelectBinFile, MessageBoxStrings.Title_Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Whether the first four bytes of the checksum the validation script calculated equal the
        /// checksum in the update file's header.
        /// </summary>
        private static bool CheckSumMatches(byte[] calculatedCheckSum, byte[] embeddedCheckSum)
        {
            // The loop stops after four bytes or at the end of the shorter array. A short read of
            // three bytes can therefore count at most three and fails.
            int checkSumCount = 0;
            for (int i = 0; i < 4 && i < calculatedCheckSum.Length && i < embeddedCheckSum.Length; i++)
            {
                if (calculatedCheckSum[i] == embeddedCheckSum[i])
                {
                    checkSumCount++;
                }
            }
            return checkSumCount == 4;
        }

        /// <summary>
        /// Same validation as SecurityCheck, for ExtractMCUValidationFiles\UpdateMCU.bin, using
        /// ExtractMCUValidationFiles.bat and no hex conversion. The verdict goes to flag1.
        /// </summary>
        private void SecurityCheckMCU()
        {
            Console.WriteLine("Inside SecurityCheck MCU " + State.ToString());
            //check for validation files and operation file for bat and hex file.
            string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
            string validation_FileName = screwDriverFolder + "\\ExtractMCUValidationFiles\\ExtractMCUValidationFiles.bat";
            string validationFolder = screwDriverFolder + "\\ExtractMCUValidationFiles";
            if (File.Exists(validation_FileName))
            {
                Console.WriteLine(" ======ExtractMCUValidationFiles.bat is present========= ");
                try
                {

                    Process process = new Process();
                    process.StartInfo.FileName = validation_FileName;
                    process.StartInfo.WorkingDirectory = validationFolder;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    process.WaitForExit();
                    Console.WriteLine("Executed Successfully");

                }
                catch (IOException excp)
                {
                    Console.WriteLine(excp.Message + "\n Cannot execute the ExtractMCUValidationFiles bat file.");
                }

            }
            else
            {
                Console.WriteLine("Executed UnSuccessfully");
            }
            //checking 
            try
            {
                br_MCU = new BinaryReader(new FileStream(validationFolder + "\\CalculatedChecksum.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }

            try
            {
                br2_MCU = new BinaryReader(new FileStream(validationFolder + "\\UpdateMCU.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }
            try
            {
                br3_MCU = new BinaryReader(new FileStream(validationFolder + "\\CalculatedLength.bin", FileMode.Open));
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot open file.");
            }
            try
            {
                //array variable to store the obtained values
                byte[] CalculatedCheckSum = br_MCU.ReadBytes(8);
                byte[] CalculatedLength = br3_MCU.ReadBytes(4);
                byte[] OriginalCheckSum = br2_MCU.ReadBytes(4);
                byte[] EmbeddedCheckSum = br2_MCU.ReadBytes(4);

                //Closing the binary reader
                br_MCU.Close();
                br2_MCU.Close();
                br3_MCU.Close();

                byte[] file_detection_byte_MCU;
                try
                {
                    br_FileDetection_MCU = new BinaryReader(new FileStream(validationFolder + "\\UpdateMCU.bin", FileMode.Open));
                }
                catch (IOException excp)
                {
                    Console.WriteLine(excp.Message + "\n Cannot open file.");
                }
                file_detection_byte_MCU = br_FileDetection_MCU.ReadBytes(16);
                br_FileDetection_MCU.Close();

                if (System.BitConverter.IsLittleEndian)
                    Array.Reverse(CalculatedLength);

                int CalculatedLength_int = BitConverter.ToInt32(CalculatedLength, 0);
                Console.WriteLine("MCU Verification length array int: {0}", CalculatedLength_int);

                if (System.BitConverter.IsLittleEndian)
                    Array.Reverse(OriginalCheckSum);


                int OriginalCheckSum_int = BitConverter.ToInt32(OriginalCheckSum, 0);
                Console.WriteLine("MCU Verification Actual array int: {0}", OriginalCheckSum_int);
                // The same rule as for the IFU: a calculated length of 1040 requires the file's
                // first four bytes to read 1024 big-endian, and the first four checksum bytes to
                // equal file bytes 4 to 7.
                if (((CalculatedLength_int - 16) == OriginalCheckSum_int) && CheckSumMatches(CalculatedCheckSum, EmbeddedCheckSum))
                {
                    flag1 = true;
                    Console.WriteLine("length of both the files are same::::::: Valid File");
                }
                else
                {
                    flag1 = false;
                    Console.WriteLine("length of both the files are not same::::::: Invalid File");

                }


                //deleting the CalculatedChecksum.bin file
                string file_Path = validationFolder + "\\CalculatedChecksum.bin";
                string file_Path2 = validationFolder + "\\CalculatedLength.bin";
                if (File.Exists(file_Path) && (File.Exists(file_Path2)))
                {
                    try
                    {
                        File.Delete(file_Path);
                        File.Delete(file_Path2);
                        Console.WriteLine("\n  deleting successfull");
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine(exp.Message + "\n Cannot delete the file");
                    }
                }
                else
                {
                    Console.WriteLine("\n Deletion Unsuccessfull");
                }
            }
            catch (IOException excp)
            {
                Console.WriteLine(excp.Message + "\n Cannot read from file.");
            }
        }

        #region Private methods

        /// <summary>
        /// Throws for a null device. A previous sequencer is stopped before a new one is built over
        /// UsbTransportProtocol for this device, and its progress event is wired to
        /// SequencerOnSequenceProgress. ComPattern is reset so the new sequencer starts without an
        /// old pattern.
        /// </summary>
        private void SetDevice(IHidDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            UsedHidDevice = device;
            if (DiagSequencer != null)
            {
                DiagSequencer.Stop();
            }
            DiagSequencer = new Sequencer(new UsbTransportProtocol(UsedHidDevice));
            DiagSequencer.OnSequenceProgress += SequencerOnSequenceProgress;
            ComPattern = ScrewDriverComPattern.None;
        }

        /// <summary>
        /// Stops the sequencer and the loading window and marks the library NotConnected.
        /// DiagSequencer is stopped but kept, so a later SetDevice stops it again before replacing
        /// it.
        /// </summary>
        private void SelectedDevice_OnDeviceRemoved(object sender, EventArgs e)
        {
            if (DiagSequencer != null)
            {
                DiagSequencer.Stop();
            }
            if (loadingThread != null)
            {
                loadingThread.Abort();
            }
            ChangeState(ScrewDriverState.NotConnected);
        }

        /// <summary>
        /// Only received messages are evaluated; transmit notifications and other actions are
        /// ignored.
        /// </summary>
        private void SequencerOnSequenceProgress(object sender, SequencerEventArgs args)
        {
            switch (args.Action)
            {
                case SequencerAction.Transmit:
                    break;
                case SequencerAction.Receive:
                    HandleReceiveEvent(args);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Successful receives go to EvaluateResponse. The three failure states show a box governed
        /// by the matching Settings entry.
        /// </summary>
        private void HandleReceiveEvent(SequencerEventArgs args)
        {
            switch (args.State)
            {
                case SequencerState.Success:
                    EvaluateResponse(args);
                    break;
                case SequencerState.InvalidMessageChecksum:
                    ExtendedMessageBox.Show(this, Settings.InvalidMessageChecksumSettings,
                        string.Format(MessageBoxStrings.Text_InvalidMessageChecksum), MessageBoxStrings.Title_InvalidMessageChecksum,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case SequencerState.UnknownResponseReceived:
                    UnknownResponse unknownResponse = args.CurrentService.Response as UnknownResponse;
                    ExtendedMessageBox.Show(this, Settings.UnknwonMessageReceivedSettings,
                        string.Format(MessageBoxStrings.Text_UnknwonMessageReceived, unknownResponse.ReasonDescription), MessageBoxStrings.Title_UnknwonMessageReceived,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Reaching the retry limit also detaches CalibrationLib from the sequencer, aborts
                // the loading window and marks NotConnected. When no service is current, 0xFF is
                // shown as the service identifier.
                case SequencerState.RetryCounterReached:
                    ExtendedMessageBox.Show(this, Settings.RetryCounterReachedSettings,
                        string.Format(MessageBoxStrings.Text_RetryCounterReached, (args.CurrentService != null ? args.CurrentService.Request.ServiceIdentifier : (ServiceIdentifierType)0xFF)), MessageBoxStrings.Title_RetryCounterReached,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    calibLib.UpdatedSequencer(null);
                    if(loadingThread!=null)
                    {
                        loadingThread.Abort();
                    }
                    ChangeState(ScrewDriverState.NotConnected);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Last login step; it chooses the calibration interface and layout. ION tools use the
        /// 6-step interface for UI major 2 or higher and the 4-step interface otherwise, with
        /// softwareVersion "00". 12V tools use the generic interface, with softwareVersion made of
        /// major and minor (for example, 1.3 gives "13"), or "12" when no version was read. 12V
        /// tools then continue with the hardware error read; ION tools finish here.
        /// </summary>
        private void EvaluateUISWVersionResponse(BaseResponse response)
        {
            calibLib.InitializeActivationValues();//This will refresh Extensiveness for Data Download
            Exact12LookUpTableForVersions.Clear();
            // The expected version is compared by character: index 0 against the tool's major and
            // index 2 against its minor. With the entry "1.4.0", a tool at 1.3 gets the CFG
            // warning and one at 1.5 the IFU warning.
            Exact12LookUpTableForVersions.Add("5.2.6.0", "1.4.0");

            ParameterReadResponse readResponse = response as ParameterReadResponse;
            ComPattern = ScrewDriverComPattern.Finished;
            // interfaceSpecific is recomputed from IsNewDevice on every version response.
            if (IsNewDevice)
            {
                interfaceSpecific = false;
            }
            else
            {
                interfaceSpecific = true;
            }
            
            if (readResponse != null)
            {
                ParamUISoftwareVersion uiParameter = readResponse.Parameter as ParamUISoftwareVersion;
                // ION tool: an Admin level raised for it in EvaluateReadDeviceTypeResponse is
                // lowered back to User here.
                if (uiParameter != null && interfaceSpecific)//If the tool has old Software
                {
                    this.Calibration.softwareVersion = "00";
                    if (ChangedAccessType)
                    {
                        if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                        {
                            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
                        }
                    }

                    if (uiParameter.Major >= 2)
                    {
                        //Load the 6 step form
                        tabbedCalibrationcontrol.SetDrawableMode("ExactION6StepsInterface");
                        this.Calibration.SetSpecificInterfaceNew();
                    }
                    else
                    {
                        //Load the 4 step form
                        tabbedCalibrationcontrol.SetDrawableMode("ExactION4StepsInterface");
                        this.Calibration.SetSpecificInterface();
                    }
                 
                }
                else if (uiParameter != null && !interfaceSpecific)//If the tool has new Software
                {
                    this.Calibration.SetGenericInterface();
                    tabbedCalibrationcontrol.SetDrawableMode("GenericInterface");
                    Version version = Assembly.GetExecutingAssembly().GetName().Version;
                    string toolVersion = uiParameter.Major.ToString()+"."+uiParameter.Minor.ToString()+"."+uiParameter.Patch.ToString();
                    this.Calibration.softwareVersion = uiParameter.Major.ToString() + uiParameter.Minor.ToString();
                    // Skipped right after an automatic MCU update (UpdateTime 1). Otherwise the
                    // check runs only for tools at major 1 with minor 2 or higher, and only
                    // against the entry whose key equals this application's assembly version.
                    if (ScrewDriverLib.UpdateTime != 1)
                    {
                        if (uiParameter.Major == 1 && uiParameter.Minor >= 2)
                        {
                            foreach (KeyValuePair<string, string> pair in ScrewDriverLib.Exact12LookUpTableForVersions)
                            {
                                if (pair.Key == version.ToString())
                                {
                                    Console.WriteLine("Value:" + Int32.Parse(pair.Value[2].ToString()).ToString());

                                    // An equal version string gives no warning. Otherwise the
                                    // warning is chosen by comparing the major digit first and the
                                    // minor digit second.
                                    if (pair.Value != toolVersion)
                                    {
                                        if (Int32.Parse(pair.Value[0].ToString()) > uiParameter.Major || uiParameter.Major == 5)
                                        {
                                            MessageBox.Show(MessageBoxStrings.Text_CFGVersionMore,
                                                MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, 0);
                                        }
                                        else if (Int32.Parse(pair.Value[0].ToString()) < uiParameter.Major)
                                        {
                                            MessageBox.Show(MessageBoxStrings.Text_IFUVersionMore,
                                                MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, 0);
                                        }
                                        else if (Int32.Parse(pair.Value[2].ToString()) > uiParameter.Minor)
                                        {
                                            MessageBox.Show(MessageBoxStrings.Text_CFGVersionMore,
                                                MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, 0);
                                        }
                                        else if (Int32.Parse(pair.Value[2].ToString()) < uiParameter.Minor)
                                        {
                                            MessageBox.Show(MessageBoxStrings.Text_IFUVersionMore,
                                                MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                  
                }
                else
                {
                    this.Calibration.SetGenericInterface();
                }
                Console.WriteLine("Patch1 value:" + uiParameter.Patch1);
                LogManager.Instance.Output(string.Format("{0}.{1}.{2}{3}",
                              uiParameter.Major, uiParameter.Minor, uiParameter.Patch, uiParameter.Patch1));
            }

            else if(!interfaceSpecific)//If the tool has new Software
            {
                // A response that is not a parameter read: a 12V tool still gets the generic
                // interface, with the fixed softwareVersion "12".
                this.Calibration.SetGenericInterface();
                tabbedCalibrationcontrol.SetDrawableMode("GenericInterface");
                this.Calibration.softwareVersion = "12";
            }
            else//If the tool has old Software
            {
                if (ChangedAccessType)
                {
                    if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                    {
                        ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
                    }
                }
                this.Calibration.softwareVersion = "00";
                //Load the 4 step form
                tabbedCalibrationcontrol.SetDrawableMode("ExactION4StepsInterface");
                this.Calibration.SetSpecificInterface();
            }
            // 12V tools continue with the hardware error read, and EvaluateErrorArray2 finishes
            // their connect, so the code below runs only for ION tools.
            if (!interfaceSpecific)
            {
                //Read the error status present inside the tool
                ComPattern = ScrewDriverComPattern.ReadHardwareError;
                ParamHWError parameter = new ParamHWError();
                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse Response = new ParameterReadResponse(parameter);
                DiagSequencer.AddService(request, Response);
                return;
            }
            // After an ION flash the parameters held by CalibrationLib are written back instead of
            // read, and the flash mark is cleared.
            if (ReadAllParametersAfterConnect)
            {
                if (!_IsRightAfterFlash)
                {
                    ReadAllParameters();
                }
                else
                {
                    WriteAllParameters();
                    _IsRightAfterFlash = false;
                }
            }
            else
            {
                //Implemented to handle the event and display a message
                if (OldFirmwareUpdateEol==1)
                {
                    // Raised only when parameters are not read after connecting and a hex update
                    // was started on a connected tool.
                    AfterFirmwareUpdateStateChange(this, new EventArgs());
                    OldFirmwareUpdateEol = 0;
                }
            }
            // ION tools become Connected here, after the loading window was started for matching
            // names.
            LogManager.Instance.Output(LogMessages.Info_ConnectionEstablishedSuccesfully);
            if (((DeviceDisplayName.Contains("ANGLE EXACT 12V")) || (DeviceDisplayName.Contains("EXACT 12V"))))
            {
                if (Application.OpenForms["CompleteProgress"] == null)
                {
                    loadingThread = new Thread(Funct1);
                    loadingThread.Start();
                }
            }
            ChangeState(ScrewDriverState.Connected);
        }

        /// <summary>
        /// Body of the loading thread.
        /// </summary>
        public static void Funct1()
        {
            ShowOnMainWindowThread(() => new LoadingWindow());
        }

        /// <summary>
        /// The main window (the message box owner) while it is open, else null.
        /// </summary>
        private static Control OpenMainWindow()
        {
            Control owner = ExtendedMessageBox.MessageBoxOwner as Control;
            return owner != null && owner.IsHandleCreated && !owner.IsDisposed ? owner : null;
        }

        /// <summary>
        /// Body of a window's thread (loading, MCU update and complete update progress). With the main
        /// window open (the message box owner), the window is shown on the main window's thread, this
        /// thread runs until it is closed, and the window is disposed there when this thread is
        /// aborted: a second message loop (Mono/X11) takes the X events the main window waits for when
        /// it scrolls, an aborted loop leaves its window on the screen, and Mono ignores Close while a
        /// message box of another thread is open.
        /// </summary>
        /// <param name="createForm">makes the window</param>
        private static void ShowOnMainWindowThread(Func<Form> createForm)
        {
            Control owner = OpenMainWindow();
            if (owner == null)
            {
                Application.Run(createForm());
                return;
            }
            Form form = null;
            ManualResetEvent closed = new ManualResetEvent(false);
            Thread.CurrentThread.IsBackground = true;
            try
            {
                owner.BeginInvoke(new MethodInvoker(() => { form = createForm(); form.FormClosed += (sender, e) => closed.Set(); form.Show(); }));
                closed.WaitOne();
            }
            finally
            {
                if (!owner.IsDisposed)
                {
                    owner.BeginInvoke(new MethodInvoker(() => form?.Dispose()));
                }
            }
        }

        /// <summary>
        /// One-shot handler: it unsubscribes itself before writing, so a later read-all completion
        /// does not trigger another write.
        /// </summary>
        private void Calibration_ReadAllCompleted(object sender, EventArgs e)
        {
            calibLib.ReadAllAfterUpdateCompleted -= Calibration_ReadAllCompleted;
            WriteAllParameters();
        }

        private void Calibration_ReadDone(object sender, EventArgs e)
        {
            calibLib.ReadingDone += Calibration_ReadDone;
        }

        /// <summary>
        /// Dispatches by ComPattern, not by response type, so a response that arrives after the
        /// pattern changed goes to the handler of the new pattern. Finished and
        /// WriteBeforeDisconnect share one branch. That branch also steers the combined update and
        /// hands ordinary parameter traffic to CalibrationLib.
        /// </summary>
        private void EvaluateResponse(SequencerEventArgs args)
        {
            switch (ComPattern)
            {
                case ScrewDriverComPattern.McuUpdate:
                    EvaluateStartUpdateMcuResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.McuError:
                    EvaluateErrorMcuResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.StartEMCTesting:
                    EvaluateEMCResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.EstablishConnection:
                    EvaluateEstablishConnectionResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.ReadHardwareError:
                    EvaluateHardwareError(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.ReadErrorArray2:
                    EvaluateErrorArray2(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.ReadOemCode:
                    EvaluateReadOemCodeResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.ReadDeviceType:
                    EvaluateReadDeviceTypeResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.LoginRequestSeed:
                    EvaluateRequestSeedResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.LoginSendKey:
                    EvaluateRequestKeyResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.ReadUISWVersion:
                    EvaluateUISWVersionResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.LockToolFromCFG://for Lock tool case
                    EvaluateLockToolResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.UnLockToolFromCFG://To Unlock Tool From CFG
                    EvaluateUnLockToolResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.OKNOKReading:// For OKNOK response
                    EvaluateOKNOKResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.DisconnectFromDevice:
                    EvaluateDisconnectResposne(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.StartBootloader:
                    EvaluateStartBootloaderResponse(args.CurrentService.Response);
                    break;
                case ScrewDriverComPattern.Finished:
                case ScrewDriverComPattern.WriteBeforeDisconnect:
                    Console.WriteLine("We are inside WriteBefore Disconnect");
                    // UpdateTime 2 means the IFU part is done. The DFU timer stops, progress is
                    // set to 100, the sequencer thread waits two seconds, and the CompleteProgress
                    // thread is aborted. A null timer or thread throws and lands in the catch.
                    if (UpdateTime == 2)
                    {
                        try
                        {
                            if (timer.Enabled)
                            {
                                timer.Stop();
                            }
                            
                            IFUProgress = 100;
                            Thread.Sleep(2000);
                            if (_thread2.IsAlive)
                            {
                                _thread2.Abort();
                                progressBarStillThere = false;
                            }
                            UpdateTime = 0;
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread2 is not created");
                        }
                    }
                    // MCUUpdateFinished 1 means an automatic MCU update was started but has not
                    // reached 100 percent. Both window threads are ended, and the MCU upload
                    // starts over as a first attempt, so new windows open.
                    if (MCUUpdateFinished == 1)
                    {
                        try
                        {
                            if (_thread.IsAlive)
                            {
                                _thread.Abort();
                            }

                            if (_thread2.IsAlive)
                            {
                                _thread2.Abort();
                            }
                            RetryingMcuUpdate = false;
                            AutoUpdateMcu();

                            
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread1 is not created");
                        }

                    }
                    else if(UpdateTime==1 && (MCUUpdateFinished==2))
                    {
                        // MCU finished in the combined flow. The MCU window is closed, the IFU
                        // part starts, and a repeating 30-second timer flashes through DFU
                        // whenever a DFU device is found.
                        try
                        {
                            if (_thread.IsAlive)
                            {
                                _thread.Abort();
                            }
                            AutoUpdateMcuTrigger = false;//not updating mcu
                            RetryingMcuUpdate = false;

                            AutoUpdateIFU();
                            timer = new System.Timers.Timer();
                            timer.Interval = 30 * 1000;
                            timer.AutoReset = true;
                            timer.Elapsed += new ElapsedEventHandler(CheckDFUModeOfIFU);
                            timer.Start();
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread is not created");
                        }
                        
                    }
                    else
                    {
                        // Ordinary parameter responses go to CalibrationLib. When it asks for an
                        // error report and the tool is 12V, the MCU error message is requested
                        // next under McuError.
                        calibLib.EvaluateService(args.CurrentService);
                        if (calibLib.SendErrorMessage && !interfaceSpecific)
                        {
                            Console.WriteLine("Inside ScrewDriver Now i can send the request for checking Mcu condition");
                            ComPattern = ScrewDriverComPattern.McuError;
                            byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdateErrorMessage);
                            McuErrorMessageRequest request_MER = new McuErrorMessageRequest { DataIdentifier = did };
                            McuErrorMessageResponse response_MER = new McuErrorMessageResponse { DataIdentifier = did };
                            DiagSequencer.AddService(request_MER, response_MER);
                        }
                    }
                    // Once CalibrationLib is idle after the write started by Disconnect, the
                    // deferred disconnect is queued.
                    if (ComPattern == ScrewDriverComPattern.WriteBeforeDisconnect &&
                        calibLib.State == CalibrationState.Idle)
                    {
                        ComPattern = ScrewDriverComPattern.DisconnectFromDevice;
                        DiagSequencer.AddService(new DisconnectRequest(), new DisconnectResponse());
                    }
                    break;
                case ScrewDriverComPattern.None:
                    break;
                default:
                    LogManager.Instance.Error(LogMessages.Error_InvalidCommunicationPattern);
                    break;
            }
        }

        /// <summary>
        /// Runs on a timer thread every 30 seconds. It flashes only when FindDFUDevice finds
        /// exactly one DFU device and the timer is still enabled, so a tick after a stop does
        /// nothing.
        /// </summary>
        private void CheckDFUModeOfIFU(object sender, ElapsedEventArgs e)
        {
            if(FindDFUDevice()&&timer.Enabled)
            {
                stmflash.Flash();
            }
        }

        private void EvaluateDisconnectResposne(BaseResponse response)
        {
            DisconnectResponse positiveResponse = response as DisconnectResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;
            if (positiveResponse != null)
            {
                //The request and resposne identifier are stored in the message buffer even after disconnecting
                //So after the disconnect the library needs to be reinitialized
                UsedHidDevice.Disconnect();
                DiagSequencer.Stop();
                DiagSequencer = null;
                calibLib.UpdatedSequencer(DiagSequencer);
                ResetCommunication();
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringDisconnect);
            }
        }

        /// <summary>
        /// Stores the device name, sets the security key for the access level, and decides the
        /// family. Names containing EXACT 12V mark a new device. For other tools a User level is
        /// raised to Admin and ChangedAccessType is set. Known device types, 12V tools, and a value
        /// equal to the parameter default continue with the seed request. Other types are logged
        /// and disconnected, and a negative response is logged and disconnected.
        /// </summary>
        private void EvaluateReadDeviceTypeResponse(BaseResponse response)
        {

            ParameterReadResponse positiveResponse = response as ParameterReadResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;
            ParameterReadResponse readResponse = response as ParameterReadResponse;
            string iSVersion = string.Empty;
            bool AccessTypeChange=false;
            if (positiveResponse != null)
            {
                ParamDeviceType parameter = positiveResponse.Parameter as ParamDeviceType;
                ParamOrderCode paramOrderCode = new ParamOrderCode();
                if (parameter != null)
                {

                    ParameterRequiredEventArgs paramRequiredEvent = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                    ParamDeviceType device = paramRequiredEvent.Parameter as ParamDeviceType;
                    if (device != null && device.Value != device.DefaultValue)
                    {
                        ScrewDriverDeviceEntry deviceEntry = ScrewDriverDevices.GetDevice(device.Value);

                    }
                    // The device name is also passed to the static CalibrationLib.SetValue before
                    // the family checks.
                    DeviceDisplayName = parameter.Value;
                    iSVersion = paramOrderCode.Value;
                    CalibrationLib.SetValue(DeviceDisplayName);

                    // The admin level logs in with the admin key on every tool family.
                    if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.Admin)
                    {
                        ParameterAccessLevelHandler.SecurityKey = (int)(587536777);
                    }
                    if (!string.IsNullOrEmpty(DeviceDisplayName))
                    {
                        if (DeviceDisplayName.Contains("EXACT 12V") || DeviceDisplayName.Contains("ANGLE EXACT 12V"))
                        {
                            IsNewDevice = true;
                            if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.User)
                            {
                                ParameterAccessLevelHandler.SecurityKey = -889278466;
                            }
                        }
                        else
                        {
                            if (ParameterAccessLevelHandler.AccessLevel == ParameterAccessLevel.User)
                            {
                                ChangedAccessType = true;
                                ParameterAccessLevelHandler.SecurityKey = (int)(587536777);
                                ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.Admin;
                            }
                            IsNewDevice = false;
                        }
                    }

                    // The default-value case lets a tool with an unset device type still log in.
                    if (ScrewDriverDevices.IsValidType(parameter.Value) || IsNewDevice
                        || parameter.Value == parameter.DefaultValue)
                    {
                        ComPattern = ScrewDriverComPattern.LoginRequestSeed;
                        DiagSequencer.AddService(new SeedRequest(), new SeedResponse());
                    }
                    else
                    {
                        LogManager.Instance.Error(string.Format(LogMessages.Error_UnsupportedDeviceType, parameter.Value));
                        Disconnect();
                    }
                }
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringReadDeviceType);
                Disconnect();
            }
        }

        /// <summary>
        /// Continues to the device type read only for the single accepted OEM code type. Any other
        /// code, or a negative response, is logged and followed by Disconnect.
        /// </summary>
        private void EvaluateReadOemCodeResponse(BaseResponse response)
        {
            ParameterReadResponse positiveResponse = response as ParameterReadResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;
            if (positiveResponse != null)
            {
                ParamOemCode parameter = positiveResponse.Parameter as ParamOemCode;

                if (parameter != null)
                {
                    if (parameter.EnumValue == ParamOemCodeType.Ixdalin)
                    {
                        ComPattern = ScrewDriverComPattern.ReadDeviceType;
                        ParamDeviceType paramDeviceType = new ParamDeviceType();
                        // The device type is not validated while reading, so unknown types reach
                        // EvaluateReadDeviceTypeResponse, which applies its own check.
                        paramDeviceType.CheckForValidValue = false;
                        ParameterReadRequest request = new ParameterReadRequest(paramDeviceType);
                        ParameterReadResponse Response = new ParameterReadResponse(paramDeviceType);
                        DiagSequencer.AddService(request, Response);
                    }
                    else
                    {
                        LogManager.Instance.Error(string.Format(LogMessages.Error_UnsupportedOemCode, parameter.EnumValue));
                        Disconnect();
                    }
                }
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringReadOemCode);
                Disconnect();
            }
        }

        /// <summary>
        /// A positive key answer completes the login and requests the UI software version, whose
        /// answer goes to EvaluateUISWVersionResponse.
        /// </summary>
        private void EvaluateRequestKeyResponse(BaseResponse response)
        {
            KeyResponse positiveResponse = response as KeyResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;

            if (positiveResponse != null)
            {
                ComPattern = ScrewDriverComPattern.ReadUISWVersion;
                ParamUISoftwareVersion parameter = new ParamUISoftwareVersion();
                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse Response = new ParameterReadResponse(parameter);
                DiagSequencer.AddService(request, Response);
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringSendKey);
                Disconnect();
            }
        }

        private void EvaluateRequestSeedResponse(BaseResponse response)
        {
            SeedResponse positiveResponse = response as SeedResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;

            if (positiveResponse != null)
            {
                ComPattern = ScrewDriverComPattern.LoginSendKey;
                // The seed from the tool is given to KeyRequest, and the next response is expected
                // as a KeyResponse.
                DiagSequencer.AddService(new KeyRequest(positiveResponse.Seed), new KeyResponse(0));
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringRequestSeed);
                Disconnect();
            }
        }

        private void EvaluateEMCResponse(BaseResponse response)
        {
            try
            {
                EMCTestingResponse positiveResponse = response as EMCTestingResponse;
                NegativeResponse negativeResponse = response as NegativeResponse;

                if (positiveResponse != null)
                {
                    // The sequencer thread waits 200 ms before the next EMC request. A negative
                    // answer instead closes the pattern with Finished, which stops the loop.
                    System.Threading.Thread.Sleep(200);
                    ComPattern = ScrewDriverComPattern.StartEMCTesting;
                    DiagSequencer.AddService(new EMCTestingRequest(), new EMCTestingResponse());
                }
                else
                {
                    CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringRequestSeed);
                    ComPattern = ScrewDriverComPattern.Finished;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception:" + exp.ToString());
            }
        }

        /// <summary>
        /// The hardware error answer is not inspected; it only triggers the read of error array 2.
        /// </summary>
        private void EvaluateHardwareError(BaseResponse response)
        {
            try
            {
                ComPattern = ScrewDriverComPattern.ReadErrorArray2;
                ParamErrorArray2 parameter = new ParamErrorArray2();
                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse Response = new ParameterReadResponse(parameter);
                DiagSequencer.AddService(request, Response);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception:" + exp.ToString());
            }
        }

        /// <summary>
        /// Final connect step for 12V tools; the answer's content is not used.
        /// </summary>
        private void EvaluateErrorArray2(BaseResponse response)
        {
            try
            {
                ComPattern = ScrewDriverComPattern.Finished;
                ParameterReadResponse readResponse = response as ParameterReadResponse;
                NegativeResponse negativeResponse = response as NegativeResponse;
            
                // With parameter reading enabled, it reads all parameters (or writes them after a
                // flash), starts the loading window and becomes Connected.
                if (ReadAllParametersAfterConnect)
                {
                    if (!_IsRightAfterFlash)
                    {
                        ReadAllParameters();
                    }
                    else
                    {
                        WriteAllParameters();
                        _IsRightAfterFlash = false;
                    }

                    LogManager.Instance.Output(LogMessages.Info_ConnectionEstablishedSuccesfully);
                    if (((DeviceDisplayName.Contains("ANGLE EXACT 12V")) || (DeviceDisplayName.Contains("EXACT 12V"))))
                    {
                        if (Application.OpenForms["CompleteProgress"] == null)
                        {
                            loadingThread = new Thread(Funct1);
                            loadingThread.Start();
                        }
                    }
                    ChangeState(ScrewDriverState.Connected);
                }
                else
                {
                    //Implemented to handle the event and display a message
                    Console.WriteLine("inside Response testing chekcing which update " + UpdateTime.ToString());
                    LogManager.Instance.Output(LogMessages.Info_ConnectionEstablishedSuccesfully);
                    ChangeState(ScrewDriverState.Connected);
                    // Without parameter reading it becomes Connected and then closes the combined
                    // update like the Finished branch of EvaluateResponse. It raises
                    // AfterFirmwareUpdateStateChange for the IFU part, but it does not start the
                    // IFU step itself.
                    if (UpdateTime == 2)
                    {
                        try
                        {
                            if (timer.Enabled)
                            {
                                timer.Stop();
                            }
                            AfterFirmwareUpdateStateChange(this, new EventArgs());
                            IFUProgress = 100;
                            Thread.Sleep(2000);
                            if (_thread2.IsAlive)
                            {
                                _thread2.Abort();
                            }

                            UpdateTime = 0;
                            progressBarStillThere = false;
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread2 is not created");
                        }
                    }
                    if (MCUUpdateFinished == 1)
                    {
                        try
                        {
                            if (_thread.IsAlive)
                            {
                                _thread.Abort();
                            }

                            if (_thread2.IsAlive)
                            {
                                _thread2.Abort();
                            }
                            AutoUpdateMcu();
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread1 is not created");
                        }

                    }
                    else if (UpdateTime == 1 && (MCUUpdateFinished == 2))
                    {
                        try
                        {
                            if (_thread.IsAlive)
                            {
                                _thread.Abort();
                            }
                            AutoUpdateMcuTrigger = false;//not updating mcu
                            RetryingMcuUpdate = false;
                        }
                        catch(Exception)
                        {
                            Console.WriteLine("Thread is not created");
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception:" + exp.ToString());
            }
        }

        /// <summary>
        /// Handles the answer to the MCU error request.
        /// </summary>
        private void EvaluateErrorMcuResponse(BaseResponse response)
        {
            try
            {
                Console.WriteLine("==========Inside EvaluateStartUpdateMcuResponse=========");
                ConnectResponse positiveResponse = response as ConnectResponse;
                Console.WriteLine(" Response name::" + response);
                // The error code comes from the static BaseResponse.datavalue, not from this
                // response object. Code 1 shows the corrupted-MCU warning, and the pattern becomes
                // Finished either way.
                Responseval = BaseResponse.datavalue;
                Console.WriteLine("Error value getting from the tool" + Responseval.ToString());
                NegativeResponse negativeResponse = response as NegativeResponse;
                
                if(Responseval==1)
                {
                    MessageBox.Show(MessageBoxStrings.Text_MCUSoftwareCorrupted,
                            MessageBoxStrings.Title_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, 0);
                }
                
                ComPattern = ScrewDriverComPattern.Finished;
                tabbedCalibrationcontrol.RefreshUI();
            }
            catch (Exception exp)
            {
                MessageBox.Show("Exception" + exp.ToString());
            }
        }

        /// <summary>
        /// On a positive answer CalibrationLib gets the sequencer, whatever the data identifier. A
        /// negative answer resets and disconnects.
        /// </summary>
        private void EvaluateEstablishConnectionResponse(BaseResponse response)
        {
            ConnectResponse positiveResponse = response as ConnectResponse;
            NegativeResponse negativeResponse = response as NegativeResponse;

            if (positiveResponse != null)
            {
                // Only the plain Connect data identifier continues to the OEM code read. Other
                // positive answers end the chain here.
                if (positiveResponse.DataIdentifier == IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.Connect))
                {
                    ComPattern = ScrewDriverComPattern.ReadOemCode;
                    ParamOemCode parameter = new ParamOemCode();
                    parameter.CheckForValidValue = false;//To ignore the exception because of Unexpected OemCode 3 
                    //(Since we have added code to lock the tool inside library when updating and printing OemCodeValue -3)
                    ParameterReadRequest request = new ParameterReadRequest(parameter);
                    ParameterReadResponse Response = new ParameterReadResponse(parameter);
                    DiagSequencer.AddService(request, Response);
                }
                calibLib.UpdatedSequencer(DiagSequencer);
            }
            else
            {
                CheckForNegativeResponse(negativeResponse, LogMessages.Error_NegativeResponseDuringConnect);
                Disconnect();
            }
        }

        /// <summary>
        /// Handles the answer to a StartBootloader request. A negative answer is logged and resets
        /// communication without flashing.
        /// </summary>
        private void EvaluateStartBootloaderResponse(BaseResponse response)
        {
            Console.WriteLine("==========Inside bootloader=========");
            ConnectResponse positiveResponse = response as ConnectResponse;
            if (positiveResponse == null)
            {
                CheckForNegativeResponse(response as NegativeResponse, LogMessages.Error_NegativeResponseDuringConnect);
                return;
            }
            // 12V tool answering StartBootloader: stmflash flashes the IFU hex and IFU progress
            // becomes 75, with no parameter write afterwards.
            if (positiveResponse.DataIdentifier == IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.StartBootloader) && IsNewDevice)
            {
                IFUProgress = 75;
                stmflash.Flash();
                _IsRightAfterFlash = false;
            }
            else
            {
                // Called on the sequencer's thread: the flasher's run pumps the main window's messages,
                // so it runs on that thread.
                Control owner = OpenMainWindow();
                // Any other positive answer flashes the ION hex with flashLib, on the main window
                // thread when one is open. _IsRightAfterFlash is set so the reconnect writes the
                // parameters back.
                if (owner != null)
                {
                    owner.BeginInvoke(new MethodInvoker(flashLib.Flash));
                }
                else
                {
                    flashLib.Flash();
                }
                _IsRightAfterFlash = true;
            }
        }

        /// <summary>
        /// The lock answer is not checked; the pattern is simply closed with Finished.
        /// </summary>
        private void EvaluateLockToolResponse(BaseResponse response)
        {
            try
            {
                ComPattern = ScrewDriverComPattern.Finished;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        /// <summary>
        /// The unlock answer is not checked either; it only closes the pattern.
        /// </summary>
        private void EvaluateUnLockToolResponse(BaseResponse response)
        {
            try
            {
                ComPattern = ScrewDriverComPattern.Finished;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        /// <summary>
        /// Only an answer with the CheckOkNok positive read identifier updates the value; other
        /// answers just close the pattern.
        /// </summary>
        private void EvaluateOKNOKResponse(BaseResponse response)
        {
            try
            {
                ComPattern = ScrewDriverComPattern.Finished;
                if ((response.DataIdentifier == IdentifierManager.GetDid(ServiceIdentifierType.ParameterReadPositive, DataIdentifierType.CheckOkNok)))
                {
                    // The first byte of UserData becomes the status. An empty UserData throws, and
                    // the exception is written to the console.
                    OKNOKStatusvalue = response.UserData[0];
                    if (OKNOKParameterValueChanged != null)
                    {
                        OKNOKParameterValueChanged(this, EventArgs.Empty);
                    }
                }   
            }
            catch(Exception exp)
            {
                Console.WriteLine("Error"+exp.ToString());
            }

        }

        /// <summary>
        /// Restarts the automatic MCU upload. RetryingMcuUpdate keeps the progress windows from
        /// being created again.
        /// </summary>
        private void RetryMcuFirmwareUpdate()
        {
            RetryingMcuUpdate = true;
            RestartProgressBarValue = 0;
            Responseval = 0;
            AutoUpdateMcu();
            // The count is raised after the restart is queued. When it reaches 2, the failure
            // message is shown and the pattern is set to None, after that second upload was
            // already queued.
            RetryCount++;
            if (RetryCount == 2)
            {
                RetryingMcuUpdate = false;
                MessageBox.Show(MessageBoxStrings.Text_MCUFailedInstruction + "\n" + MessageBoxStrings.Text_FailedInstruction1 +
                    "\n" + MessageBoxStrings.Text_FailedInstruction2 + "\n" + MessageBoxStrings.Text_FailedInstruction3 + "\n" + MessageBoxStrings.Text_FailedInstruction4,
                    MessageBoxStrings.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                ComPattern = ScrewDriverComPattern.None;
            }
        }

        /// <summary>
        /// Timer callback 10 seconds after the last chunk. If no progress answer came, it shows the
        /// failure and sets the pattern to None, so further responses are ignored.
        /// </summary>
        private void CheckMCUProgressResponseReceived(object sender, ElapsedEventArgs e)
        {
            if (!gotResponseOfMCUProgress)
            {
                MessageBox.Show(MessageBoxStrings.Text_MCUFailedInstruction + "\n" + MessageBoxStrings.Text_FailedInstruction1 +
                   "\n" + MessageBoxStrings.Text_FailedInstruction2 + "\n" + MessageBoxStrings.Text_FailedInstruction3 + "\n" + MessageBoxStrings.Text_FailedInstruction4,
                   MessageBoxStrings.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                ComPattern = ScrewDriverComPattern.None;
            }

        }

        /// <summary>
        /// State machine for the MCU upload. The answer to the update request sends chunk 0 and
        /// opens the progress windows. Each data answer sends the next 59-byte chunk or the last
        /// one. The last-data answer starts progress polling with a watchdog, and progress answers
        /// poll until 100 percent or a stall. Unmatched responses are only logged.
        /// </summary>
        private void EvaluateStartUpdateMcuResponse(BaseResponse response)
        {
            try
            {
                #region Null Variables

                string screwDriverFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                string validation_FileName = screwDriverFolder + "\\SingleFirmwareUpdateFile\\UpdateMCUOriginal.bin";
                #endregion
                Console.WriteLine("==========Inside EvaluateStartUpdateMcuResponse=========");
                ConnectResponse positiveResponse = response as ConnectResponse;
                Console.WriteLine("Response name::" + response);

                // Responses are told apart by their ToString text, which is compared against
                // English, German, Chinese and Spanish forms. Any other culture's text matches no
                // branch.
                if ((response.ToString().Equals("Message: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdateRequestMcu)")) ||
                    (response.ToString().Equals("Nachricht: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdateRequestMcu)")) ||
                    (response.ToString().Equals("消息：McuUpdateMessageResponse（SID：SoftwareUpdateRequestMcuPositive，DID：SoftwareUpdateRequestMcu）")) ||
                    (response.ToString().Equals("Mensaje: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdateRequestMcu)")))
                {
                    // First chunk: add is 0 from the caller's reset, so filePointer stays 0, and
                    // every later answer advances it by 59.
                    filePointer = filePointer + add;

                    //The maximum payload length of the UpdateMCU is 64 bytes.
                    //Out of 64 bytes 5 bytes are utilized to store DID:0x89 and 0x00 NRC and 2 bytes length and 1 byte seqno.
                    //Remaining 59 bytes should be accounted to the filepointer
                    add = 59;
                    byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareDataMcu);
                    McuSendDataRequest request_SMR = new McuSendDataRequest(filePointer) { DataIdentifier = did };
                    McuSendDataResponse response_SMR = new McuSendDataResponse { DataIdentifier = did };
                    DiagSequencer.AddService(request_SMR, response_SMR);
                    // The MCU progress window opens only on a first attempt, not on retries.
                    if (!RetryingMcuUpdate)
                    {
                        _thread = new Thread(() =>
                        {
                            ShowOnMainWindowThread(() => new McuUpdateProgress());
                        });
                        _thread.SetApartmentState(ApartmentState.STA);
                        _thread.Start();
                    }
                    // The CompleteProgress window opens only for the automatic flow's first
                    // attempt, and progressBarStillThere blocks a second combined update
                    // meanwhile.
                    if (AutoUpdateMcuTrigger && !RetryingMcuUpdate)
                    {
                        progressBarStillThere = true;
                        _thread2 = new Thread(() =>
                        {
                            ShowOnMainWindowThread(() => new CompleteProgress());

                        });
                        _thread2.SetApartmentState(ApartmentState.STA);
                        _thread2.Start();
                    }

                    Console.WriteLine("starting Progress");
                }
                else if ((response.ToString().Equals("Message: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareDataMcu)")) ||
                    (response.ToString().Equals("Nachricht: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareDataMcu)")) ||
                    (response.ToString().Equals("消息：McuUpdateMessageResponse（SID：SoftwareUpdateRequestMcuPositive，DID：SoftwareDataMcu）")) ||
                    (response.ToString().Equals("Mensaje: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareDataMcu)")))
                {
                    // Example with a 200-byte image: after 0, the offsets 59 and 118 are full
                    // chunks, with 141 and 82 bytes left. At 177 only 23 bytes remain, so the
                    // last-data request is sent from 177. If the length is a multiple of 59, the
                    // last-data request is sent at the end offset with 0 bytes left.
                    filePointer = filePointer + add;
                    add = 59;

                    //If it is the subsequent response which is being triggered then set the below variables
                    string binFolder = System.IO.Path.GetDirectoryName(System.AppDomain.CurrentDomain.BaseDirectory);
                    string fileLocation = binFolder + "\\UpdateMCU.bin";
                    FileStream fileStream = new FileStream(fileLocation, FileMode.Open);
                    int lengthofBinFile = (int)fileStream.Length;
                    // Recomputed on each chunk from UpdateMCU.bin in the application folder. 5900
                    // / length is the percent that each 59-byte chunk adds.
                    incrementVal = 5900.0 / lengthofBinFile;
                    fileStream.Close();
                    if ((lengthofBinFile - filePointer) >= 59)
                    {
                        Console.WriteLine("Screwdriver:: Length of file::" + lengthofBinFile);
                        Console.WriteLine("Screwdriver:: File Pointer VAlue::" + filePointer.ToString());
                        byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareDataMcu);
                        McuSendDataRequest request_SMR = new McuSendDataRequest(filePointer) { DataIdentifier = did };
                        McuSendDataResponse response_SMR = new McuSendDataResponse { DataIdentifier = did };
                        DiagSequencer.AddService(request_SMR, response_SMR);
                        showProgress = showProgress + incrementVal;
                        Console.WriteLine("Value of ShowProgress" + showProgress.ToString());
                    }
                    else if (((lengthofBinFile - filePointer) < 59) && ((lengthofBinFile - filePointer) >= 0))
                    {
                        byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareLastDataMcu);
                        McuSendLastDataRequest request_SMR = new McuSendLastDataRequest(filePointer) { DataIdentifier = did };
                        McuSendLastDataResponse response_SMR = new McuSendLastDataResponse { DataIdentifier = did };
                        DiagSequencer.AddService(request_SMR, response_SMR);
                        showProgress = showProgress + incrementVal;
                    }
                    Console.WriteLine("length of file ::" + lengthofBinFile.ToString());
                }
                else if ((response.ToString().Equals("Message: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareLastDataMcu)")) ||
                    (response.ToString().Equals("Nachricht: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareLastDataMcu)")) ||
                    (response.ToString().Equals("消息：McuUpdateMessageResponse（SID：SoftwareUpdateRequestMcuPositive，DID：SoftwareLastDataMcu）")) ||
                    (response.ToString().Equals("Mensaje: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareLastDataMcu)")))
                {
                    // After the last chunk, polling of the completion percentage begins.
                    byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdatePercentageCompletionMcu);
                    McuUpdateProgressRequest request_MUP = new McuUpdateProgressRequest { DataIdentifier = did };
                    McuUpdateProgressResponse response_MUP = new McuUpdateProgressResponse { DataIdentifier = did };
                    DiagSequencer.AddService(request_MUP, response_MUP);

                    //Deleting the temp .bin file generated
                    if ((File.Exists(validation_FileName)) && (UpdateTime == 1))
                    {
                        try
                        {
                            File.Delete(validation_FileName);
                            Console.WriteLine("\n  deleting successfull");
                        }
                        catch (Exception exp)
                        {
                            Console.WriteLine(exp.Message + "\n Cannot delete the file");
                        }
                    }
                    else
                    {
                        Console.WriteLine("\n Deletion Unsuccessfull");
                    }
                    // Cleared before the watchdog starts, so only a progress answer that arrives
                    // within 10 seconds counts.
                    gotResponseOfMCUProgress = false;
                    CheckMCUProgressTImer = new System.Timers.Timer();
                    CheckMCUProgressTImer.Interval = 10000;
                    CheckMCUProgressTImer.AutoReset = false;
                    CheckMCUProgressTImer.Elapsed += new ElapsedEventHandler(CheckMCUProgressResponseReceived);
                    CheckMCUProgressTImer.Start();

                }
                else if ((response.ToString().Equals("Message: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdatePercentageCompletionMcu)")) ||
                    (response.ToString().Equals("Nachricht: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdatePercentageCompletionMcu)")) ||
                    (response.ToString().Equals("消息：McuUpdateMessageResponse（SID：SoftwareUpdateRequestMcuPositive，DID：SoftwareUpdatePercentageCompletionMcu）")) ||
                    (response.ToString().Equals("Mensaje: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdatePercentageCompletionMcu)")))
                {
                    // Any progress answer satisfies the watchdog.
                    gotResponseOfMCUProgress = true;
                    Responseval = BaseResponse.datavalue;

                    // Example: values 90, 90 and 90 bring Reached90 to 3. From then on each report
                    // of 30 adds to CountTimes, and the third such report fails the update.
                    if (Responseval == 90)
                    {
                        Reached90++;
                    }
                    if ((Responseval == 30) && (Reached90 >= 3))
                    {
                        CountTimes++;
                    }
                    // CheckPreviousVal changes only when a new poll is sent, so CountSameTimes
                    // counts consecutive identical reports.
                    if (Responseval == CheckPreviousVal)
                    {
                        CountSameTimes++;
                        Console.WriteLine("Inside Count previous value Responsevalue" + Responseval.ToString() + "times :" + CountSameTimes.ToString());
                    }
                    else
                    {
                        CountSameTimes = 0;
                    }
                    Console.WriteLine("Inside ScrewDriver progress value:::" + Responseval.ToString());
                    // Below 100 percent the update either fails on a stall or polls again. At 100
                    // no further poll is queued.
                    if (Responseval < 100)//Update is yet to be completed
                    {
                        if ((CountTimes >= 3) || (CountSameTimes == 100))
                        {
                            if (AutoUpdateMcuTrigger)
                            {
                                RetryMcuFirmwareUpdate();
                            }
                            else
                            {
                                MessageBox.Show(MessageBoxStrings.Text_MCUFailedInstruction + "\n" + MessageBoxStrings.Text_FailedInstruction1 +
                                 "\n" + MessageBoxStrings.Text_FailedInstruction2 + "\n" + MessageBoxStrings.Text_FailedInstruction3 + "\n" + MessageBoxStrings.Text_FailedInstruction4,
                                 MessageBoxStrings.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                                ComPattern = ScrewDriverComPattern.None;
                            }
                        }
                        else//if the percentage is less than 100% request the progress again so that it gets the response from the tool
                        {
                            byte did = IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdatePercentageCompletionMcu);
                            McuUpdateProgressRequest request_MUP = new McuUpdateProgressRequest { DataIdentifier = did };
                            McuUpdateProgressResponse response_MUP = new McuUpdateProgressResponse { DataIdentifier = did };
                            DiagSequencer.AddService(request_MUP, response_MUP);
                            CheckPreviousVal = Responseval;
                        }
                    }
                    // At 100 percent in the automatic flow, UpdateTime becomes 1 and
                    // MCUUpdateFinished 2. The next Finished response then starts the IFU part.
                    if ((Responseval == 100) && (AutoUpdateMcuTrigger))
                    {
                        UpdateTime = 1;
                        MCUUpdateFinished = 2;
                    }
                    // Reset on every progress answer, not only at the end of the update.
                    showProgress = 0;
                    filePointer = 0;
                }
                else
                {
                    Console.WriteLine("Negative response::::::::::Jordan Jordan Jordan Jordan:::::::::");
                    Console.WriteLine("ScrewDriver Response::" + response.ToString());
                }
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
        }

        /// <summary>
        /// Does nothing for a null negative response. Otherwise it logs the code with the caller's
        /// format string and resets communication, and several callers still call Disconnect
        /// afterwards.
        /// </summary>
        private void CheckForNegativeResponse(NegativeResponse negativeResponse, string message)
        {
            if (negativeResponse != null)
            {
                LogManager.Instance.Error(string.Format(CultureInfo.CurrentCulture, message,
                                                                      negativeResponse.NegativeResponseCode));
                ResetCommunication();
            }
        }

        /// <summary>
        /// Aborts the loading window, marks the library NotConnected and sets ComPattern to None,
        /// so EvaluateResponse ignores later responses.
        /// </summary>
        private void ResetCommunication()
        {
            if(loadingThread!=null)
            {
                loadingThread.Abort();
            }

            ChangeState(ScrewDriverState.NotConnected);
            ComPattern = ScrewDriverComPattern.None;
        }

        /// <summary>
        /// Raises ConnectionStateChanged only on a real change, and before State is assigned.
        /// Handlers that read State still see the old value, while the event args carry both
        /// values.
        /// </summary>
        private void ChangeState(ScrewDriverState newState)
        {
            if (newState != State)
            {
                if (ConnectionStateChanged != null)
                {
                    ConnectionStateChanged(this, new ScrewDriverStateChangedEventArgs(State, newState));
                }
                State = newState;
            }
        }

        #endregion
    }
}
