/*
 * Runs batch reads and writes of a tool's calibration parameters through a sequencer, one request
 * at a time, and tracks which values differ from the last transferred ones. A start method sets
 * State, queues parameters and sends the head of the queue. EvaluateService takes each answered
 * service and routes it by State to a read, write or flash-check handler, which dequeues the item,
 * records failures, mirrors the value into a backup clone and sends the next item. When a queue
 * empties, static value dictionaries are rebuilt, result boxes and completion events follow, and
 * State returns to Idle. A logging read instead appends a CSV row to a daily desktop file.
 */
namespace Ixdalin.Exact.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Ixdalin.Exact.Calibration.DeviceTable;
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.Calibration.Parameter;
    using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;
    using Ixdalin.Exact.Calibration.Parameter.Base;
    using Ixdalin.Exact.Calibration.Parameter.Base.UserControls;
    using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
    using Ixdalin.Exact.Calibration.Parameter.Identification.ParamOrderCode;
    using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep;
    using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep;
    using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep;
    using Ixdalin.Exact.DiagnosticHandler.Communication;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
    using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
    using Ixdalin.Exact.Tools.MessageBox;
    using Ixdalin.Exact.Tools.Xml;
    using Ixdalin.Logging;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.CauseOfError;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.BoltingTimeHistogram;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorCurrentTorque;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorTemperature;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.LastAttachmentsPlugged;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.BatteryTemperature;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorCurrentClutchActivation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MCUPCBTemperature;
    using SpecificGenericStep = Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

    /// <summary>
    /// Implements IExtendedMessageBoxUser through HideUnreadParameters, MessageBoxSettings and
    /// MessageBoxUsers, so the extended result boxes shown after failed reads and writes can use
    /// the two settings entries this class loads. Each instance owns its own pending and failed
    /// queues. The value dictionaries, step caches and several flags are static, so every instance
    /// shares them.
    /// </summary>
    public class CalibrationLib : IExtendedMessageBoxUser
    {

        #region Member variables

        /// <summary>
        /// Holds one entry per read response, keyed by the parameter's ToString() with its value
        /// text. EvaluateReadParameterResponse is the only place in this class that adds to it. The
        /// completion of every read, logging read and write run clears it, so it lists values only
        /// while a read run is still in progress.
        /// </summary>
        public static Dictionary<string, string> ParameterValues = new Dictionary<string, string>();

        /// <summary>
        /// Snapshot of the values held by the active parameter set, keyed the same way as
        /// BackUpParameterValues. PrepareUpdateDictionary and
        /// PrepareUpdateDictionaryBeforeDisconnect fill it, and ValidateUnwrittenChanges and
        /// ParameterNameValue compare it key by key with the baseline. Every finished run and every
        /// PrepareWriteAllParameters call empties it, so a new snapshot is needed before the next
        /// comparison.
        /// </summary>
        public static Dictionary<string, string> ParameterChangedValues = new Dictionary<string, string>();

        /// <summary>
        /// Baseline of the last values read from or confirmed on the device, keyed by ToString().
        /// It is rebuilt at the end of each read and logging run, after non-generic writes in
        /// RefreshBackUpDictionary, and after a positive flash check on a NotEolTool generic write.
        /// A duplicate key skips only that one entry.
        /// </summary>
        public static Dictionary<string, string> BackUpParameterValues = new Dictionary<string, string>();
        /// <summary>
        /// Filled only by CreateDIDParameterNameDictionary, which PrepareWriteAllParameters calls
        /// at the start of each write-all run. Until one of those has run, the dictionary is empty,
        /// and StoreLoggingDataToFile then writes a header that holds only the DateTime column.
        /// </summary>
        public static Dictionary<string, string> ListOfParameters = new Dictionary<string, string>();
        private readonly List<BaseParameterUserControl> userControls = new List<BaseParameterUserControl>();
        /// <summary>
        /// Read queue. The two CheckFor...ReadService methods send only element 0, and
        /// EvaluateReadParameterResponse removes the answered parameter, so a run ends when this
        /// list is empty. The prepare methods append to it rather than replace it, and
        /// UpdatedSequencer clears it.
        /// </summary>
        private readonly List<BaseCalibrationParameter> pendingReadParameters = new List<BaseCalibrationParameter>();
        /// <summary>
        /// Write queue, used the same way as the read queue: CheckForNextWriteService sends element
        /// 0 and EvaluateWriteParameterResponse removes it. List.Remove takes out only the first
        /// matching entry, so a parameter queued twice, as the gear ratio can be in
        /// RestoreAllParameters, is sent once for each entry.
        /// </summary>
        private readonly List<BaseCalibrationParameter> pendingWriteParameters = new List<BaseCalibrationParameter>();
        /// <summary>
        /// Parameters whose read got a negative response during the current run, unless the
        /// response was hidden or the type is ignored. The list instance is passed to
        /// ReadAllCompleted and cleared right after. Its names are first copied into the static
        /// FailReadParameters.
        /// </summary>
        private readonly List<BaseCalibrationParameter> failedReadParameters = new List<BaseCalibrationParameter>();
        /// <summary>
        /// Parameters whose write got a negative response, except ignored types. The list is passed
        /// to WriteAllCompleted when the write queue empties and is cleared right after the
        /// handlers return. UpdatedSequencer also clears it.
        /// </summary>
        private readonly List<BaseCalibrationParameter> failedWriteParameters = new List<BaseCalibrationParameter>();
        /// <summary>
        /// Names of the parameters that failed in the last finished read or logging run, copied
        /// from failedReadParameters before that list is cleared. It is rebuilt when each run
        /// completes and is not cleared afterwards, so the names stay readable until the next run
        /// ends.
        /// </summary>
        public static List<string> FailReadParameters = new List<string>();
        /// <summary>
        /// Names of failed reads that are still reported for generic firmware below 12, after the
        /// identifiers that firmware lacks are dropped. It is cleared at the start and again at the
        /// end of each completion block, so it holds names only while that block's events and boxes
        /// run.
        /// </summary>
        public static List<string> failedIncludedParameters = new List<string>();

        /// <summary>
        /// This flag is false while a read or write run is in progress and true once its results
        /// are stored. Other code can poll it.
        /// </summary>
        public static bool initailReadingDonevariable = false;
        /// <summary>
        /// When true, each write-all run starts the progress thread on its first response, aborts
        /// it at the end and shows a result box. When false, no progress thread is started and a
        /// non-generic write ends without a success box. A positive flash check then only sets
        /// CheckParametersWrittenToFlash and returns to Idle, without rebuilding the baseline or
        /// raising WritingCompleted.
        /// </summary>
        public static bool NotEolTool = true;
        /// <summary>
        /// Read only by the else branch of PrepareWriteAllParameters, which runs for the specific
        /// families and for generic firmware 12 and above. DefaultXMLSelected sets it before a
        /// write. Because it is static, the choice applies to the next run of whichever instance
        /// writes next.
        /// </summary>
        public static bool selectedDefaultRestoreXMLfile = true;

        /// <summary>
        /// File name inside the per-user, per-domain isolated store. LoadMessageBoxSettings and
        /// SaveMessageBoxSettings both use it, so settings saved under any other name are not
        /// loaded.
        /// </summary>
        public static readonly string MessageBoxConfigFile = "CalibrationSettings.xml";

        /// <summary>
        /// This value is the Win32 top-most flag, so result boxes stay above the progress window
        /// started on _thread1.
        /// </summary>
        private const MessageBoxOptions TopMostMessageBoxOption = (MessageBoxOptions)0x40000;

        /// <summary>
        /// Progress-window thread of the current write-all run. EvaluateWriteParameterResponse
        /// creates and starts it once per run when NotEolTool is true. The end of the write queue
        /// or the flash-check handler aborts it before the result box is shown.
        /// </summary>
        private Thread _thread1;

        /// <summary>
        /// Device name that isCheckOldOrNewDevice compares against. It is static and set by
        /// SetValue, so SetValue must be called before an instance is constructed for the
        /// constructor's old-or-new device check to see a name.
        /// </summary>
        public static string DisplayDeviceName = string.Empty;

        /// <summary>
        /// These statics cache each step's activation and rotation values for all instances.
        /// InitializeActivationValues resets them, and reads, edits and confirmed writes update
        /// them.
        /// </summary>
        public static int FbsActivationValue = 0;
        public static int ImsActivationValue = 0;
        public static int FtsActivationValue = 0;
        public static int UsActivationValue = 0;
        public static int G4ActivationValue = 0;
        public static int G5ActivationValue = 0;
        public static int LsActivationValue = 0;

        /// <summary>
        /// Rotation-direction cache for six steps. There is no Ls entry, so
        /// GetRotationDirectionValue has no Ls case, and the read, edit and flash-check handlers
        /// store no Ls direction.
        /// </summary>
        public static int ImsRotationDirectionValue = 0;
        public static int FbsRotationDirectionValue = 0;
        public static int FtsRotationDirectionValue = 0;
        public static int UsRotationDirectionValue = 0;
        public static int G4RotationDirectionValue = 0;
        public static int G5RotationDirectionValue = 0;
        /// <summary>
        /// Set once in the constructor. It is true only when DisplayDeviceName matched a new-device
        /// entry and no old-device entry.
        /// </summary>
        public bool isOldOrNewDevice;
        /// <summary>
        /// Set once in the constructor from the order code of a freshly built ParamOrderCode. It is
        /// true only when that code matches a new-device entry and no old entry.
        /// </summary>
        public bool isOldOrNewToolno;
        /// <summary>
        /// Chooses the completion path in EvaluateReadParameterResponse: false continues with
        /// CheckForNextReadService, true with CheckForNextLoggedParamReadService. Nothing resets it
        /// when a logging run ends, so it keeps its value until the next ReadAllParameters or
        /// ReadLoggingParameters call.
        /// </summary>
        public bool EnduranceTest;

        /// <summary>
        /// Both names are taken in the constructor from new parameter objects, and nothing in this
        /// class refreshes them later.
        /// </summary>
        private string DeviceDisplayName = string.Empty;
        private string ToolDisplayNumber = string.Empty;

        /// <summary>
        /// Identifiers whose values go into the CSV row. ReadLoggingParameters fills it from the
        /// request, and PrepareReadLoggedParameters adds every other parameter on sequence 1.
        /// StoreLoggingDataToFile removes the two error-list parts before it builds the row.
        /// </summary>
        private List<string> loggingParameters = new List<string>();

        public static int ResponseVal = 0;

        /// <summary>
        /// Negative responses for these parameter types are not recorded as failures when the old
        /// specific parameter set is active.
        /// </summary>
        private List<Type> IgnoredParameterErrors = new List<Type>() { typeof(ParameterGeneric.ParamChangeInDirectionPause) };

        /// <summary>
        /// Full path of today's CSV file. It is rebuilt from DateTime.Now at the end of every
        /// logging run and every write-all run. In the logging case this happens just before
        /// StoreLoggingDataToFile uses it.
        /// </summary>
        public static string EnduranceFileName = string.Empty;

        /// <summary>
        /// This counter makes sure the progress thread is started once per write-all run. It is
        /// reset when the write queue empties.
        /// </summary>
        public static int InitialStepOnWritingData = 0;

        #endregion

        #region Calibration Lib
        /// <summary>
        /// The device type and order code come from freshly built parameter objects, not from the
        /// device, so both checks use those objects' values.
        /// </summary>
        public CalibrationLib()
        {
            ParamOrderCode ParamOrderCode = new ParamOrderCode();
            ParamDeviceType ParamDeviceType = new ParamDeviceType();
            // The display texts are copied once here, so later changes to those parameters do not
            // change the values the two old-or-new checks used.
            DeviceDisplayName = ParamDeviceType.Value;
            ToolDisplayNumber = ParamOrderCode.Value;

            // Starting in Idle lets the first ReadAllParameters, ReadLoggingParameters,
            // WriteAllParameters or RestoreAllParameters call pass its Idle check.
            State = CalibrationState.Idle;
            isOldOrNewDevice = isCheckOldOrNewDevice(DeviceDisplayName);
            isOldOrNewToolno = isCheckOldOrNewTool(ToolDisplayNumber);
            // Settings must be loaded in the constructor because MessageBoxSettings and
            // SettingsUserControl dereference it.
            LoadMessageBoxSettings();

        }
        #endregion

        #region Public methods
        /// <summary>
        /// Static, so it can run before any instance exists. The constructor's device check reads
        /// the name it stores.
        /// </summary>
        public static void SetValue(string deviceName)
        {
            DisplayDeviceName = deviceName;
        }

        public Thread frm2;

        /// <summary>
        /// Cleared whenever a read or write request is sent. A normal read run sets it true on
        /// every completion branch, each time after the modal result box has closed. A logging run
        /// leaves it false, and the write path never sets it.
        /// </summary>
        public bool SendErrorMessage = false;
        /// <summary>
        /// Every queued request is sent through this object, so UpdatedSequencer must supply it
        /// before any read or write run starts.
        /// </summary>
        private Sequencer sequencer;
        /// <summary>
        /// Clone of the active parameter set. UpdateBackupParameters copies read and write bytes
        /// into it by parameter type, and it receives OnDataLoaded together with the main set at
        /// the end of each read run.
        /// </summary>
        private CalibrationParametersBase backupParameters;
        
        /// <summary>
        /// Gets the Interface Generic
        /// </summary>
        public bool IsGenericInterface { get; set; }
        /// <summary>
        /// Marks the new specific family chosen by SetSpecificInterfaceNew. While it is set, reads,
        /// edits and RefreshBackUpDictionary take step values through the SpecificGenericStep
        /// classes.
        /// </summary>
        public bool IsSpecificInterface { get; set; }
        /// <summary>
        /// Gets the Specific Old Interface
        /// </summary>
        public bool IsSpecificOldInterface { get; set; }

        /// <summary>
        /// Parsed with short.Parse and compared with 12 whenever a write is prepared, and whenever
        /// a normal read run ends with failures. The parse happens on any interface, because it is
        /// evaluated before the interface test. It must therefore hold numeric text before those
        /// calls.
        /// </summary>
        public string softwareVersion { get; set; }

        /// <summary>
        /// Raised at the end of every normal and logging read run with the failed-read list. This
        /// happens after State is back to Idle and before the parameter sets receive OnDataLoaded.
        /// </summary>
        public event EventHandler<TransferredAllParametersEventArgs> ReadAllCompleted;

        /// <summary>
        /// Raised once per write-all or restore-all run when the queue empties. It carries the
        /// failed-write list, which is cleared right after the handlers return.
        /// </summary>
        public event EventHandler<TransferredAllParametersEventArgs> WriteAllCompleted;

        /// <summary>
        /// Raised at the end of normal and logging read runs, after both parameter sets received
        /// OnDataLoaded and the failure list was cleared.
        /// </summary>
        public event EventHandler ReadAllAfterUpdateCompleted;

        /// <summary>
        /// In the logging path it is raised after ReadAllAfterUpdateCompleted and before the CSV
        /// row is written. The normal path raises it earlier, ahead of the result boxes.
        /// </summary>
        public event EventHandler ReadingDone;

        /// <summary>
        /// Only CheckForNextLoggedParamReadService raises it, once per logging run.
        /// </summary>
        public event EventHandler TriggerCheckOkNok;

        /// <summary>
        /// Raised after the baseline and step caches are rebuilt following a write.
        /// RefreshBackUpDictionary raises it for non-generic runs, and a positive flash check
        /// raises it on a NotEolTool generic run.
        /// </summary>
        public event EventHandler WritingCompleted;

        /// <summary>
        /// UpdateCalibrationParameters is the only place in this class that raises it, so handlers
        /// can rely on Parameters being the set that was just supplied.
        /// </summary>
        public event EventHandler CalibrationDataUpdated;

        /// <summary>
        /// Raised just before each result message box of read, write and flash-check runs. It is
        /// raised twice when the detailed unread box follows, and once on a fully successful
        /// logging run.
        /// </summary>
        public event EventHandler loadingaborteventnew;

        /// <summary>
        /// Raised on the STA progress thread that EvaluateWriteParameterResponse starts, once per
        /// write-all run while NotEolTool is set. Its handlers therefore run off the thread that
        /// evaluates responses.
        /// </summary>
        public event EventHandler savingstarteventnew;
        #endregion

        #region Properties

        private CalibrationParametersBase _Parameters;

        public CalibrationParametersBase Parameters
        {
            get
            {
                // The first access without a prior SetXxxInterface call silently selects the
                // generic interface and builds a new parameter set and backup set.
                if (this._Parameters == null)
                {
                    this.SetGenericInterface();
                }

                return this._Parameters;
            }

            set
            {
                this._Parameters = value;
            }

        }

        /// <summary>
        /// Reports the active family from the flags alone, testing generic first. Before any
        /// SetXxxInterface call all flags are false and the result is "IsOldInterface". This is so
        /// even though a later Parameters access with no set installed would select the generic
        /// set.
        /// </summary>
        public string checkDeviceBasedOnUI()
        {
           
            if (this.IsGenericInterface)
            {
                return "IsGenericInterface";
            }
            else if (this.IsSpecificInterface)
            {
                return "IsSpecificInterface";
            }
            else
            {
                return "IsOldInterface";
            }
        }
        /// <summary>
        /// Unknown names return 0, the same as an unset value. The old interface has no Fts, G4, G5
        /// or Ls parameters, so those stay at whatever was cached last.
        /// </summary>
        public int GetActivationValue(string activation)
        {
            if(activation == "ImsActivation")
            {
                return ImsActivationValue;
            }
            else if(activation == "FbsActivation")
            {
                return FbsActivationValue;
            }
            else if (activation == "FtsActivation")
            {
                return FtsActivationValue;
            }
            else if (activation == "UsActivation")
            {
                return UsActivationValue;
            }
            else if (activation == "G4Activation")
            {
                return G4ActivationValue;
            }
            else if (activation == "G5Activation")
            {
                return G5ActivationValue;
            }
            else if (activation == "LsActivation")
            {
                return LsActivationValue;
            }
            else
            return 0;
        }
        /// <summary>
        /// Same string lookup as GetActivationValue for the six cached directions. There is no Ls
        /// case, so "LsRotationDirection" and any unknown name return 0.
        /// </summary>
        public int GetRotationDirectionValue(string rotataionDirection)
        {
            if (rotataionDirection == "ImsRotationDirection")
            {
                return ImsRotationDirectionValue;
            }
            else if (rotataionDirection == "FbsRotationDirection")
            {
                return FbsRotationDirectionValue;
            }
            else if (rotataionDirection == "FtsRotationDirection")
            {
                return FtsRotationDirectionValue;
            }
            else if (rotataionDirection == "UsRotationDirection")
            {
                return UsRotationDirectionValue;
            }
            else if (rotataionDirection == "G4RotationDirection")
            {
                return G4RotationDirectionValue;
            }
            else if (rotataionDirection ==  "G5RotationDirection")
            {
                return G5RotationDirectionValue;
            }
            else
            return 0;
        }
        #region IExtendedMessageBoxUser

        /// <summary>
        /// When true, EvaluateReadParameterResponse drops negative read responses instead of
        /// recording them. The run then has no recorded failure and ends on a success branch, which
        /// sets this back to false. The hiding therefore lasts until the end of the next read run.
        /// </summary>
        public bool HideUnreadParameters { get; set; }

        /// <summary>
        /// Builds a new two-item list from Settings on every access, with the unread entry first
        /// and the unwritten entry second. The constructor has already loaded Settings.
        /// </summary>
        public List<ExtendedMessageBoxSettings> MessageBoxSettings
        {
            get { return new List<ExtendedMessageBoxSettings>() { this.Settings.UnreadParameterSettings, this.Settings.UnwrittenParameterSettings }; }
        }

        /// <summary>
        /// This instance is its own and only message-box user.
        /// </summary>
        public List<IExtendedMessageBoxUser> MessageBoxUsers
        {
            get { return new List<IExtendedMessageBoxUser>() { this }; }
        }

        #endregion

        /// <summary>
        /// Assigned only by LoadMessageBoxSettings, which the constructor calls, so it holds an
        /// object once the constructor has returned.
        /// </summary>
        public CalibrationSettings Settings { get; private set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public CalibrationState State { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether message boxes should be shown.
        /// </summary>
        public bool ShowMessageBoxes { get; set; }

        /// <summary>
        /// Set only on the EOL path of the flash check: true after a positive response, false after
        /// a negative one. Starting a new run does not reset it.
        /// </summary>
        public bool CheckParametersWrittenToFlash { get; set; }
        #endregion

        #region Public methods

        /// <summary>
        /// Builds a new settings control on every access and hands it the current Settings object.
        /// Settings has a private setter, so only this class can replace it.
        /// </summary>
        public UserControl SettingsUserControl
        {
            get
            {
                return new global::Ixdalin.Exact.Calibration.UserInterface.CalibrationSettingsUserControl(this.Settings);
            }
        }

        /// <summary>
        /// The result reflects only the static dictionaries. PrepareUpdateDictionary or
        /// PrepareUpdateDictionaryBeforeDisconnect must refresh ParameterChangedValues first for
        /// current edits to count.
        /// </summary>
        public bool UnwrittenChangesAvailable
        {
            get
            {
                // ValidateUnwrittenChanges returns true when nothing differs, so this property is
                // its negation.
                bool valueoftheparmeters = ValidateUnwrittenChanges();

                Console.WriteLine("Value do the writtenOutcome :" + valueoftheparmeters.ToString());

                if (valueoftheparmeters == false)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }

        }

        /// <summary>
        /// Installs a caller-supplied parameter set without touching the interface flags, so the
        /// flags from the last SetXxxInterface call must match the family of the set passed in.
        /// initailReadingDonevariable is cleared before the null check, so a rejected call still
        /// leaves it false.
        /// </summary>
        public void UpdateCalibrationParameters(CalibrationParametersBase calibrationParameters)
        {
            initailReadingDonevariable = false;
            if (calibrationParameters == null)
            {
                throw new ArgumentNullException("calibrationParameters");
            }

            this.Parameters = calibrationParameters;
            // The backup is a separate clone, so comparing it with Parameters shows edits that
            // have not been sent. Its logging is turned off so mirrored updates are not logged
            // twice.
            this.backupParameters = (CalibrationParametersBase)calibrationParameters.Clone();
            this.backupParameters.DisableLogging();

            // Both sets get OnDataLoaded so controls bound to either one refresh from the new
            // data.
            this.Parameters.OnDataLoaded();
            this.backupParameters.OnDataLoaded();

            // CalibrationDataUpdated is raised only after both sets are in place.
            if (this.CalibrationDataUpdated != null)
            {
                this.CalibrationDataUpdated(this, new EventArgs());
            }
        }

        public void UpdatedSequencer(Sequencer newSequencer)
        {
            // Replacing the sequencer drops all queued and failed parameters. Responses from the
            // old sequencer must not arrive after this, or they would be read against empty
            // queues.
            this.sequencer = newSequencer;
            this.State = CalibrationState.Idle;
            this.failedReadParameters.Clear();
            this.failedWriteParameters.Clear();
            this.pendingReadParameters.Clear();
            this.pendingWriteParameters.Clear();
        }

        /// <summary>
        /// Stores the restore-file choice for the next write-all run only.
        /// </summary>
        public void DefaultXMLSelected(bool selectedDefaultXMLFile)
        {
            selectedDefaultRestoreXMLfile = selectedDefaultXMLFile;
        }
        /// <summary>
        /// Starts a write of the read-write parameters at the current access level, minus the
        /// exclusions that PrepareWriteAllParameters applies. The outcome comes back through
        /// WriteAllCompleted, and through WritingCompleted once the baseline is rebuilt.
        /// </summary>
        public void WriteAllParameters()
        {
            // Only one read or write run may be active. The call is refused and logged, not
            // queued.
            if (this.State != CalibrationState.Idle)
            {
                LogManager.Instance.Error(LogMessages.Error_CannotWriteParametersWhileAnotherProgressIsRunning);
                return;
            }

            // PrepareWriteAllParameters sets the state and fills the queue.
            // CheckForNextWriteService then sends the first item, and each response sends the
            // next.
            this.PrepareWriteAllParameters();
            this.CheckForNextWriteService();
        }

        /// <summary>
        /// Header text of the last CSV row this instance appended. StoreLoggingDataToFile compares
        /// it with the new header to decide whether to write the header line again.
        /// </summary>
        public string previousLoggedValues = string.Empty;

        /// <summary>
        /// Performs a Restore All.
        /// </summary>
        /// <param name="deviceEntry">The current device entry.</param>
        public void RestoreAllParameters(ScrewDriverDeviceEntry deviceEntry)
        {
            if (this.State != CalibrationState.Idle)
            {
                LogManager.Instance.Error(LogMessages.Error_CannotWriteParametersWhileAnotherProgressIsRunning);
                return;
            }

            // The state is set before queuing so EvaluateService sends the responses to the write
            // handler.
            this.State = CalibrationState.WriteAllParameters;

            // Prepare all writing parameters. We start with reset default values.
            foreach (BaseCalibrationParameter parameter in this.Parameters.AllParametersByAccessLevel)
            {
                // Only parameters that are writable at the current access level and marked for
                // restore get their default value.
                if (parameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) == ParameterAccessType.ReadWrite && parameter.RestoreDuringRestoreAll)
                {
                    // SetDefaultValue changes the value in the active set before anything is sent,
                    // so that set shows defaults even when the device rejects the write later.
                    parameter.SetDefaultValue();
                    this.pendingWriteParameters.Add(parameter);
                }
            }

            // Afterwards we write the parameters which have specific default values.
            if (this.IsGenericInterface)
            {
                // Gear ratio
                Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric.ParamGearRatio GearRation = this.Parameters.GetParameterByType<Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric.ParamGearRatio>();
                // The device entry decides the gear ratio, whatever value the default loop gave
                // this parameter.
                GearRation.PhysicalValue = deviceEntry.DefaultGearRation;
                // If the gear ratio was already queued by the default loop it is now in the list
                // twice, and is written twice.
                this.pendingWriteParameters.Add(GearRation);
            }
            else
            {
                // Gear ratio
                Ixdalin.Exact.Calibration.Parameter.Identification.ParamGearRatio GearRation = this.Parameters.GetParameterByType<Ixdalin.Exact.Calibration.Parameter.Identification.ParamGearRatio>();
                GearRation.PhysicalValue = deviceEntry.DefaultGearRation;
                this.pendingWriteParameters.Add(GearRation);

                // Battery recognition
                ParamBatteryRecognition batteryRecognition = this.Parameters.GetParameterByType<ParamBatteryRecognition>();
                // Battery recognition is restored only for the specific families. The generic
                // branch above queues just the gear ratio.
                batteryRecognition.EnumValue = deviceEntry.BatteryRecognition;
                this.pendingWriteParameters.Add(batteryRecognition);

            }


            // Unlike WriteAllParameters, this skips PrepareWriteAllParameters. ListOfParameters
            // and ParameterChangedValues are not reset, and no softwareVersion check is made.
            this.CheckForNextWriteService();
        }

        /// <summary>
        /// To Initialize the Activation parameters
        /// </summary>
        public void InitializeActivationValues()
        {
            FbsActivationValue = 0;
            ImsActivationValue = 0;
            FtsActivationValue = 0;
            UsActivationValue = 0;
            G4ActivationValue = 0;
            G5ActivationValue = 0;
            LsActivationValue = 0;
            ImsRotationDirectionValue = 0;
            FbsRotationDirectionValue = 0;
            FtsRotationDirectionValue = 0;
            UsRotationDirectionValue = 0;
            G4RotationDirectionValue = 0;
            G5RotationDirectionValue = 0;
        }
        /// <summary>
        /// Evaluates a service.
        /// </summary>
        /// <param name="service">The service to evaluate.</param>
        public void EvaluateService(Service service)
        {
            // State alone picks the handler, so each start method sets it before the first request
            // is queued. In CheckFlash, every answered service is treated as the flash-check
            // reply.
            switch (this.State)
            {
                case CalibrationState.ReadAllParameters:
                    this.EvaluateReadParameterResponse(service);
                    break;

                case CalibrationState.WriteAllParameters:
                    this.EvaluateWriteParameterResponse(service);
                    break;

                case CalibrationState.CheckFlash:
                    this.EvaluateCheckFlashParameterResponse(service);
                    break;

                // A response that arrives while Idle only updates the backup set. No queue is
                // advanced and no event is raised.
                default:

                    // In this case we got a response while we don't do any read/write operation.
                    this.UpdateBackupParameters(service);
                    break;
            }
        }

        /// <summary>
        /// The argument is ignored. Any call turns the tool into EOL mode for every instance,
        /// because NotEolTool is static and nothing here sets it back to true.
        /// </summary>
        public void ChangeEolStatus(bool EolStatus)
        {
            NotEolTool = false;
        }

        /// <summary>
        /// Starts a normal read of every parameter visible at the current access level. The run
        /// ends with result boxes, ReadingDone and ReadAllCompleted. Both static flags are changed
        /// before the Idle check, so a refused call still sets EnduranceTest to false and clears
        /// initailReadingDonevariable.
        /// </summary>
        public void ReadAllParameters()
        {
            EnduranceTest = false;
            initailReadingDonevariable = false;
            if (this.State != CalibrationState.Idle)
            {
                LogManager.Instance.Error(LogMessages.Error_CannotReadParametersWhileAnotherProgressIsRunning);
                return;
            }
            this.PrepareReadAllParameters();
            this.CheckForNextReadService();
        }

        /// <summary>
        /// Starts an endurance logging read of the identifiers in parametersSend. Its completion
        /// only logs failures, appends a CSV row and raises TriggerCheckOkNok. It shows no result
        /// box of its own.
        /// </summary>
        public void ReadLoggingParameters(List<string> parametersSend, int sequence)
        {
            // EnduranceTest decides which completion path EvaluateReadParameterResponse takes. It
            // must be set before any read is queued.
            EnduranceTest = true;
            // loggingParameters is rebuilt on each logging read. It is filled before
            // PrepareReadLoggedParameters, which may append more entries.
            if (loggingParameters.Count > 0)
            {
                loggingParameters.Clear();
            }
            initailReadingDonevariable = false;
            // The Idle check comes after EnduranceTest and initailReadingDonevariable are already
            // changed, so a refused call still leaves those two flags modified.
            if (this.State != CalibrationState.Idle)
            {
                LogManager.Instance.Error(LogMessages.Error_CannotReadParametersWhileAnotherProgressIsRunning);
                return;
            }
            // The folder is created before the read so the CSV append at the end of the run has a
            // target. Failures here are swallowed.
            createFolder();
            // When the error-cause list is logged, both error-list parts are added to the caller's
            // own list, so it is changed in place. They are added only if one of them is missing,
            // and then both are appended, so the other one can end up listed twice.
            if (parametersSend.Contains("CauseOfErrorList"))
            {
                if (!parametersSend.Contains("ErrorListfirst") || !parametersSend.Contains("ErrorListsecond"))
                {
                    parametersSend.Add("ErrorListfirst");
                    parametersSend.Add("ErrorListsecond");
                }
            }
                // The copy is taken after the error-list parts may have been appended, so they
                // stay in loggingParameters until StoreLoggingDataToFile removes them.
                foreach (string parameter in parametersSend)
                {
                    loggingParameters.Add(parameter);
                }

                // The queue is filled before the head is sent, so every response of the run finds
                // its parameter in pendingReadParameters.
                this.PrepareReadLoggedParameters(parametersSend, sequence);
                this.CheckForNextLoggedParamReadService();

            
        }

        /// <summary>
        /// Makes sure the desktop Endurance_Testing folder that EnduranceFileName points into
        /// exists.
        /// </summary>
        private void createFolder()
        {
            try
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // Directory.CreateDirectory does nothing when the folder already exists, and it
                // returns the DirectoryInfo in both cases.
                DirectoryInfo d = Directory.CreateDirectory(desktop + "\\Endurance_Testing");

                if (!d.Exists)
                {
                    Directory.CreateDirectory(desktop + "\\Endurance_Testing");
                }
            }
            catch (Exception)
            {

            }


        }
        /// <summary>
        /// Loads the MessageBox settings.
        /// </summary>
        public void LoadMessageBoxSettings()
        {
            // The settings are stored per user and per domain in isolated storage. A missing or
            // unreadable file gives default settings.
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            XmlSerializationManager<CalibrationSettings> manager = new XmlSerializationManager<CalibrationSettings>();
            manager.Deserialize(store, CalibrationLib.MessageBoxConfigFile);

            if (manager.Model != null)
            {
                this.Settings = manager.Model;
            }
            else
            {
                //empty settings
                this.Settings = new CalibrationSettings();
            }

            // The description is refreshed for both loaded and default settings.
            this.Settings.UpdateDesciption();
        }

        /// <summary>
        /// Saves MessageBox settings.
        /// </summary>
        public void SaveMessageBoxSettings()
        {
            // Writes the current Settings under MessageBoxConfigFile, in the same per-user,
            // per-domain store that LoadMessageBoxSettings reads from.
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            XmlSerializationManager<CalibrationSettings> manager = new XmlSerializationManager<CalibrationSettings>();
            manager.Model = this.Settings;
            manager.Serialize(store, CalibrationLib.MessageBoxConfigFile);

        }

        /// Prepares sequencer to read all parameters.
        private void PrepareReadAllParameters()
        {
            // Setting State first makes EvaluateService send every response of this run to
            // EvaluateReadParameterResponse. Parameters are appended to whatever the queue holds,
            // and a finished run leaves it empty.
            this.State = CalibrationState.ReadAllParameters;

            // Every parameter visible at the current access level is queued, read-only ones
            // included.
            foreach (BaseCalibrationParameter parameter in this.Parameters.AllParametersByAccessLevel)
            {
                this.pendingReadParameters.Add(parameter);
            }
        }

        /// <summary>
        /// Public, but in this class only PrepareWriteAllParameters calls it. CSV header names for
        /// logging exist only after a write has been prepared or this method has been called
        /// directly.
        /// </summary>
        public void CreateDIDParameterNameDictionary()
        {
            ListOfParameters.Clear();
            // ListOfParameters maps DataIdentifier to display name for the CSV header. The two
            // error-list parts are left out because they get no column. A repeated DataIdentifier
            // makes Add throw and stops the rebuild.
            foreach (BaseCalibrationParameter parameter in Parameters.AllParametersByAccessLevel)
            {
                if (parameter.DataIdentifier.ToString() != "ErrorListfirst" )
                {
                    if (parameter.DataIdentifier.ToString() != "ErrorListsecond")
                    {
                        ListOfParameters.Add(parameter.DataIdentifier.ToString(), parameter.ParameterName.ToString());

                    }
                }
            }
        }

        /// Prepares sequencer to read the logged parameters.
        private void PrepareReadLoggedParameters(List<string> parametersSend, int sequence)
        {
            // Logging runs reuse the ReadAllParameters state, so responses go to
            // EvaluateReadParameterResponse, which picks the logging continuation through
            // EnduranceTest.
            this.State = CalibrationState.ReadAllParameters;
            // Sequence 1 queues the requested parameters first and then every other parameter. The
            // others are also added to loggingParameters, so the first run logs every readable
            // parameter. Later sequences read and log only the requested ones.
            if (sequence == 1)
            {
                // For example, with parametersSend {A, B} and parameters A, B, C, D, sequence 1
                // queues A, B, C, D and adds C and D to loggingParameters after A and B. Sequence
                // 2 queues only A and B.
                foreach (BaseCalibrationParameter parameter in this.Parameters.AllParametersByAccessLevel)
                {
                        if (parametersSend.Contains(parameter.DataIdentifier.ToString()))
                        {
                            this.pendingReadParameters.Add(parameter);
                        }
                }

                foreach (BaseCalibrationParameter parameter in this.Parameters.AllParametersByAccessLevel)
                {
                        if (!parametersSend.Contains(parameter.DataIdentifier.ToString()))
                        {
                            this.pendingReadParameters.Add(parameter);
                            loggingParameters.Add(parameter.DataIdentifier.ToString());
                        }
                }
            }
            else
            {
                foreach (BaseCalibrationParameter parameter in this.Parameters.AllParametersByAccessLevel)
                {
                        if (parametersSend.Contains(parameter.DataIdentifier.ToString()))
                        {
                            this.pendingReadParameters.Add(parameter);
                        }
                }
            }
        }


        /// Prepares sequencer to write all parameters.
        public void PrepareWriteAllParameters()
        {
            // WriteAllParameters calls this before the head is sent. Setting State first routes
            // every response to EvaluateWriteParameterResponse. Rebuilding ListOfParameters right
            // after keeps the CSV header names in step with the parameter set about to be written.
            this.State = CalibrationState.WriteAllParameters;

            // Prepare all writing parameters.
            CreateDIDParameterNameDictionary();
            // ParameterChangedValues is emptied at the start of every write so the next tab
            // comparison starts from new data.
            ParameterChangedValues.Clear();
            // softwareVersion must parse as a short. A null or non-numeric value throws here
            // before any parameter is queued, with the state already set to WriteAllParameters.
            if ((short.Parse(softwareVersion) < 12) && (this.IsGenericInterface == true))
            {
                // Generic firmware below 12 is never sent the listed identifiers, which the
                // excluded names suggest it does not support. The same names are ignored when
                // reads fail, in CheckForNextReadService.
                foreach (BaseCalibrationParameter parameter in Parameters.AllParametersByAccessLevel)
                {
                    // For example, softwareVersion "11" on the generic interface takes this branch
                    // and queues the read-write parameters minus the excluded ones. "12" takes the
                    // else branch and queues them all.
                    if (parameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) == ParameterAccessType.ReadWrite)
                    {
                        // Each nested test drops one identifier, thirteen in all, and a parameter
                        // is queued only after passing every test. The comparison uses the
                        // DataIdentifier text.
                        if (parameter.DataIdentifier.ToString() != "PowerBoost" )
                        {
                            if (parameter.DataIdentifier.ToString() != "LowBatteryLevel")
                            {
                                if (parameter.DataIdentifier.ToString() != "LPackAllowedStatus")
                                {
                                    if (parameter.DataIdentifier.ToString() != "EmptyBatteryLevel")
                                    {
                                        if (parameter.DataIdentifier.ToString() != "ImsPowerStepBoost")
                                        {
                                            if (parameter.DataIdentifier.ToString() != "FbsPowerStepBoost")
                                            {
                                                if (parameter.DataIdentifier.ToString() != "FtsPowerStepBoost")
                                                {
                                                    if (parameter.DataIdentifier.ToString() != "UsPowerStepBoost")
                                                    {
                                                        if (parameter.DataIdentifier.ToString() != "G4PowerStepBoost")
                                                        {
                                                            if (parameter.DataIdentifier.ToString() != "G5PowerStepBoost")
                                                            {
                                                                if (parameter.DataIdentifier.ToString() != "LsMPowerStepBoost")
                                                                {
                                                                    if (parameter.DataIdentifier.ToString() != "PTID")
                                                                    {
                                                                        if (parameter.DataIdentifier.ToString() != "UUID")
                                                                        {
                                                                            {
                                                                                this.pendingWriteParameters.Add(parameter);

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached for the specific families and for generic firmware 12 and above. Here
                // the thirteen identifiers are written like any other read-write parameter.
                foreach (BaseCalibrationParameter parameter in Parameters.AllParametersByAccessLevel)
                {
                    if (parameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) == ParameterAccessType.ReadWrite)
                    {
                        // When a non-default restore file was chosen, the two battery levels are
                        // skipped at the None and User levels and written at all other levels.
                        if (selectedDefaultRestoreXMLfile == false)
                        {
                            if (parameter.DataIdentifier.ToString() == "EmptyBatteryLevel" || parameter.DataIdentifier.ToString() == "LowBatteryLevel")
                            {
                                if(Ixdalin.Exact.DiagnosticHandler.Services.ParameterAccessLevelHandler.AccessLevel == Ixdalin.Exact.DiagnosticHandler.Services.ParameterAccessLevel.User ||
                                    Ixdalin.Exact.DiagnosticHandler.Services.ParameterAccessLevelHandler.AccessLevel == Ixdalin.Exact.DiagnosticHandler.Services.ParameterAccessLevel.None)
                                {

                                }
                                else
                                {
                                    this.pendingWriteParameters.Add(parameter);

                                }
                            }
                            else
                            {
                                this.pendingWriteParameters.Add(parameter);
                            }
                        }
                        else
                        {
                            this.pendingWriteParameters.Add(parameter);
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the next read service should be updated.
        /// </summary>
        private void CheckForNextReadService()
        {
            // Only the head of the queue is sent. The next one follows when its response is
            // evaluated, so at most one read is in flight.
            if (this.pendingReadParameters.Count > 0)
            {
                // SendErrorMessage is cleared for each request, so it turns true only on one of
                // the completion branches below.
                SendErrorMessage = false;
                BaseCalibrationParameter parameter = pendingReadParameters[0];

                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse response = new ParameterReadResponse(parameter);
                this.sequencer.AddService(request, response);
            }
            else
            {
                // The dictionaries are rebuilt from the values just read, which become the
                // baseline for unsaved-change checks.
                ParameterValues.Clear();
                BackUpParameterValues.Clear();
                ParameterChangedValues.Clear();
                FailReadParameters.Clear();
                failedIncludedParameters.Clear();

                // The value text of every visible parameter is copied into the baseline, including
                // parameters whose read failed in this run.
                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                        {
                            Console.WriteLine("BackUp Parameter Value" + parameterName.ToString() + " " + parameterName.GetparameterValue);
                            // Add throws on a repeated ToString() name. The catch skips just that
                            // entry, and the loop carries on.
                            BackUpParameterValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());

                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception in CheckForNextReadService" + ex.ToString());
                    }
                }

                // The names are copied before failedReadParameters is cleared below, so
                // FailReadParameters still lists them after the run.
                foreach (BaseCalibrationParameter failedparam in failedReadParameters)
                {
                    FailReadParameters.Add(failedparam.ToString());
                }

                // ReadingDone is raised without a null check, before the result message boxes, and
                // before the state returns to Idle.
                ReadingDone(this, new EventArgs());
                if (this.failedReadParameters.Count > 0)
                {
                    // For generic firmware below 12, failures of the identifiers that firmware
                    // lacks are not reported. If only those failed, the run is reported as a full
                    // success.
                    if ((short.Parse(softwareVersion) < 12 && this.IsGenericInterface == true))
                    {
                        string failedParameters = string.Empty;
                        foreach (BaseCalibrationParameter failedparam in failedReadParameters)
                        {
                            // These thirteen names match the identifiers PrepareWriteAllParameters
                            // leaves out for the same firmware, but here they are compared through
                            // ToString() rather than DataIdentifier.
                            if (failedparam.ToString() == "PowerBoost" || failedparam.ToString() == "LPackAllowedStatus" || failedparam.ToString() == "EmptyBatteryLevel" ||failedparam.ToString() == "LowBatteryLevel" ||
                                failedparam.ToString() == "ImsPowerStepBoost" || failedparam.ToString() == "FbsPowerStepBoost" || 
                                failedparam.ToString() == "FtsPowerStepBoost" || failedparam.ToString() == "UsPowerStepBoost"||
                                failedparam.ToString() == "G4PowerStepBoost" || failedparam.ToString() == "G5PowerStepBoost"||
                                failedparam.ToString() == "LsMPowerStepBoost" || failedparam.ToString() == "PTID" || failedparam.ToString() == "UUID")
                            {
                                //Ignoring unread failed parameters
                                //Not to show when moving from left to right when device is changed
                            }
                            else
                            {
                                // Each reported failure adds its display name on its own line for
                                // the box text, and its ToString() name for the log.
                                failedParameters = failedParameters + failedparam.ParameterName + Environment.NewLine;
                                failedIncludedParameters.Add(failedparam.ToString());
                            }
                        }
                        // For example, if only PTID and UUID failed, failedParameters stays empty
                        // and the success branch runs. If ServiceText also failed, the failure
                        // branch runs and logs only that name.
                        if (failedParameters != string.Empty)
                        {
                            LogManager.Instance.Error(MessageBoxStrings.Text_UnreadParameters);
                            foreach (string failedparam in failedIncludedParameters)
                            {
                                LogManager.Instance.Error(failedparam);
                            }
                            loadingaborteventnew(this, new EventArgs());
                            // The plain box is shown first and is always on top. The detailed
                            // ExtendedMessageBox follows only when ShowMessageBoxes is set.
                            MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersNotReadSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                            SendErrorMessage = true;
                        }
                        else
                        {
                            LogManager.Instance.Output(LogMessages.Info_AllParametersReadSuccessfully);
                            loadingaborteventnew(this, new EventArgs());
                            MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersReadSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                            HideUnreadParameters = false;
                            SendErrorMessage = true;
                        }
                    }
                    else
                    {
                        // The specific families and generic firmware 12 or above report every
                        // recorded failure. Each name is logged and listed in the detailed box.
                        string failedParameters = string.Empty;

                        LogManager.Instance.Error(MessageBoxStrings.Text_UnreadParameters);
                        foreach (BaseCalibrationParameter failedParameter in this.failedReadParameters)
                        {
                            failedParameters = failedParameters + failedParameter.ParameterName + Environment.NewLine;
                            LogManager.Instance.Error(failedParameter.ParameterName);
                        }
                        loadingaborteventnew(this, new EventArgs());
                        MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersNotReadSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                        if (this.ShowMessageBoxes)
                        {
                            // loadingaborteventnew is raised a second time here, just before the
                            // detailed box.
                            loadingaborteventnew(this, new EventArgs());
                            ExtendedMessageBox.Show(this, this.Settings.UnreadParameterSettings, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_UnreadParameters + Environment.NewLine + failedParameters, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_UnreadParameters, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                        SendErrorMessage = true;
                    }


                }
                else
                {
                    // No read failed, so the success box is shown and the hiding of unread
                    // parameters is switched off for later runs.
                    LogManager.Instance.Output(LogMessages.Info_AllParametersReadSuccessfully);
                    loadingaborteventnew(this, new EventArgs());
                    MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersReadSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                    HideUnreadParameters = false;
                    SendErrorMessage = true;
                }

                // Idle is restored only after the modal message boxes close, so a new run cannot
                // start while one is open.
                this.State = CalibrationState.Idle;

                // ReadAllCompleted gets the same list instance that is cleared a few lines later.
                // Handlers that keep the reference will find it empty.
                this.InvokeReadAllCompleted(new TransferredAllParametersEventArgs(this.failedReadParameters));

                // In the end we notify all read dependent controls.
                this.Parameters.OnDataLoaded();
                this.backupParameters.OnDataLoaded();
                this.failedReadParameters.Clear();
                failedIncludedParameters.Clear();
                if (ReadAllAfterUpdateCompleted != null)
                {
                    ReadAllAfterUpdateCompleted(this, EventArgs.Empty);
                }
                // initailReadingDonevariable turns true only at the very end, after all events of
                // the run have fired.
                initailReadingDonevariable = true;
            }
            
            
        }

        /// <summary>
        /// Logging counterpart of CheckForNextReadService, with the same one-at-a-time sending.
        /// EvaluateReadParameterResponse calls it while EnduranceTest is true.
        /// </summary>
        private void CheckForNextLoggedParamReadService()
        {
            if (this.pendingReadParameters.Count > 0)
            {
                SendErrorMessage = false;
                BaseCalibrationParameter parameter = pendingReadParameters[0];

                ParameterReadRequest request = new ParameterReadRequest(parameter);
                ParameterReadResponse response = new ParameterReadResponse(parameter);
                this.sequencer.AddService(request, response);
            }
            else
            {
                // A logging run also resets the dictionaries and rebuilds the baseline below, so
                // it replaces the unsaved-change reference just as a normal read does.
                ParameterValues.Clear();
                BackUpParameterValues.Clear();
                ParameterChangedValues.Clear();
                FailReadParameters.Clear();
                failedIncludedParameters.Clear();

                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                        {
                            Console.WriteLine("BackUp Parameter Value" + parameterName.ToString() + " " + parameterName.GetparameterValue);
                            BackUpParameterValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception in CheckForNextReadService" + ex.ToString());
                    }

                }

                foreach (BaseCalibrationParameter failedparam in failedReadParameters)
                {
                    FailReadParameters.Add(failedparam.ToString());
                }

                // Unlike the normal read path, failures here are only logged, with no message box,
                // so an unattended endurance run is not blocked. failedIncludedParameters was just
                // cleared, so the loop below logs no names.
                if(failedReadParameters.Count > 0)
                {
                    LogManager.Instance.Error(MessageBoxStrings.Text_UnreadParameters);
                    foreach (string failedparam in failedIncludedParameters)
                    {
                        LogManager.Instance.Error(failedparam);
                    }
                }
                else
                {

                    LogManager.Instance.Output(LogMessages.Info_AllParametersReadSuccessfully);
                    // loadingaborteventnew is raised only on success here. With no subscriber this
                    // throws, because it is not null-checked.
                    loadingaborteventnew(this, new EventArgs());
                    HideUnreadParameters = false;
                    SendErrorMessage = false;
                }

                // State returns to Idle before the events and the CSV append, so the Idle check
                // accepts another run started by a handler of these events.
                this.State = CalibrationState.Idle;

                this.InvokeReadAllCompleted(new TransferredAllParametersEventArgs(this.failedReadParameters));

                // In the end we notify all read dependent controls.
                this.Parameters.OnDataLoaded();
                this.backupParameters.OnDataLoaded();
                this.failedReadParameters.Clear();
                failedIncludedParameters.Clear();
                if (ReadAllAfterUpdateCompleted != null)
                {
                    ReadAllAfterUpdateCompleted(this, EventArgs.Empty);
                }
                // Unlike the normal path, ReadingDone comes after OnDataLoaded and
                // ReadAllAfterUpdateCompleted here, and it is null-checked.
                if (ReadingDone != null)
                {
                    ReadingDone(this, new EventArgs());
                }
                initailReadingDonevariable = true;

                string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // One CSV file per local calendar day, named with a yyyyMMdd date, for example
                // CFG_Data_Logger20240131.csv. Runs that cross midnight switch to a new file with
                // a new header.
                EnduranceFileName = Desktop + "\\Endurance_Testing\\CFG_Data_Logger" + String.Format("{0:yyyyMMdd}.csv", DateTime.Now);
                // The CSV row is built from the values just read, so it must come after the read
                // queue is empty and OnDataLoaded has run.
                StoreLoggingDataToFile();
                // TriggerCheckOkNok is raised only after the row is appended, so handlers see the
                // finished log entry.
                if (TriggerCheckOkNok != null)
                {
                    TriggerCheckOkNok(this, new EventArgs());
                }

            }
        }


        /// <summary>
        /// Builds one CSV line from the current values of the logged parameters and appends it to
        /// EnduranceFileName. A header line is added when the file is new or the set of header
        /// names has changed. Composite byte values are expanded into ';'-separated sub-fields, so
        /// each parameter stays in one comma-separated column. Any failure outside the
        /// per-parameter catch ends in a single message box.
        /// </summary>
        private void StoreLoggingDataToFile()
        {
            try
            {
                // Collects the header names, each followed by a comma, in the order the parameters
                // are visited.
                string parameter = string.Empty;
                // Collects the value fields in the same order, each followed by a comma. Composite
                // values are joined with ';' inside one field.
                string paramValue = string.Empty;
                int parameterCount = 0;

                // The two error-list identifiers are read only so that CauseOfErrorList can use
                // ErrordataArray. They are removed here so they get no CSV column of their own.
                if (loggingParameters.Contains("ErrorListfirst") || loggingParameters.Contains("ErrorListsecond"))
                {
                    loggingParameters.Remove("ErrorListfirst");
                    loggingParameters.Remove("ErrorListsecond");
                }

                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                        {
                                // Only parameters whose DataIdentifier is in loggingParameters are
                                // written. Their column order follows AllParametersByAccessLevel,
                                // not the order the caller asked for.
                                if (loggingParameters.Contains(parameterName.DataIdentifier.ToString()))
                                {
                                    // The header uses the display name from ListOfParameters. A
                                    // DataIdentifier missing from that dictionary, such as the
                                    // error lists, gets a value column but no header name, which
                                    // shifts the header against the values.
                                    foreach (KeyValuePair<string, string> para in ListOfParameters)
                                    {
                                        if (parameterName.DataIdentifier.ToString() == para.Key)
                                        {
                                        parameter = parameter + para.Value + ",";
                                        }
                                    }
                                

                                    // Composite parameters are recognized by ToString(), while the
                                    // filter above uses DataIdentifier, so both texts must fit for
                                    // a parameter to get the special formatting.
                                    if (parameterName.ToString() == "CauseOfErrorList")
                                    {
                                        string InsideParamVal = string.Empty;
                                        int count = 0;
                                        // Counts the entries actually written, which decides how
                                        // much padding is added below.
                                        int lastSuccedTime = 0;

                                        // The causes come from the ParamCauseOfError in the
                                        // parameter set, not from parameterName itself.
                                        ParamCauseOfError CauseOfError = this.Parameters.GetParameterByType<ParamCauseOfError>();

                                        // For example, take Value bytes 3, 0, 9, 5 with
                                        // ErrordataArray[2] equal to "0x00000000", and assume 3, 5
                                        // and 9 are keys of ValidItems. Cause 3 is written, 0 is
                                        // skipped, 9 at count 2 is left out and 5 is written. That
                                        // gives lastSuccedTime 2, so 18 padding entries follow.
                                        foreach (byte cause in CauseOfError.Value)
                                        {

                                            // Causes of 0x00, and causes missing from ValidItems,
                                            // are skipped here. They are still counted by 'count'
                                            // below, so ErrordataArray stays aligned with the byte
                                            // position.
                                            if (CauseOfError.ValidItems.ContainsKey(cause) && cause != 0x00)
                                            {
                                                // Cause 9 carries extra data from
                                                // BaseParameterHWErrorList.ErrordataArray at the
                                                // same index. The entry is left out when that data
                                                // reads "0x00000000", and a left-out entry does not
                                                // count toward the 20.
                                                if (cause == 9)
                                                {
                                                    if (BaseParameterHWErrorList.ErrordataArray[count] != "0x00000000")
                                                    {
                                                        // The cause text is followed directly by its error
                                                        // data, with no separator, and then by ';'.
                                                        InsideParamVal = InsideParamVal + CauseOfError.ValidItems[cause] + BaseParameterHWErrorList.ErrordataArray[count] + ";";
                                                        lastSuccedTime++;
                                                    }
                                                }
                                                else
                                                {
                                                    InsideParamVal = InsideParamVal + CauseOfError.ValidItems[cause] + ";";
                                                    lastSuccedTime++;
                                                }
                                            }

                                            // 'count' advances for every byte, valid or not,
                                            // because it indexes ErrordataArray by position in
                                            // CauseOfError.Value.
                                            count++;
                                        }
                                        // The list is always padded to 20 entries with the text
                                        // for cause 0x00, so every CSV row has the same number of
                                        // sub-fields. For example, 7 logged causes add 13 padding
                                        // entries.
                                        if (lastSuccedTime != 20)
                                        {
                                            // lastSuccedTime only ever counts up from 0, so this
                                            // is always true when reached. Above 20 entries no
                                            // padding is added, because TotalBits would be
                                            // negative and the loop would not run.
                                            if (lastSuccedTime >= 0)
                                            {
                                                int TotalBits = 20 - lastSuccedTime;
                                                for (int i = 0; i < TotalBits; i++)
                                                {
                                                    // ValidItems must hold a text for 0x00, because the
                                                    // padding reads it by that key.
                                                    InsideParamVal = InsideParamVal + CauseOfError.ValidItems[0x00] + ";";
                                                }
                                            }

                                        }

                                        // The ';'-joined list becomes one CSV field, closed by
                                        // ','.
                                        paramValue = paramValue + InsideParamVal + ",";
                                    }
                                    else if (parameterName.ToString() == "BoltingTimeHistogram")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // The histogram bytes come from the
                                        // ParamBoltingTimeHistogram in the parameter set, not from
                                        // parameterName.
                                        ParamBoltingTimeHistogram ParamHisto = this.Parameters.GetParameterByType<ParamBoltingTimeHistogram>();
                                        string convertedValue = string.Empty;
                                        // 24 bytes are read as six 4-byte integers, joined with
                                        // ';'. For example, bytes 0-3, 4-7, ..., 20-23 give
                                        // "a;b;c;d;e;f". Value must hold at least 24 bytes, or the
                                        // indexer throws and the outer catch drops the rest of
                                        // this parameter.
                                        for (int i = 0; i < 24; i = i + 4)
                                        {
                                            byte[] tempArr = new byte[4];
                                            int count = 0;
                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }

                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                // Bytes i to i+3 are copied in order. For i = 8
                                                // these are Value[8] to Value[11].
                                                tempArr[count++] = ParamHisto.Value[j];
                                            }
                                            // 'count' is reset here but is re-declared at the top
                                            // of the next iteration anyway.
                                            count = 0;
                                            //if machine endain is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }
                                            // The bytes are taken as little-endian on every host.
                                            // For example, 0x10, 0x27, 0x00, 0x00 gives 10000.
                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine("histogram converted value: " + result.ToString());
                                            convertedValue = convertedValue + result.ToString();


                                        }

                                        paramValue = paramValue + convertedValue + ",";



                                    }
                                    else if (parameterName.ToString() == "MotorCurrentTorque")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // Values come from ParamMotorCurrentTorque in the set.
                                        // Value needs at least 28 bytes, or the indexer throws and
                                        // the outer catch skips the rest of this parameter.
                                        ParamMotorCurrentTorque Paramtorque = this.Parameters.GetParameterByType<ParamMotorCurrentTorque>();
                                        string convertedValue = string.Empty;

                                        // 28 bytes are read as seven 4-byte integers.
                                        for (int i = 0; i < 28; i = i + 4)
                                        {

                                            byte[] tempArr = new byte[4];
                                            int count = 0;

                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }
                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                tempArr[count++] = Paramtorque.Value[j];
                                            }
                                            count = 0;
                                            //if machine endiness is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }
                                            // Each group is decoded the same way as the histogram
                                            // groups, little-endian on any host. Groups at offsets
                                            // 0 to 24 give seven numbers such as "a;b;c;d;e;f;g".
                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine(result);
                                            convertedValue = convertedValue + result.ToString();
                                        }

                                        paramValue = paramValue + convertedValue + ",";

                                    }
                                    else if (parameterName.ToString() == "MotorTemperature")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // Reads ParamMotorTemperature from the set. Value needs at
                                        // least 24 bytes for the six groups.
                                        ParamMotorTemperature ParamTemp = this.Parameters.GetParameterByType<ParamMotorTemperature>();
                                        string convertedValue = string.Empty;

                                        // 24 bytes are read as six 4-byte integers.
                                        for (int i = 0; i < 24; i = i + 4)
                                        {
                                            byte[] tempArr = new byte[4];
                                            int count = 0;
                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }
                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                tempArr[count++] = ParamTemp.Value[j];
                                            }
                                            count = 0;
                                            //if machine endiness is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }

                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine(result);
                                            convertedValue = convertedValue + result.ToString();

                                        }
                                        paramValue = paramValue + convertedValue + ",";
                                    }
                                    else if (parameterName.ToString() == "BatteryTemperature")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // Reads ParamBatteryTemperature from the set. Value needs
                                        // at least 28 bytes for the seven groups, and bytes 24 to
                                        // 27 give the last number.
                                        ParamBatteryTemperature ParamBatTemp = this.Parameters.GetParameterByType<ParamBatteryTemperature>();
                                        string convertedValue = string.Empty;

                                        // 28 bytes are read as seven 4-byte integers.
                                        for (int i = 0; i < 28; i = i + 4)
                                        {
                                            byte[] tempArr = new byte[4];
                                            int count = 0;

                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }

                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                tempArr[count++] = ParamBatTemp.Value[j];
                                            }
                                            count = 0;
                                            //if machine endiness is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }
                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine("Converted value: " + result.ToString());
                                            convertedValue = convertedValue + result.ToString();

                                        }

                                        paramValue = paramValue + convertedValue + ",";
                                    }
                                    else if (parameterName.ToString() == "HighestMotorCurrentBeforeCLutchActivated")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // This branch needs the ToString() text exactly as spelled
                                        // in the test above. The values come from
                                        // ParamMotorCurrClutchActivation and need at least 20
                                        // bytes for the five numbers.
                                        ParamMotorCurrClutchActivation ParamCurrent = this.Parameters.GetParameterByType<ParamMotorCurrClutchActivation>();
                                        string convertedValue = string.Empty;

                                        // 20 bytes are read as five 4-byte integers.
                                        for (int i = 0; i < 20; i = i + 4)
                                        {
                                            byte[] tempArr = new byte[4];
                                            int count = 0;

                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }
                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                tempArr[count++] = ParamCurrent.Value[j];
                                            }
                                            count = 0;
                                            //if machine endiness is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }
                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine("histogram converted value: " + result.ToString());
                                            convertedValue = convertedValue + result.ToString();


                                        }

                                        paramValue = paramValue + convertedValue + ",";



                                    }
                                    else if (parameterName.ToString() == "MCBPCBTemperature")
                                    {
                                        string InsideParamVal = string.Empty;
                                        // This branch needs ToString() to read MCBPCBTemperature
                                        // as written in the test above. The bytes come from
                                        // ParamMCUPCBTemperature, at least 12 of them, giving
                                        // three numbers such as "a;b;c".
                                        ParamMCUPCBTemperature ParamBPCB = this.Parameters.GetParameterByType<ParamMCUPCBTemperature>();
                                        string convertedValue = string.Empty;

                                        // 12 bytes are read as three 4-byte integers.
                                        for (int i = 0; i < 12; i = i + 4)
                                        {
                                            byte[] tempArr = new byte[4];
                                            int count = 0;
                                            if (convertedValue != string.Empty)
                                            {
                                                convertedValue = convertedValue + ";";
                                            }

                                            for (int j = i; j < (i + 4); j++)
                                            {
                                                tempArr[count++] = ParamBPCB.Value[j];
                                            }
                                            count = 0;
                                            //if machine endiness is little, and data endiness is other than platform
                                            if (!BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(tempArr);
                                            }
                                            var result = BitConverter.ToInt32(tempArr, 0);
                                            Console.WriteLine("histogram converted value: " + result.ToString());
                                            convertedValue = convertedValue + result.ToString();


                                        }

                                        paramValue = paramValue + convertedValue + ",";



                                    }
                                    else if (parameterName.ToString() == "LastAttachmentsPlugged")
                                    {
                                        string InsideParamVal = string.Empty;
                                        ParamLastAttachmentsPlugged ParamLastAttachment = this.Parameters.GetParameterByType<ParamLastAttachmentsPlugged>();
                                        string convertedValue = string.Empty;
                                        int count = 0;
                                        int lindex = 0;

                                        // The string is cut into six fields of widths
                                        // 10,9,10,9,10,9, which is 57 characters in total. For
                                        // example, the 0-based offsets are 0,10,19,29,38,48. The
                                        // value must be at least 57 characters long, or Substring
                                        // throws and the outer catch skips this parameter.
                                        while(count < 57 && lindex < 6)
                                        {

                                            
                                            // Even indices take 10 characters. Index 5 is odd, so
                                            // it reaches the branch below and gets no trailing
                                            // ';'.
                                            if(lindex%2 == 0)
                                            {
                                                convertedValue = convertedValue + ParamLastAttachment.Value.Substring(count,10) + ";";
                                                count = count + 10;
                                                lindex++;
                                            }
                                            else if(lindex == 5)
                                            {
                                                // The sixth field covers offsets 48 to 56, so
                                                // characters from offset 57 on are not logged.
                                                convertedValue = convertedValue + ParamLastAttachment.Value.Substring(count, 9); 
                                                count = count + 9;
                                                lindex++;
                                            }   

                                        else
                                            {
                                                // Fields 1 and 3 take 9 characters and end with ';'.
                                                // For example, field 1 spans offsets 10 to 18.
                                                convertedValue = convertedValue + ParamLastAttachment.Value.Substring(count, 9) + ";";
                                                count = count + 9;
                                                lindex++;
                                            }
                                        }


                                        paramValue = paramValue + convertedValue + ",";
                                    }
                                    else
                                    {
                                        // Other parameters contribute the text of
                                        // GetparameterValue unchanged, with no quoting added.
                                        paramValue = paramValue + parameterName.GetparameterValue.ToString() + ",";
                                    }
                                    // parameterCount is counted but not used further in this
                                    // method.
                                    parameterCount++;
                                }

                        }
                    }
                    catch (Exception ex) 
                    {
                        // A failure while formatting one parameter skips only the rest of that
                        // parameter. If its header name was already added, the header has one more
                        // name than the row has value fields.
                        Console.WriteLine("Exception" + ex.ToString());
                    }
                }


                // Each row starts with the local time from DateTime.Now.ToString(), followed by
                // the values in the same order as the header names built in 'parameter'. Both
                // follow the AllParametersByAccessLevel order.
                string values = DateTime.Now.ToString() + "," + paramValue;

                // A new daily file always starts with a header line.
                if (!File.Exists(EnduranceFileName))
                {
                    // The header ends with "\n" while rows end with Environment.NewLine, and the
                    // header and the first row go out in one AppendAllText call.
                    string header = "DateTime," + parameter + "\n";
                    previousLoggedValues = parameter;
                    values = header + values;
                    File.AppendAllText(EnduranceFileName, values + Environment.NewLine);
                }
                else
                {
                    string header = "DateTime," + parameter + "\n";
                    // On an existing file, a header is written again only when the set of logged
                    // parameter names differs from the previous row. A changed selection then
                    // starts a new section inside the same file. previousLoggedValues lives only
                    // in this instance, so after a restart an existing file gets one extra header.
                    if(previousLoggedValues == parameter)
                    {
                        previousLoggedValues = parameter;
                    }
                    else
                    {
                        values = header + values;
                        previousLoggedValues = parameter;

                    }
                    // AppendAllText creates the file when it is missing and appends otherwise.
                    // When a repeated header is needed, it is prepended to this same write.
                    File.AppendAllText(EnduranceFileName, values + Environment.NewLine);
                }
            }
            catch(Exception)
            {
                // Any failure in building or appending the row ends up here, not only a file
                // locked by another program. The row is lost and nothing is retried.
                MessageBox.Show("Please Close the Endurance Data Logging CSV file, If not closed data won't be logged in CSV file.");
            }
          }

        /// <summary>
        /// Checks whether the next write service should be updated.
        /// </summary>
        private void CheckForNextWriteService()
        {
            // SendErrorMessage is cleared on every step and is never set again on the write path.
            SendErrorMessage = false;

            // While items remain, only the head is sent and the method returns. The next call
            // comes from EvaluateWriteParameterResponse once that response is evaluated, so one
            // write is in flight at a time.
            if (this.pendingWriteParameters.Count > 0)
            {
                BaseCalibrationParameter parameter = this.pendingWriteParameters[0];
                ParameterWriteRequest request = new ParameterWriteRequest(parameter);
                ParameterWriteResponse response = new ParameterWriteResponse(parameter);
                this.sequencer.AddService(request, response);
            }
            else
            {
                // All three dictionaries are cleared before the run completes. Until
                // RefreshBackUpDictionary or the flash check fills BackUpParameterValues again,
                // ValidateUnwrittenChanges sees no differences.
                ParameterValues.Clear();
                BackUpParameterValues.Clear();
                ParameterChangedValues.Clear();

                // Failed writes are always logged by display name. The detailed box lists them
                // only when ShowMessageBoxes is set.
                if (this.failedWriteParameters.Count > 0)
                {
                    string failedParameters = string.Empty;

                    LogManager.Instance.Error(MessageBoxStrings.Text_UnwrittenParameters);
                    foreach (BaseCalibrationParameter failedParameter in this.failedWriteParameters)
                    {
                        failedParameters = failedParameters + failedParameter.ParameterName + Environment.NewLine;
                        LogManager.Instance.Error(failedParameter.ParameterName);
                    }


                    if (this.ShowMessageBoxes)
                    {
                        loadingaborteventnew(this, new EventArgs());
                        ExtendedMessageBox.Show(this, this.Settings.UnwrittenParameterSettings, MessageBoxStrings.Text_UnwrittenParameters + Environment.NewLine + failedParameters, MessageBoxStrings.Title_UnwrittenParameters, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    LogManager.Instance.Output(LogMessages.Info_AllParametersWrittenSuccessfully);
                }

                // For the generic interface, final success is reported from
                // EvaluateCheckFlashParameterResponse. The other interfaces report it here.
                if (this.State != CalibrationState.Idle && this.IsGenericInterface)
                {


                    // The check service is queued after a fixed 700 ms wait that blocks the
                    // calling thread. The delay runs on every generic write-all run that finishes
                    // while not Idle.
                    Thread.Sleep(700);
                        //To check if the parameters are written in Flash
                        ParamCheckWriteFlash ParamWriteFlashCheck = new ParamCheckWriteFlash();
                        // The flash check is sent as a write request and is evaluated as a write
                        // response. EvaluateCheckFlashParameterResponse then looks for a
                        // ParameterWriteResponse or a NegativeResponse.
                        ParameterWriteRequest request = new ParameterWriteRequest(ParamWriteFlashCheck);
                        ParameterWriteResponse response = new ParameterWriteResponse(ParamWriteFlashCheck);
                        this.sequencer.AddService(request, response);
                        // The state moves to CheckFlash only after the service is queued. The
                        // completion code below still runs immediately and raises
                        // WriteAllCompleted before the flash result arrives.
                        this.State = CalibrationState.CheckFlash;
                }
                else if(NotEolTool)
                {
                    // _thread1 is set only in EvaluateWriteParameterResponse when NotEolTool is
                    // true. If no write response was evaluated in this run, it can be null here.
                    _thread1.Abort();
                    // State returns to Idle before the modal success box opens, unlike the read
                    // path, which waits for the box to close.
                    this.State = CalibrationState.Idle;
                    loadingaborteventnew(this, new EventArgs());
                    MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersWrittenSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                }
                else
                {
                    // EOL tools without the generic interface end here, with no progress thread to
                    // stop and no result box.
                    this.State = CalibrationState.Idle;
                }
                // Resetting the step counter lets the next write-all run start a new progress
                // thread.
                InitialStepOnWritingData = 0;
                // The default-XML choice applies to one write-all run only. It returns to true
                // after each run.
                selectedDefaultRestoreXMLfile = true;
                this.InvokeWriteAllCompleted(new TransferredAllParametersEventArgs(this.failedWriteParameters));
                this.failedWriteParameters.Clear();
                // Non-generic interfaces rebuild BackUpParameterValues right away. Generic ones do
                // it after the flash check confirms, in EvaluateCheckFlashParameterResponse.
                if (this.IsGenericInterface == false)
                {
                    RefreshBackUpDictionary();
                }

                string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // EnduranceFileName is refreshed after writes too, so a later log append uses
                // today's date.
                EnduranceFileName = Desktop + "\\Endurance_Testing\\CFG_Data_Logger" + String.Format("{0:yyyyMMdd}.csv", DateTime.Now);

            }
        }

        /// <summary>
        /// Refreshing the Dictionary with the changed values
        /// </summary>
        private void RefreshBackUpDictionary()
        {
            // IsSpecificInterface is the new specific family. The else branch covers the old
            // family, which has only the Ims, Fbs and Us steps.
            if (this.IsSpecificInterface)

            { 
                // Each visible parameter is added to the baseline, and the step caches are
                // refreshed from the SpecificGenericStep classes in the set, looked up by type.
                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                        {
                            Console.WriteLine("BackUp Parameter Value" + parameterName.ToString() + " " + parameterName.GetparameterValue);
                            // BackUpParameterValues was cleared when the write queue emptied, so
                            // this rebuilds the baseline from the values just written.
                            BackUpParameterValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());

                        // The match is by ToString() text, but the cached value comes from the
                        // typed lookup in this.Parameters rather than from parameterName.
                        if (parameterName.ToString() == "ImsActivation")
                        {
                            SpecificGenericStep.ParamGenericG0Activation ImsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG0Activation>();
                            ImsActivationValue = ImsActivation.Value;

                        }

                        else if (parameterName.ToString() == "FbsActivation")
                        {
                            SpecificGenericStep.ParamGenericG1Activation FbsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG1Activation>();
                            FbsActivationValue = FbsActivation.Value;
                        }

                        else if (parameterName.ToString() == "FtsActivation")
                        {
                            SpecificGenericStep.ParamGenericG2Activation FtsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG2Activation>();
                            FtsActivationValue = FtsActivation.Value;
                        }

                        else if (parameterName.ToString() == "UsActivation")
                        {
                            SpecificGenericStep.ParamGenericG3Activation UsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG3Activation>();
                            UsActivationValue = UsActivation.Value;
                        }
                        else if (parameterName.ToString() == "G4Activation")
                        {
                            SpecificGenericStep.ParamGenericG4Activation G4Activation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG4Activation>();
                            G4ActivationValue = G4Activation.Value;
                        }
                        else if (parameterName.ToString() == "G5Activation")
                        {
                            SpecificGenericStep.ParamGenericG5Activation G5Activation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG5Activation>();
                            G5ActivationValue = G5Activation.Value;
                        }
                        else if (parameterName.ToString() == "ImsRotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG0RotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG0RotationDirection>();
                            ImsRotationDirectionValue = ImsRotationDirection.Value;
                        }
                        else if (parameterName.ToString() == "FbsRotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG1RotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG1RotationDirection>();
                            FbsRotationDirectionValue = FbsRotationDirection.Value;
                        }
                        else if (parameterName.ToString() == "FtsRotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG2RotationDirection FtsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG2RotationDirection>();
                            FtsRotationDirectionValue = FtsRotationDirection.Value;
                        }
                        else if (parameterName.ToString() == "UsRotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG3RotationDirection UsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG3RotationDirection>();
                            UsRotationDirectionValue = UsRotationDirection.Value;
                        }
                        else if (parameterName.ToString() == "G4RotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG4RotationDirection G4RotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG4RotationDirection>();
                            G4RotationDirectionValue = G4RotationDirection.Value;
                        }
                        else if (parameterName.ToString() == "G5RotationDirection")
                        {
                            SpecificGenericStep.ParamGenericG5RotationDirection G5RotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG5RotationDirection>();
                            G5RotationDirectionValue = G5RotationDirection.Value;
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception in CheckForNextReadService" + ex.ToString());
                    }

                }
            }
            else
            {
                // Old specific family: only the Ims, Fbs and Us activation and direction
                // parameters exist, so the Fts, G4, G5 and Ls caches keep their last values.
                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                        {
                            Console.WriteLine("BackUp Parameter Value" + parameterName.ToString() + " " + parameterName.GetparameterValue);
                            BackUpParameterValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());
                            if (parameterName.ToString() == "ImsActivation")
                            {
                                ParamImsActivation ImsActivation = this.Parameters.GetParameterByType<ParamImsActivation>();
                                ImsActivationValue = ImsActivation.Value;
                            }

                            else if (parameterName.ToString() == "FbsActivation")
                            {
                                ParamFbsActivation FbsActivation = this.Parameters.GetParameterByType<ParamFbsActivation>();
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameterName.ToString() == "UsActivation")
                            {
                                ParamUsActivation UsActivation = this.Parameters.GetParameterByType<ParamUsActivation>();
                                UsActivationValue = UsActivation.Value;
                            }

                            else if (parameterName.ToString() == "ImsRotationDirection")
                            {
                                ParamImsRotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<ParamImsRotationDirection>();
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FbsRotationDirection")
                            {
                                ParamFbsRotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<ParamFbsRotationDirection>();
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "UsRotationDirection")
                            {
                                ParamUsRotationDirection UsRotationDirection = this.Parameters.GetParameterByType<ParamUsRotationDirection>();
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }



                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception in CheckForNextReadService" + ex.ToString());
                    }
                }
            }
            // initailReadingDonevariable turns true before WritingCompleted fires, so handlers
            // already see the run as done.
            initailReadingDonevariable = true;
                // WritingCompleted is raised without a null check, after the baseline is rebuilt.
                WritingCompleted(this, new EventArgs());

        }

        /// <summary>
        /// Evaluates a read parameter response.
        /// </summary>
        /// <param name="service">The service to evaluate.</param>
        private void EvaluateReadParameterResponse(Service service)
        {
            // The request identifies the parameter. A request of another type leads to the
            // exception near the end of this method.
            ParameterReadRequest request = service.Request as ParameterReadRequest;
            ParameterReadResponse response = service.Response as ParameterReadResponse;
            // When the device refuses the read, Response is a NegativeResponse and 'response' is
            // null. For a step parameter, the access to response.Parameter below then throws into
            // the catch, and that cache keeps its old value.
            NegativeResponse negativeResponse = service.Response as NegativeResponse;

            if (request != null)
            {
                // Filling another dictionary with parameter key and parameter value
                BaseCalibrationParameter parameter = request.Parameter as BaseCalibrationParameter;
                Console.WriteLine("ROB parameter name ::" + parameter.ToString() + " Value:: " + parameter.GetparameterValue);

                    // The Value casts below use 'as'. If a response parameter has an unexpected
                    // type this gives null, and the NullReferenceException is caught here, so that
                    // parameter's cached activation or direction value keeps its old content.
                    try
                    {
                        // ParameterValues is keyed by ToString(). It is cleared only when a run
                        // finishes, so a parameter read twice within one run throws on Add and
                        // skips the cache update below.
                        ParameterValues.Add(parameter.ToString(), parameter.GetparameterValue.ToString());

                        // Each interface family uses different parameter classes for the same
                        // ToString() names. The branch must match the flags set by
                        // SetGenericInterface, SetSpecificInterface or SetSpecificInterfaceNew.
                        if (IsGenericInterface == true)
                        {
                            // The generic family is the only one whose Ls activation is cached
                            // here.
                            if (parameter.ToString() == "ImsActivation")
                            {
                                ParamGenericG0Activation ImsActivation = response.Parameter as ParamGenericG0Activation;
                                ImsActivationValue = ImsActivation.Value;

                            }

                            else if (parameter.ToString() == "FbsActivation")
                            {
                                ParamGenericG1Activation FbsActivation = response.Parameter as ParamGenericG1Activation;
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameter.ToString() == "FtsActivation")
                            {
                                ParamGenericG2Activation FtsActivation = response.Parameter as ParamGenericG2Activation;
                                FtsActivationValue = FtsActivation.Value;
                            }

                            else if (parameter.ToString() == "UsActivation")
                            {
                                ParamGenericG3Activation UsActivation = response.Parameter as ParamGenericG3Activation;
                                UsActivationValue = UsActivation.Value;
                            }
                            else if (parameter.ToString() == "G4Activation")
                            {
                                ParamGenericG4Activation G4Activation = response.Parameter as ParamGenericG4Activation;
                                G4ActivationValue = G4Activation.Value;
                            }
                            else if (parameter.ToString() == "G5Activation")
                            {
                                ParamGenericG5Activation G5Activation = response.Parameter as ParamGenericG5Activation;
                                G5ActivationValue = G5Activation.Value;
                            }
                            else if (parameter.ToString() == "LsActivation")
                            {
                                ParamLsActivation LsActivation = response.Parameter as ParamLsActivation;
                                LsActivationValue = LsActivation.Value;
                            }
                            else if (parameter.ToString() == "ImsRotationDirection")
                            {
                                ParamGenericG0RotationDirection ImsRotationDirection = response.Parameter as ParamGenericG0RotationDirection;
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "FbsRotationDirection")
                            {
                                ParamGenericG1RotationDirection FbsRotationDirection = response.Parameter as ParamGenericG1RotationDirection;
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "FtsRotationDirection")
                            {
                                ParamGenericG2RotationDirection FtsRotationDirection = response.Parameter as ParamGenericG2RotationDirection;
                                FtsRotationDirectionValue = FtsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "UsRotationDirection")
                            {
                                ParamGenericG3RotationDirection UsRotationDirection = response.Parameter as ParamGenericG3RotationDirection;
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "G4RotationDirection")
                            {
                                ParamGenericG4RotationDirection G4RotationDirection = response.Parameter as ParamGenericG4RotationDirection;
                                G4RotationDirectionValue = G4RotationDirection.Value;
                            }
                            else if (parameter.ToString() == "G5RotationDirection")
                            {
                                ParamGenericG5RotationDirection G5RotationDirection = response.Parameter as ParamGenericG5RotationDirection;
                                G5RotationDirectionValue = G5RotationDirection.Value;
                            }
                        }
                        else if (IsSpecificInterface == true)
                        {
                            // New specific family: the same six steps as the generic branch,
                            // without Ls, read through the SpecificGenericStep classes.
                            if (parameter.ToString() == "ImsActivation")
                            {
                                SpecificGenericStep.ParamGenericG0Activation ImsActivation = response.Parameter as SpecificGenericStep.ParamGenericG0Activation;
                                ImsActivationValue = ImsActivation.Value;

                            }

                            else if (parameter.ToString() == "FbsActivation")
                            {
                                SpecificGenericStep.ParamGenericG1Activation FbsActivation = response.Parameter as SpecificGenericStep.ParamGenericG1Activation;
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameter.ToString() == "FtsActivation")
                            {
                                SpecificGenericStep.ParamGenericG2Activation FtsActivation = response.Parameter as SpecificGenericStep.ParamGenericG2Activation;
                                FtsActivationValue = FtsActivation.Value;
                            }

                            else if (parameter.ToString() == "UsActivation")
                            {
                                SpecificGenericStep.ParamGenericG3Activation UsActivation = response.Parameter as SpecificGenericStep.ParamGenericG3Activation;
                                UsActivationValue = UsActivation.Value;
                            }
                            else if (parameter.ToString() == "G4Activation")
                            {
                                SpecificGenericStep.ParamGenericG4Activation G4Activation = response.Parameter as SpecificGenericStep.ParamGenericG4Activation;
                                G4ActivationValue = G4Activation.Value;
                            }
                            else if (parameter.ToString() == "G5Activation")
                            {
                                SpecificGenericStep.ParamGenericG5Activation G5Activation = response.Parameter as SpecificGenericStep.ParamGenericG5Activation;
                                G5ActivationValue = G5Activation.Value;
                            }
                            else if (parameter.ToString() == "ImsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG0RotationDirection ImsRotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG0RotationDirection;
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "FbsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG1RotationDirection FbsRotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG1RotationDirection;
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "FtsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG2RotationDirection FtsRotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG2RotationDirection;
                                FtsRotationDirectionValue = FtsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "UsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG3RotationDirection UsRotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG3RotationDirection;
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "G4RotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG4RotationDirection G4RotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG4RotationDirection;
                                G4RotationDirectionValue = G4RotationDirection.Value;
                            }
                            else if (parameter.ToString() == "G5RotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG5RotationDirection G5RotationDirection = response.Parameter as SpecificGenericStep.ParamGenericG5RotationDirection;
                                G5RotationDirectionValue = G5RotationDirection.Value;
                            }
                        }
                        else
                        {
                            // Old specific family: only the Ims, Fbs and Us steps exist.
                            if (parameter.ToString() == "ImsActivation")
                            {
                                ParamImsActivation ImsActivation = response.Parameter as ParamImsActivation;
                                ImsActivationValue = ImsActivation.Value;
                            }

                            else if (parameter.ToString() == "FbsActivation")
                            {
                                ParamFbsActivation FbsActivation = response.Parameter as ParamFbsActivation;
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameter.ToString() == "UsActivation")
                            {
                                ParamUsActivation UsActivation = response.Parameter as ParamUsActivation;
                                UsActivationValue = UsActivation.Value;
                            }

                            else if (parameter.ToString() == "ImsRotationDirection")
                            {
                                ParamImsRotationDirection ImsRotationDirection = response.Parameter as ParamImsRotationDirection;
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }

                            else if (parameter.ToString() == "FbsRotationDirection")
                            {
                                ParamFbsRotationDirection FbsRotationDirection = response.Parameter as ParamFbsRotationDirection;
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }
                            else if (parameter.ToString() == "UsRotationDirection")
                            {
                                ParamUsRotationDirection UsRotationDirection = response.Parameter as ParamUsRotationDirection;
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception inside EvaluateReadParameterResponse" + ex.ToString());
                    }

                    // Removing the answered parameter is what makes CheckForNextReadService move
                    // on. The queue always sends element 0, so a parameter that stays in the list
                    // is read again.
                    if (this.pendingReadParameters.Contains(parameter))
                    {
                        this.pendingReadParameters.Remove(parameter);
                    }

                    // A negative response is recorded after the parameter is dequeued, so a failed
                    // read is not retried within the same run.
                    if (negativeResponse != null)
                    {
                        // When unread parameters are hidden, a negative response is dropped
                        // entirely. The read is then reported as a full success.
                        if (this.HideUnreadParameters)
                        {
                            // In this case we don't add it to the pending list because we don't want that state(Failed) on GUI.
                        }
                        else
                        {
                            // The ignore list applies only while the old specific set
                            // CalibrationParameters is active. With any other set, the same type
                            // is recorded as a failure.
                            if ((this.Parameters is CalibrationParameters) && this.IgnoredParameterErrors.Contains(parameter.GetType()))
                            {

                            Console.WriteLine("Ignored parameter " + parameter.ParameterName);
                            }
                            else
                            {
                                this.failedReadParameters.Add(parameter);
                            }
                        }
                    }

                    // We also need to update the backup parameters.
                    this.UpdateBackupParameters(service);
            }
            else
            {
                // A service whose request is not a read request ends the run with an exception,
                // and the queue is not advanced.
                throw new NullReferenceException("service.Request must be of type ParameterReadRequest");

            }
            // The continuation must match the method that queued the read. The logging path
            // appends to the CSV, while the normal path shows message boxes.
            if (!EnduranceTest)
            {
                this.CheckForNextReadService();
            }
            else
            {
                this.CheckForNextLoggedParamReadService();
            }
        }

        /// <summary>
        /// Evaluates a check flash response.
        /// </summary>
        /// <param name="service">The parameter to evaluate.</param>
        private void EvaluateCheckFlashParameterResponse(Service service)
        {
            // A ParameterWriteResponse means the flash check passed and a NegativeResponse means
            // it failed. If the service carries neither, no branch runs and State stays
            // CheckFlash, so later start calls are refused.
            ParameterWriteResponse response = service.Response as ParameterWriteResponse;
            NegativeResponse negativeResponse = service.Response as NegativeResponse;
            // A negative response to the flash check counts as "not stored". The backup dictionary
            // is not rebuilt, so the tab-change checks keep their pre-write state.
            if(negativeResponse != null)
            {

                // The progress thread exists only when NotEolTool is true, so only this branch
                // aborts it.
                if(NotEolTool)
                {
                    _thread1.Abort();
                    loadingaborteventnew(this, new EventArgs());
                    MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersNotWrittenSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                    this.State = CalibrationState.Idle;
                }
                else
                {
                    // EOL branch: there is no progress thread to abort, and
                    // CheckParametersWrittenToFlash records the failure.
                    loadingaborteventnew(this, new EventArgs());
                    MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersNotWrittenSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                    this.State = CalibrationState.Idle;
                    CheckParametersWrittenToFlash = false;
                }
            }
            else if(response != null)
            {
                // Only a positive response rebuilds BackUpParameterValues and the cached step
                // values, marking the written values as the new baseline.
                if(NotEolTool)
                {
                    _thread1.Abort();
                    loadingaborteventnew(this, new EventArgs());
                    MessageBox.Show(Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Text_ParametersWrittenSuccessfully, Ixdalin.Exact.Calibration.Localization.MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, TopMostMessageBoxOption);
                    this.State = CalibrationState.Idle;
                    // This loop uses the generic parameter classes only. It runs only after the
                    // generic write path, which is the only path that queues the flash check.
                    foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                    {
                        try
                        {
                            {
                                Console.WriteLine("BackUp Parameter Value" + parameterName.ToString() + " " + parameterName.GetparameterValue);
                                // BackUpParameterValues was cleared when the write queue emptied,
                                // so Add does not collide here unless ToString() names repeat.
                                BackUpParameterValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());
                                // Step values are read through the generic classes, Ls included,
                                // the same classes PrepareUpdateDictionary uses for this family.
                                if (parameterName.ToString() == "ImsActivation")
                                {
                                    ParamGenericG0Activation ImsActivation = this.Parameters.GetParameterByType<ParamGenericG0Activation>();
                                    ImsActivationValue = ImsActivation.Value;

                                }

                                else if (parameterName.ToString() == "FbsActivation")
                                {
                                    ParamGenericG1Activation FbsActivation = this.Parameters.GetParameterByType<ParamGenericG1Activation>();
                                    FbsActivationValue = FbsActivation.Value;
                                }

                                else if (parameterName.ToString() == "FtsActivation")
                                {
                                    ParamGenericG2Activation FtsActivation = this.Parameters.GetParameterByType<ParamGenericG2Activation>();
                                    FtsActivationValue = FtsActivation.Value;
                                }

                                else if (parameterName.ToString() == "UsActivation")
                                {
                                    ParamGenericG3Activation UsActivation = this.Parameters.GetParameterByType<ParamGenericG3Activation>();
                                    UsActivationValue = UsActivation.Value;
                                }
                                else if (parameterName.ToString() == "G4Activation")
                                {
                                    ParamGenericG4Activation G4Activation = this.Parameters.GetParameterByType<ParamGenericG4Activation>();
                                    G4ActivationValue = G4Activation.Value;
                                }
                                else if (parameterName.ToString() == "G5Activation")
                                {
                                    ParamGenericG5Activation G5Activation = this.Parameters.GetParameterByType<ParamGenericG5Activation>();
                                    G5ActivationValue = G5Activation.Value;
                                }
                                else if (parameterName.ToString() == "LsActivation")
                                {
                                    ParamLsActivation LsActivation = this.Parameters.GetParameterByType<ParamLsActivation>();
                                    LsActivationValue = LsActivation.Value;
                                }
                                else if (parameterName.ToString() == "ImsRotationDirection")
                                {
                                    ParamGenericG0RotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG0RotationDirection>();
                                    ImsRotationDirectionValue = ImsRotationDirection.Value;
                                }
                                else if (parameterName.ToString() == "FbsRotationDirection")
                                {
                                    ParamGenericG1RotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG1RotationDirection>();
                                    FbsRotationDirectionValue = FbsRotationDirection.Value;
                                }
                                else if (parameterName.ToString() == "FtsRotationDirection")
                                {
                                    ParamGenericG2RotationDirection FtsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG2RotationDirection>();
                                    FtsRotationDirectionValue = FtsRotationDirection.Value;
                                }
                                else if (parameterName.ToString() == "UsRotationDirection")
                                {
                                    ParamGenericG3RotationDirection UsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG3RotationDirection>();
                                    UsRotationDirectionValue = UsRotationDirection.Value;
                                }
                                else if (parameterName.ToString() == "G4RotationDirection")
                                {
                                    ParamGenericG4RotationDirection G4RotationDirection = this.Parameters.GetParameterByType<ParamGenericG4RotationDirection>();
                                    G4RotationDirectionValue = G4RotationDirection.Value;
                                }
                                else if (parameterName.ToString() == "G5RotationDirection")
                                {
                                    ParamGenericG5RotationDirection G5RotationDirection = this.Parameters.GetParameterByType<ParamGenericG5RotationDirection>();
                                    G5RotationDirectionValue = G5RotationDirection.Value;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Exception in CheckForNextReadService" + ex.ToString());
                        }
                    }
                    // initailReadingDonevariable turns true and WritingCompleted fires only on
                    // this NotEolTool branch. The EOL branch below does neither.
                    initailReadingDonevariable = true;
                    WritingCompleted(this, new EventArgs());
                }
                else
                {
                    // On an EOL tool the state is set back to Idle here, so a following read
                    // or write call is accepted.
                    Console.WriteLine("All parameters are written to flash");
                    this.State = CalibrationState.Idle;
                    CheckParametersWrittenToFlash = true;
                }
            }
        }

        /// <summary>
        /// Evaluates a write parameter response.
        /// </summary>
        /// <param name="service">The service to evaluate.</param>
        private void EvaluateWriteParameterResponse(Service service)
        {
            // Cleared on every write response, so it stays false for the whole run until a rebuild
            // sets it true.
            initailReadingDonevariable = false;
            ParameterWriteRequest request = service.Request as ParameterWriteRequest;
            // Only a NegativeResponse marks a failure. Any other response type counts as written.
            NegativeResponse negativeResponse = service.Response as NegativeResponse;

            // The progress UI thread starts once per write-all run, on the first response.
            // InitialStepOnWritingData guards it and is reset in CheckForNextWriteService. The
            // thread is STA because savingstarteventnew handlers may open WinForms windows.
            if (InitialStepOnWritingData == 0 && NotEolTool)
            {
                _thread1 = new System.Threading.Thread(delegate ()
                {
                    // savingstarteventnew is not null-checked, so a missing subscriber throws on
                    // that thread.
                    savingstarteventnew(this, new EventArgs());
                });

                // The apartment state must be set before Start. The thread then runs the
                // savingstarteventnew handlers once and ends when they return or when it is
                // aborted.
                _thread1.SetApartmentState(ApartmentState.STA);
                _thread1.Start();
                InitialStepOnWritingData++;
                 }

            if (request != null)
            {
                BaseCalibrationParameter parameter = request.Parameter as BaseCalibrationParameter;
                // The parameter is removed from the queue before the next service is chosen. If it
                // were left in, CheckForNextWriteService would send it again forever.
                if (this.pendingWriteParameters.Contains(parameter))
                {
                    this.pendingWriteParameters.Remove(parameter);
                }

                if (negativeResponse != null)
                {
                       // Errors for types in IgnoredParameterErrors are ignored only when the old
                       // specific parameter set (CalibrationParameters) is active.
                       if ((this.Parameters is CalibrationParameters) && this.IgnoredParameterErrors.Contains(parameter.GetType()))
                    {
                        Console.WriteLine("Ignored parameter " + parameter.ParameterName);

                    }
                    else
                    {
                        this.failedWriteParameters.Add(parameter);
                    }
                }

                // We also need to update the backup parameters.
                this.UpdateBackupParameters(service);
            }
            else
            {
                // The exception leaves pendingWriteParameters and State as they were.
                throw new NullReferenceException("service.Request must be of type ParameterWriteRequest");
            }

            // Every write response, good or bad, moves the queue on one step. The run stops only
            // when pendingWriteParameters is empty.
            this.CheckForNextWriteService();
        }

        /// <summary>
        /// Updates the backup parameters.
        /// </summary>
        /// <param name="service">The service which contains the response.</param>
        private void UpdateBackupParameters(Service service)
        {
            // Both request and response are tested for the read and the write types, so this one
            // method serves both handlers and the Idle path of EvaluateService.
            ParameterReadRequest readRequest = service.Request as ParameterReadRequest;
            ParameterReadResponse readResponse = service.Response as ParameterReadResponse;
            ParameterWriteRequest writeRequest = service.Request as ParameterWriteRequest;
            ParameterWriteResponse writeResponse = service.Response as ParameterWriteResponse;

            if (readRequest != null && readResponse != null)
            {
                // Read and write results are mirrored into the backup set by parameter type. Types
                // missing from the backup set are ignored.
                BaseCalibrationParameter backupParameter = this.backupParameters.GetParameterByType(readRequest.Parameter.GetType());
                if (backupParameter != null)
                {
                    // The backup takes the raw bytes of the request's parameter object, which the
                    // read response filled. The two sets then hold equal values without a second
                    // read.
                    backupParameter.UpdateParameterValue(readRequest.Parameter.ToByteArray());
                }
            }

            // For writes, the backup receives the bytes that were sent. After a positive write
            // response, Parameters and its backup then agree for that type.
            if (writeRequest != null && writeResponse != null)
            {
                BaseCalibrationParameter backupParameter = this.backupParameters.GetParameterByType(writeRequest.Parameter.GetType());
                if (backupParameter != null)
                {
                    backupParameter.UpdateParameterValue(writeRequest.Parameter.ToByteArray());
                }
            }
        }

        /// <summary>
        /// Invokes the ReadAllCompleted event.
        /// </summary>
        private void InvokeReadAllCompleted(TransferredAllParametersEventArgs e)
        {
            if (this.ReadAllCompleted != null)
            {
                this.ReadAllCompleted(this, e);
            }
        }

        /// <summary>
        /// Invokes the WriteAllCompleted event.
        /// </summary>
        private void InvokeWriteAllCompleted(TransferredAllParametersEventArgs e)
        {
            if (this.WriteAllCompleted != null)
            {
                this.WriteAllCompleted(this, e);
            }
        }
        #endregion


        /// <summary>
        /// Sets the Generic Interface
        /// </summary>
        public void SetGenericInterface()
        {
            // Each SetXxxInterface sets exactly one of the three flags. The read, write and
            // compare branches test them in the order generic, specific new, old.
            this.IsGenericInterface = true;
            this.IsSpecificOldInterface = false;
            this.IsSpecificInterface = false;
            // CalibrationParametersExact12 is the generic set. The earlier set, and any edits held
            // in it, are replaced.
            this.Parameters = new CalibrationParametersExact12();
            // A new parameter set also gets a new backup clone, so backup lookups by type match
            // the active family.
            this.backupParameters = (CalibrationParametersBase)this.Parameters.Clone();
        }

        /// <summary>
        /// Sets the Specific Old Interface
        /// </summary>
        public void SetSpecificInterface()
        {
            this.IsGenericInterface = false;
            this.IsSpecificOldInterface = true;
            this.IsSpecificInterface = false;
            // CalibrationParameters is the old specific set, the only one for which
            // IgnoredParameterErrors take effect.
            this.Parameters = new CalibrationParameters();
            this.backupParameters = (CalibrationParametersBase)this.Parameters.Clone();
        }

        /// <summary>
        /// Selects the new specific family: IsSpecificInterface with CalibrationParametersGeneric.
        /// Reads, edits and baseline rebuilds then use the SpecificGenericStep classes.
        /// </summary>
        public void SetSpecificInterfaceNew()
        {
            this.IsGenericInterface = false;
            this.IsSpecificInterface = true;
            this.IsSpecificOldInterface = false;
            this.Parameters = new CalibrationParametersGeneric();
            this.backupParameters = (CalibrationParametersBase)this.Parameters.Clone();

        }
        /// <summary>
        /// The DeviceDisplayName argument is not read. Matching uses the static DisplayDeviceName
        /// set by SetValue. Old entries are checked first, and a name found in neither list counts
        /// as old (false).
        /// </summary>
        public bool isCheckOldOrNewDevice(String DeviceDisplayName)
        {
            // For example, if DisplayDeviceName equals the ToString() of both an old and a new
            // entry, the old loop returns false first.
            foreach (ScrewDriverOldDeviceEntry OldDevices in ScrewDriverDevices.OldDevices)
            {
                if (OldDevices.ToString() == DisplayDeviceName)
                {
                    Console.WriteLine("Device is old");
                    return false;
                }
            }

            foreach (ScrewDriverNewDeviceEntry NewDevices in ScrewDriverDevices.NewDevices)
            {
                if (NewDevices.ToString() == DisplayDeviceName)
                {
                    Console.WriteLine("Device is new");
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// For example, baseline {A:"1", B:"2"} and snapshot {A:"1", B:"3"} return false at key B,
        /// while a snapshot {C:"9"} with no shared key returns true. Every pair of entries is
        /// compared, so the cost grows with the product of the two sizes.
        /// </summary>
        public bool ValidateUnwrittenChanges()
        {
                // A key counts only when it exists in both dictionaries and its value differs.
                // Keys present in just one of them are not treated as changes. With both empty the
                // result is true.
                foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
            {
                foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                {
                        if (unwrittenChanges.Key == unwrittenChanges1.Key && unwrittenChanges1.Value != unwrittenChanges.Value)
                        {
                            return false;
                        }
                    }
                }
                return true;

        }

        /// <summary>
        /// The calibrationParameters argument is not used. Values always come from this.Parameters.
        /// </summary>
        public void PrepareUpdateDictionaryBeforeDisconnect(CalibrationParametersBase calibrationParameters)
        {
            // The old snapshot is emptied first. Each visible parameter is then added, and a
            // repeated name skips only that entry.
            ParameterChangedValues.Clear();

            try
            {
                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    try
                    {
                            // Unlike PrepareUpdateDictionary, this leaves the cached activation
                            // and rotation values untouched.
                            ParameterChangedValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception" + ex.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// The argument is not read; the snapshot and the step caches both come from
        /// this.Parameters. This or PrepareUpdateDictionaryBeforeDisconnect must run before
        /// ParameterNameValue or UnwrittenChangesAvailable for current edits to be seen.
        /// </summary>
        public void PrepareUpdateDictionary(CalibrationParametersBase calibrationParameters)
        {
            // ParameterChangedValues holds the edited values from the UI. ParameterNameValue
            // compares it against BackUpParameterValues.
            ParameterChangedValues.Clear();
            try
            {
                foreach (global::Ixdalin.Exact.Calibration.Parameter.Base.BaseCalibrationParameter parameterName in Parameters.AllParametersByAccessLevel)
                {
                    Console.WriteLine("Updated Value: " + parameterName.ToString() + " " + parameterName.GetparameterValue);
                    try
                    {
                            ParameterChangedValues.Add(parameterName.ToString(), parameterName.GetparameterValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception" + ex.ToString());
                    }

                        // The cached activation and direction values are updated from the edited
                        // parameters as well, so GetActivationValue reflects unsaved edits.
                        if (IsGenericInterface == true)
                        {
                            // Generic family: the step values, Ls included, come from typed
                            // lookups in this.Parameters.
                            if (parameterName.ToString() == "ImsActivation")
                            {
                                ParamGenericG0Activation ImsActivation = this.Parameters.GetParameterByType<ParamGenericG0Activation>();
                                ImsActivationValue = ImsActivation.Value;

                            }

                            else if (parameterName.ToString() == "FbsActivation")
                            {
                                ParamGenericG1Activation FbsActivation = this.Parameters.GetParameterByType<ParamGenericG1Activation>();
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameterName.ToString() == "FtsActivation")
                            {
                                ParamGenericG2Activation FtsActivation = this.Parameters.GetParameterByType<ParamGenericG2Activation>();
                                FtsActivationValue = FtsActivation.Value;
                            }

                            else if (parameterName.ToString() == "UsActivation")
                            {
                                ParamGenericG3Activation UsActivation = this.Parameters.GetParameterByType<ParamGenericG3Activation>();
                                UsActivationValue = UsActivation.Value;
                            }

                            else if (parameterName.ToString() == "G4Activation")
                            {
                                ParamGenericG4Activation G4Activation = this.Parameters.GetParameterByType<ParamGenericG4Activation>();
                                G4ActivationValue = G4Activation.Value;
                            }

                            else if (parameterName.ToString() == "G5Activation")
                            {
                                ParamGenericG5Activation G5Activation = this.Parameters.GetParameterByType<ParamGenericG5Activation>();
                                G5ActivationValue = G5Activation.Value;
                            }

                            else if (parameterName.ToString() == "LsActivation")
                            {
                                ParamLsActivation LsActivation = this.Parameters.GetParameterByType<ParamLsActivation>();
                                LsActivationValue = LsActivation.Value;
                            }

                            else if (parameterName.ToString() == "ImsRotationDirection")
                            {
                                ParamGenericG0RotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG0RotationDirection>();
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FbsRotationDirection")
                            {
                                ParamGenericG1RotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG1RotationDirection>();
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FtsRotationDirection")
                            {
                                ParamGenericG2RotationDirection FtsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG2RotationDirection>();
                                FtsRotationDirectionValue = FtsRotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "UsRotationDirection")
                            {
                                ParamGenericG3RotationDirection UsRotationDirection = this.Parameters.GetParameterByType<ParamGenericG3RotationDirection>();
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "G4RotationDirection")
                            {
                                ParamGenericG4RotationDirection G4RotationDirection = this.Parameters.GetParameterByType<ParamGenericG4RotationDirection>();
                                G4RotationDirectionValue = G4RotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "G5RotationDirection")
                            {
                                ParamGenericG5RotationDirection G5RotationDirection = this.Parameters.GetParameterByType<ParamGenericG5RotationDirection>();
                                G5RotationDirectionValue = G5RotationDirection.Value;
                            }
                        }
                        else if (IsSpecificInterface == true)
                        {
                            // New specific family: six steps without Ls.
                            if (parameterName.ToString() == "ImsActivation")
                            {
                                SpecificGenericStep.ParamGenericG0Activation ImsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG0Activation>();
                                ImsActivationValue = ImsActivation.Value;
                            }

                            else if (parameterName.ToString() == "FbsActivation")
                            {
                                SpecificGenericStep.ParamGenericG1Activation FbsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG1Activation>();
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameterName.ToString() == "FtsActivation")
                            {
                                SpecificGenericStep.ParamGenericG2Activation FtsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG2Activation>();
                                FtsActivationValue = FtsActivation.Value;
                            }

                            else if (parameterName.ToString() == "UsActivation")
                            {
                                SpecificGenericStep.ParamGenericG3Activation UsActivation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG3Activation>();
                                UsActivationValue = UsActivation.Value;
                            }

                            else if (parameterName.ToString() == "G4Activation")
                            {
                                SpecificGenericStep.ParamGenericG4Activation G4Activation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG4Activation>();
                                G4ActivationValue = G4Activation.Value;
                            }

                            else if (parameterName.ToString() == "G5Activation")
                            {
                                SpecificGenericStep.ParamGenericG5Activation G5Activation = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG5Activation>();
                                G5ActivationValue = G5Activation.Value;
                            }

                            else if (parameterName.ToString() == "ImsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG0RotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG0RotationDirection>();
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FbsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG1RotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG1RotationDirection>();
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FtsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG2RotationDirection FtsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG2RotationDirection>();
                                FtsRotationDirectionValue = FtsRotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "UsRotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG3RotationDirection UsRotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG3RotationDirection>();
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "G4RotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG4RotationDirection G4RotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG4RotationDirection>();
                                G4RotationDirectionValue = G4RotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "G5RotationDirection")
                            {
                                SpecificGenericStep.ParamGenericG5RotationDirection G5RotationDirection = this.Parameters.GetParameterByType<SpecificGenericStep.ParamGenericG5RotationDirection>();
                                G5RotationDirectionValue = G5RotationDirection.Value;
                            }
                        }
                        else
                        {
                            // Old family: only Ims, Fbs and Us.
                            if (parameterName.ToString() == "ImsActivation")
                            {
                                ParamImsActivation ImsActivation = this.Parameters.GetParameterByType<ParamImsActivation>();
                                ImsActivationValue = ImsActivation.Value;
                            }

                            else if (parameterName.ToString() == "FbsActivation")
                            {
                                ParamFbsActivation FbsActivation = this.Parameters.GetParameterByType<ParamFbsActivation>();
                                FbsActivationValue = FbsActivation.Value;
                            }

                            else if (parameterName.ToString() == "UsActivation")
                            {
                                ParamUsActivation UsActivation = this.Parameters.GetParameterByType<ParamUsActivation>();
                                UsActivationValue = UsActivation.Value;
                            }

                            else if (parameterName.ToString() == "ImsRotationDirection")
                            {
                                ParamImsRotationDirection ImsRotationDirection = this.Parameters.GetParameterByType<ParamImsRotationDirection>();
                                ImsRotationDirectionValue = ImsRotationDirection.Value;
                            }

                            else if (parameterName.ToString() == "FbsRotationDirection")
                            {
                                ParamFbsRotationDirection FbsRotationDirection = this.Parameters.GetParameterByType<ParamFbsRotationDirection>();
                                FbsRotationDirectionValue = FbsRotationDirection.Value;
                            }
                            else if (parameterName.ToString() == "UsRotationDirection")
                            {
                                ParamUsRotationDirection UsRotationDirection = this.Parameters.GetParameterByType<ParamUsRotationDirection>();
                                UsRotationDirectionValue = UsRotationDirection.Value;
                            }
                        }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception" + ex.ToString());
            }
        }


        /// <summary>
        /// Tells whether one tab has unsaved edits by comparing that tab's keys in
        /// BackUpParameterValues and ParameterChangedValues. For example, with TabType
        /// "Maintenance", a baseline MaintenanceToolLock of "0" and a snapshot value of "1", the
        /// pair with that key passes the test and the method returns 0.
        /// </summary>
        public int ParameterNameValue(string TabType)
        {
            // The tabs are compared only when both dictionaries have the same number of entries.
            // Otherwise the method returns 1, the same as "no change".
            if (BackUpParameterValues.Count == ParameterChangedValues.Count)
            {
                // A return of 0 means at least one parameter of the named tab differs from the
                // last read or written value. 1 means none differ, or the tab name is unknown.
                switch (TabType)
                {
                    // Each case walks every pair of entries and reacts only when both keys equal
                    // one of the tab's names. The first such pair with different texts returns 0;
                    // otherwise the case breaks out and 1 is returned.
                    case "Identification":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "GearRatio" && unwrittenChanges1.Key == "GearRatio" || unwrittenChanges.Key == "OemCode" && unwrittenChanges1.Key == "OemCode" || unwrittenChanges.Key == "DeviceType" && unwrittenChanges1.Key == "DeviceType"
                                    || unwrittenChanges.Key == "InventoryNumber" && unwrittenChanges1.Key == "InventoryNumber" || unwrittenChanges.Key == "SerialNumber" && unwrittenChanges1.Key == "SerialNumber"
                                    || unwrittenChanges.Key == "OrderCode" && unwrittenChanges1.Key == "OrderCode" || unwrittenChanges.Key == "EolToolStatus" && unwrittenChanges1.Key == "EolToolStatus")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Maintenance":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "MaintenanceCounterValue" && unwrittenChanges1.Key == "MaintenanceCounterValue" || unwrittenChanges.Key == "MaintenanceToolLock" && unwrittenChanges1.Key == "MaintenanceToolLock"
                                    || unwrittenChanges.Key == "MaintenanceCounterHMI" && unwrittenChanges1.Key == "MaintenanceCounterHMI" || unwrittenChanges.Key == "MaintenanceCounterWarning" && unwrittenChanges1.Key == "MaintenanceCounterWarning"
                                    || unwrittenChanges.Key == "MaintenanceReset" && unwrittenChanges1.Key == "MaintenanceReset")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Service":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "ErrorCounter" && unwrittenChanges1.Key == "ErrorCounter" || unwrittenChanges.Key == "RuntimeCounter" && unwrittenChanges1.Key == "RuntimeCounter"
                                    || unwrittenChanges.Key == "ServiceText" && unwrittenChanges1.Key == "ServiceText" || unwrittenChanges.Key == "CauseOfErrorList" && unwrittenChanges1.Key == "CauseOfErrorList"
                                    || unwrittenChanges.Key == "TotalNumberOfBoltingCycles" && unwrittenChanges1.Key == "TotalNumberOfBoltingCycles")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "General":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "HMIBatteryIntensity" && unwrittenChanges1.Key == "HMIBatteryIntensity" || unwrittenChanges.Key == "WorkAreaLight" && unwrittenChanges1.Key == "WorkAreaLight"
                                    || unwrittenChanges.Key == "BuzzerIntensity" && unwrittenChanges1.Key == "BuzzerIntensity" || unwrittenChanges.Key == "RestartProtection" && unwrittenChanges1.Key == "RestartProtection" || unwrittenChanges.Key == "RampOfRegulation" && unwrittenChanges1.Key == "RampOfRegulation"
                                    || unwrittenChanges.Key == "ChangeInDirectionPause" && unwrittenChanges1.Key == "ChangeInDirectionPause" || unwrittenChanges.Key == "InterpretationLeftRightSwitch" && unwrittenChanges1.Key == "InterpretationLeftRightSwitch"
                                    || unwrittenChanges.Key == "PreferredDirection" && unwrittenChanges1.Key == "PreferredDirection" || unwrittenChanges.Key == "ModeLock" && unwrittenChanges1.Key == "ModeLock" || unwrittenChanges.Key == "WorkAreaLightFadeOut" && unwrittenChanges1.Key == "WorkAreaLightFadeOut"
                                    || unwrittenChanges.Key == "Buzzer" && unwrittenChanges1.Key == "Buzzer" || unwrittenChanges.Key == "WorkAreaLightIntensity" && unwrittenChanges1.Key == "WorkAreaLightIntensity" || unwrittenChanges.Key == "BatteryRecognition" && unwrittenChanges1.Key == "BatteryRecognition" 
                                    || unwrittenChanges.Key == "HmiLight" && unwrittenChanges1.Key == "HmiLight" || unwrittenChanges.Key == "ErgoStopMode" && unwrittenChanges1.Key == "ErgoStopMode" || unwrittenChanges.Key == "ErgoStopValue" && unwrittenChanges1.Key == "ErgoStopValue"
                                    || unwrittenChanges.Key == "PowerBoost" && unwrittenChanges1.Key == "PowerBoost" || unwrittenChanges.Key == "LPackAllowedStatus" && unwrittenChanges1.Key == "LPackAllowedStatus" || unwrittenChanges.Key == "EmptyBatteryLevel" && unwrittenChanges1.Key == "EmptyBatteryLevel" || unwrittenChanges.Key == "LowBatteryLevel" && unwrittenChanges1.Key == "LowBatteryLevel")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Loosening":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "LsActivation" && unwrittenChanges1.Key == "LsActivation" || unwrittenChanges.Key == "LsMotorSpeed" && unwrittenChanges1.Key == "LsMotorSpeed"
                                    || unwrittenChanges.Key == "LsMotorSpeed" && unwrittenChanges1.Key == "LsMotorSpeed"
                                    || unwrittenChanges.Key == "LsRotationDirection" && unwrittenChanges1.Key == "LsRotationDirection" || unwrittenChanges.Key == "LsCoverageUnit" && unwrittenChanges1.Key == "LsCoverageUnit"
                                    || unwrittenChanges.Key == "LsCoverageTime" && unwrittenChanges1.Key == "LsCoverageTime" || unwrittenChanges.Key == "LsCoverageRotationAngle" && unwrittenChanges1.Key == "LsCoverageRotationAngle"
                                      || unwrittenChanges.Key == "LsMPowerStepBoost" && unwrittenChanges1.Key == "LsMPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    // The Generic1 to Generic6 tabs use the step prefixes Ims, Fbs, Fts, Us, G4
                    // and G5. The Thread, Screwing, Tightening and LooseningPhase tabs check the
                    // same key sets as Generic1 to Generic4.
                    case "Generic1":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "ImsMotorSpeed" && unwrittenChanges1.Key == "ImsMotorSpeed" || unwrittenChanges.Key == "ImsActivation" && unwrittenChanges1.Key == "ImsActivation"
                                    || unwrittenChanges.Key == "ImsCoverageUnit" && unwrittenChanges1.Key == "ImsCoverageUnit"
                                    || unwrittenChanges.Key == "ImsCoverageTime" && unwrittenChanges1.Key == "ImsCoverageTime" || unwrittenChanges.Key == "ImsRotationDirection" && unwrittenChanges1.Key == "ImsRotationDirection"
                                    || unwrittenChanges.Key == "ImsCoverageRotationAngle" && unwrittenChanges1.Key == "ImsCoverageRotationAngle" || unwrittenChanges.Key == "ImsPowerStepBoost" && unwrittenChanges1.Key == "ImsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Generic2":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "FbsMotorSpeed" && unwrittenChanges1.Key == "FbsMotorSpeed" || unwrittenChanges.Key == "FbsActivation" && unwrittenChanges1.Key == "FbsActivation"
                                     || unwrittenChanges.Key == "FbsCoverageUnit" && unwrittenChanges1.Key == "FbsCoverageUnit" || unwrittenChanges.Key == "FbsCoverageTime" && unwrittenChanges1.Key == "FbsCoverageTime"
                                     || unwrittenChanges.Key == "FbsCoverageRotationAngle" && unwrittenChanges1.Key == "FbsCoverageRotationAngle" || unwrittenChanges.Key == "FbsRotationDirection" && unwrittenChanges1.Key == "FbsRotationDirection" || unwrittenChanges.Key == "FbsPowerStepBoost" && unwrittenChanges1.Key == "FbsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Generic3":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "FtsMotorSpeed" && unwrittenChanges1.Key == "FtsMotorSpeed" || unwrittenChanges.Key == "FtsActivation" && unwrittenChanges1.Key == "FtsActivation"
                                    || unwrittenChanges.Key == "FtsCoverageUnit" && unwrittenChanges1.Key == "FtsCoverageUnit" || unwrittenChanges.Key == "FtsCoverageTime" && unwrittenChanges1.Key == "FtsCoverageTime"
                                    || unwrittenChanges.Key == "FtsCoverageRotationAngle" && unwrittenChanges1.Key == "FtsCoverageRotationAngle" || unwrittenChanges.Key == "FtsRotationDirection" && unwrittenChanges1.Key == "FtsRotationDirection" || unwrittenChanges.Key == "FtsPowerStepBoost" && unwrittenChanges1.Key == "FtsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Generic4":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "UsMotorSpeed" && unwrittenChanges1.Key == "UsMotorSpeed" || unwrittenChanges.Key == "UsActivation" && unwrittenChanges1.Key == "UsActivation"
                                    || unwrittenChanges.Key == "UsCoverageUnit" && unwrittenChanges1.Key == "UsCoverageUnit" || unwrittenChanges.Key == "UsCoverageTime" && unwrittenChanges1.Key == "UsCoverageTime"
                                    || unwrittenChanges.Key == "UsRotationDirection" && unwrittenChanges1.Key == "UsRotationDirection" || unwrittenChanges.Key == "UsCoverageRotationAngle" && unwrittenChanges1.Key == "UsCoverageRotationAngle" || unwrittenChanges.Key == "UsPowerStepBoost" && unwrittenChanges1.Key == "UsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Generic5":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "G4MotorSpeed" && unwrittenChanges1.Key == "G4MotorSpeed" || unwrittenChanges.Key == "G4Activation" && unwrittenChanges1.Key == "G4Activation"
                                    || unwrittenChanges.Key == "G4CoverageUnit" && unwrittenChanges1.Key == "G4CoverageUnit" || unwrittenChanges.Key == "G4CoverageTime" && unwrittenChanges1.Key == "G4CoverageTime"
                                    || unwrittenChanges.Key == "G4RotationDirection" && unwrittenChanges1.Key == "G4RotationDirection" || unwrittenChanges.Key == "G4CoverageRotationAngle" && unwrittenChanges1.Key == "G4CoverageRotationAngle" || unwrittenChanges.Key == "G4PowerStepBoost" && unwrittenChanges1.Key == "G4PowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;

                    case "Generic6":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "G5MotorSpeed" && unwrittenChanges1.Key == "G5MotorSpeed" || unwrittenChanges.Key == "G5Activation" && unwrittenChanges1.Key == "G5Activation"
                                    || unwrittenChanges.Key == "G5CoverageUnit" && unwrittenChanges1.Key == "G5CoverageUnit" || unwrittenChanges.Key == "G5CoverageTime" && unwrittenChanges1.Key == "G5CoverageTime"
                                    || unwrittenChanges.Key == "G5RotationDirection" && unwrittenChanges1.Key == "G5RotationDirection" || unwrittenChanges.Key == "G5CoverageRotationAngle" && unwrittenChanges1.Key == "G5CoverageRotationAngle" || unwrittenChanges.Key == "G5PowerStepBoost" && unwrittenChanges1.Key == "G5PowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    case "Thread":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "ImsMotorSpeed" && unwrittenChanges1.Key == "ImsMotorSpeed" || unwrittenChanges.Key == "ImsActivation" && unwrittenChanges1.Key == "ImsActivation"
                                    || unwrittenChanges.Key == "ImsCoverageUnit" && unwrittenChanges1.Key == "ImsCoverageUnit"
                                    || unwrittenChanges.Key == "ImsCoverageTime" && unwrittenChanges1.Key == "ImsCoverageTime" || unwrittenChanges.Key == "ImsRotationDirection" && unwrittenChanges1.Key == "ImsRotationDirection"
                                    || unwrittenChanges.Key == "ImsCoverageRotationAngle" && unwrittenChanges1.Key == "ImsCoverageRotationAngle" || unwrittenChanges.Key == "ImsPowerStepBoost" && unwrittenChanges1.Key == "ImsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    case "Screwing":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "FbsMotorSpeed" && unwrittenChanges1.Key == "FbsMotorSpeed" || unwrittenChanges.Key == "FbsActivation" && unwrittenChanges1.Key == "FbsActivation"
                                    || unwrittenChanges.Key == "FbsCoverageUnit" && unwrittenChanges1.Key == "FbsCoverageUnit" || unwrittenChanges.Key == "FbsCoverageTime" && unwrittenChanges1.Key == "FbsCoverageTime"
                                    || unwrittenChanges.Key == "FbsCoverageRotationAngle" && unwrittenChanges1.Key == "FbsCoverageRotationAngle" || unwrittenChanges.Key == "FbsRotationDirection" && unwrittenChanges1.Key == "FbsRotationDirection" || unwrittenChanges.Key == "FbsPowerStepBoost" && unwrittenChanges1.Key == "FbsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    case "Tightening":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "FtsMotorSpeed" && unwrittenChanges1.Key == "FtsMotorSpeed" || unwrittenChanges.Key == "FtsActivation" && unwrittenChanges1.Key == "FtsActivation"
                                    || unwrittenChanges.Key == "FtsCoverageUnit" && unwrittenChanges1.Key == "FtsCoverageUnit" || unwrittenChanges.Key == "FtsCoverageTime" && unwrittenChanges1.Key == "FtsCoverageTime"
                                    || unwrittenChanges.Key == "FtsCoverageRotationAngle" && unwrittenChanges1.Key == "FtsCoverageRotationAngle" || unwrittenChanges.Key == "FtsRotationDirection" && unwrittenChanges1.Key == "FtsRotationDirection" || unwrittenChanges.Key == "FtsPowerStepBoost" && unwrittenChanges1.Key == "FtsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    case "LooseningPhase":
                        foreach (KeyValuePair<string, string> unwrittenChanges in BackUpParameterValues)
                        {
                            foreach (KeyValuePair<string, string> unwrittenChanges1 in ParameterChangedValues)
                            {
                                if (unwrittenChanges.Key == "UsMotorSpeed" && unwrittenChanges1.Key == "UsMotorSpeed" || unwrittenChanges.Key == "UsActivation" && unwrittenChanges1.Key == "UsActivation"
                                    || unwrittenChanges.Key == "UsCoverageUnit" && unwrittenChanges1.Key == "UsCoverageUnit" || unwrittenChanges.Key == "UsCoverageTime" && unwrittenChanges1.Key == "UsCoverageTime"
                                    || unwrittenChanges.Key == "UsRotationDirection" && unwrittenChanges1.Key == "UsRotationDirection" || unwrittenChanges.Key == "UsCoverageRotationAngle" && unwrittenChanges1.Key == "UsCoverageRotationAngle" || unwrittenChanges.Key == "UsPowerStepBoost" && unwrittenChanges1.Key == "UsPowerStepBoost")
                                {
                                    Console.WriteLine("ele2.key: 2 = " + unwrittenChanges1.Value + " ele1.key: 1 =" + unwrittenChanges.Value);
                                    if (unwrittenChanges1.Value != unwrittenChanges.Value)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                        break;
                    // An unknown tab name falls through to the final return, giving 1.
                    default:
                        Console.WriteLine("Out of range !!");
                        break;
                }

            }

            return 1;

        }



        /// <summary>
        /// Matching uses each entry's order code. Old entries are checked first, and an unknown
        /// code returns false.
        /// </summary>
        public bool isCheckOldOrNewTool(String ToolDisplayNumber)
        {
            // For example, if ToolDisplayNumber equals an old entry's order code text, the result
            // is false even when a new entry has the same code.
            foreach (ScrewDriverOldDeviceEntry OldDevices in ScrewDriverDevices.OldDevices)
            {
                if (OldDevices.OrderCode.ToString() == ToolDisplayNumber)
                {
                    Console.WriteLine("Device is old");
                    return false;
                }
            }
            foreach (ScrewDriverNewDeviceEntry NewDevices in ScrewDriverDevices.NewDevices)
            {
                if (NewDevices.OrderCode.ToString() == ToolDisplayNumber)
                {
                    Console.WriteLine("Device is new");
                    return true;
                }
            }
            return false;
                
        }
    }
}
