using System.Collections.Generic;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    /// <summary>
    /// Singleton implementation part of the <see cref="IdentifierManager"/>.
    /// </summary>
    public static partial class IdentifierManager
    {
        /// <summary>
        /// Dictionary with read and write data identifiers and their corresponding identification byte values.
        /// </summary>
        private static readonly Dictionary<DataIdentifierType, byte> readWriteDidEntries = new Dictionary<DataIdentifierType, byte>
        {
            { DataIdentifierType.DeviceType,                             0x01 },
            { DataIdentifierType.OrderCode,                              0x02 },
            { DataIdentifierType.SerialNumber,                           0x03 },
            { DataIdentifierType.InventoryNumber,                        0x04 },
            { DataIdentifierType.GearRatio,                              0x05 },
            { DataIdentifierType.BldcHardwareVersion,                    0x06 },
            { DataIdentifierType.BldcSoftwareVersion,                    0x07 },
            { DataIdentifierType.UISoftwareVersion,                      0x08 },
            { DataIdentifierType.OemCode,                                0x0F },
            { DataIdentifierType.RestartProtection,                      0x10 },
            { DataIdentifierType.InterpretationLeftRightSwitch,          0x11 },
            { DataIdentifierType.Buzzer,                                 0x12 },
            { DataIdentifierType.BatteryRecognition,                     0x13 },
            { DataIdentifierType.WorkAreaLight,                          0x14 },
            { DataIdentifierType.ModeLock,                               0x15 },
            { DataIdentifierType.ErgoStopValue,                          0x16 },
            { DataIdentifierType.ErgoStopMode,                           0x17 },
            { DataIdentifierType.ImsActivation,                          0x20 },
            { DataIdentifierType.ImsRotationDirection,                   0x21 },
            { DataIdentifierType.ImsMotorSpeed,                          0x22 },
            { DataIdentifierType.ImsCoverageUnit,                        0x23 },
            { DataIdentifierType.ImsCoverageRotationAngle,               0x24 },
            { DataIdentifierType.ImsCoverageTime,                        0x25 },
            { DataIdentifierType.FbsActivation,                          0x30 },
            { DataIdentifierType.FbsRotationDirection,                   0x31 },
            { DataIdentifierType.FbsMotorSpeed,                          0x32 },
            { DataIdentifierType.FbsCoverageUnit,                        0x33 },
            { DataIdentifierType.FbsCoverageRotationAngle,               0x34 },
            { DataIdentifierType.FbsCoverageTime,                        0x35 },
            { DataIdentifierType.FtsActivation,                          0x40 },
            { DataIdentifierType.FtsRotationDirection,                   0x41 },
            { DataIdentifierType.FtsMotorSpeed,                          0x42 },
            { DataIdentifierType.FtsCoverageUnit,                        0x43 },
            { DataIdentifierType.FtsCoverageRotationAngle,               0x44 },
            { DataIdentifierType.FtsCoverageTime,                        0x45 },
            { DataIdentifierType.UsActivation,                           0x50 },
            { DataIdentifierType.UsRotationDirection,                    0x51 },
            { DataIdentifierType.UsMotorSpeed,                           0x52 },
            { DataIdentifierType.UsCoverageUnit,                         0x53 },
            { DataIdentifierType.UsCoverageRotationAngle,                0x54 },
            { DataIdentifierType.UsCoverageTime,                         0x55 },
            { DataIdentifierType.G4Activation,                           0x60 },
            { DataIdentifierType.G4RotationDirection,                    0x61 },
            { DataIdentifierType.G4MotorSpeed,                           0x62 },
            { DataIdentifierType.G4CoverageUnit,                         0x63 },
            { DataIdentifierType.G4CoverageRotationAngle,                0x64 },
            { DataIdentifierType.G4CoverageTime,                         0x65 },
            { DataIdentifierType.G5Activation,                           0x70 },
            { DataIdentifierType.G5RotationDirection,                    0x71 },
            { DataIdentifierType.G5MotorSpeed,                           0x72 },
            { DataIdentifierType.G5CoverageUnit,                         0x73 },
            { DataIdentifierType.G5CoverageRotationAngle,                0x74 },
            { DataIdentifierType.G5CoverageTime,                         0x75 },
            { DataIdentifierType.TotalNumberOfBoltingCycles,             0x80 },
            { DataIdentifierType.ErrorCounter,                           0x81 },
            { DataIdentifierType.RuntimeCounter,                         0x82 },
            { DataIdentifierType.CauseOfErrorList,                       0x86 },
            { DataIdentifierType.RampOfRegulation,                       0x83 },
            { DataIdentifierType.ChangeInDirectionPause,                 0x84 },
            { DataIdentifierType.PreferredDirection,                     0x85 },
            { DataIdentifierType.ServiceText,                            0x87 },
            { DataIdentifierType.LsMotorSpeed,                           0x90 },
            { DataIdentifierType.None,                                   0xFF },
            { DataIdentifierType.HmiLight,                               0xA0 },
            { DataIdentifierType.BuzzerIntensity,                        0xA1 },
            { DataIdentifierType.WorkAreaLightIntensity,                 0xA2 },
            { DataIdentifierType.McuHardwareVersion,                     0xA3 },
            { DataIdentifierType.McuSoftwareVersion,                     0xA4 },
            { DataIdentifierType.BoltingTimeHistogram,                   0xA5 },
            { DataIdentifierType.LastAttachmentsPlugged,                 0xA6 },
            { DataIdentifierType.MotorCurrentTorque,                     0xB2 },
            { DataIdentifierType.MotorTemperature,                       0xB3 },
            { DataIdentifierType.MCBPCBTemperature,                      0xB4 },
            { DataIdentifierType.BatteryTemperature,                     0xB5 },
            { DataIdentifierType.BootloaderForIFU,                       0xB7 },
            { DataIdentifierType.BootloaderForMCU,                       0xB8 },
            { DataIdentifierType.LsCoverageUnit,                         0xCF },
            { DataIdentifierType.LsCoverageRotationAngle,                0xD0 },
            { DataIdentifierType.LsCoverageTime,                         0xBB },
            { DataIdentifierType.HMIBatteryIntensity,                    0xBD },
            { DataIdentifierType.MaintenanceCounterValue,                0xBE },
            { DataIdentifierType.MaintenanceCounterState,                0xBF },
            { DataIdentifierType.MaintenanceToolLock,                    0xC0 },
            { DataIdentifierType.IFUSoftwareVersion,                     0xC2 },
            { DataIdentifierType.IFUHardwareVersion,                     0xC3 },
            { DataIdentifierType.MaintenanceCounterWarning,              0xC4 },
            { DataIdentifierType.MaintenanceCounterHMI,                  0xC5 },
            { DataIdentifierType.RCBMotorCurrent,                        0xC6 },
            { DataIdentifierType.BrakingState,                           0xC7 },
            { DataIdentifierType.CurrentRegulator,                       0xC8 },
            { DataIdentifierType.RPMReduction,                           0xC9 },
            { DataIdentifierType.MotorSpeedBasedOnMotorCurrent,          0xCA },
            { DataIdentifierType.MotorCurrentReduceSpeed,                0xCB },
            { DataIdentifierType.RatchetingDetection,                    0xCD },
            { DataIdentifierType.RatchetingDetectionLock,                0xCE },
            { DataIdentifierType.MaintenanceReset,                       0xD1 },
            { DataIdentifierType.LsActivation,                           0xD2 },
            { DataIdentifierType.LsRotationDirection,                    0xD3 },
            { DataIdentifierType.WorkAreaLightFadeOut,                   0xD4 },
            { DataIdentifierType.CheckFlashWrite,                        0xD5 },
            { DataIdentifierType.EolToolStatus,                          0xD6 },
            { DataIdentifierType.ErrorListfirst,                         0xD7 },
            { DataIdentifierType.ErrorListsecond,                        0xD8 },
            { DataIdentifierType.HighestMotorCurrentBeforeCLutchActivated, 0xD9 },
            { DataIdentifierType.ImsMotorCurrent,                        0xE5 },
            { DataIdentifierType.FbsMotorCurrent,                        0xE6 },
            { DataIdentifierType.FtsMotorCurrent,                        0xE7 },
            { DataIdentifierType.UsMotorCurrent,                         0xE8 },
            { DataIdentifierType.G4MotorCurrent,                         0xE9 },
            { DataIdentifierType.G5MotorCurrent,                         0xEA },
            { DataIdentifierType.LsMotorCurrent,                         0xEB },
            { DataIdentifierType.PowerBoost,                             0xEC },
            { DataIdentifierType.LPackAllowedStatus,                     0xF6 },
            { DataIdentifierType.EmptyBatteryLevel,                      0xF7 },
            { DataIdentifierType.LowBatteryLevel,                        0xF8 },
            { DataIdentifierType.ImsPowerStepBoost,                      0xF9 },
            { DataIdentifierType.FbsPowerStepBoost,                      0xFA },
            { DataIdentifierType.FtsPowerStepBoost,                      0xFB },
            { DataIdentifierType.UsPowerStepBoost,                       0xFC },
            { DataIdentifierType.G4PowerStepBoost,                       0xFD },
            { DataIdentifierType.G5PowerStepBoost,                       0xFE },
            { DataIdentifierType.LsMPowerStepBoost,                      0x91 },
            { DataIdentifierType.PTID,                                   0x92 },
            { DataIdentifierType.UUID,                                   0x93 },
            { DataIdentifierType.LockTool,                               0xDA },
            { DataIdentifierType.ToolBatteryVoltage,                     0x94 },
            { DataIdentifierType.CheckOkNok,                             0x95 },
        };

        /// <summary>
        /// Needed DIDs for updating the MCU
        /// </summary>
        private static readonly Dictionary<DataIdentifierType, byte> mcuUpdateSendRequestEntries = new Dictionary<DataIdentifierType, byte>()
        {
            { DataIdentifierType.SoftwareUpdateRequestMcu,                   0xA7 },
            { DataIdentifierType.SoftwareDataMcu,                            0xA8 },
            { DataIdentifierType.SoftwareLastDataMcu,                        0xA9 },
            { DataIdentifierType.SoftwareUpdatePercentageCompletionMcu,      0xB1 },
            { DataIdentifierType.SoftwareUpdateErrorMessage,                 0xB6 },
        };

        /// <summary>
        /// Needed DIDs for EMC testing
        /// </summary>
        private static readonly Dictionary<DataIdentifierType, byte> EMCTestingSendRequestEntries = new Dictionary<DataIdentifierType, byte>()
        {
            { DataIdentifierType.StartEMCTesting,                            0xCC },
        };

        /// <summary>
        /// Dictionary with connect and disconnect data dentifiers and their corresponding identification byte values.
        /// </summary>
        private static readonly Dictionary<ConnectIdentifierType, byte> connectDidEntries = new Dictionary<ConnectIdentifierType, byte>
        {
            { ConnectIdentifierType.Connect,                             0x00 },
            { ConnectIdentifierType.Disconnect,                          0x00 },
            { ConnectIdentifierType.StartBootloader,                     0x02 },
        };

        /// <summary>
        /// Dictionary with seed key data dentifiers and their corresponding identification byte values.
        /// </summary>
        private static readonly Dictionary<SeedKeyIdentifier, byte> seedKeyDidEntries = new Dictionary<SeedKeyIdentifier, byte>
        {
            { SeedKeyIdentifier.KeyAdmin,         0x41 },
            { SeedKeyIdentifier.KeyDevelopment,   0x51 },
            { SeedKeyIdentifier.KeyService,       0x61 },
            { SeedKeyIdentifier.KeyUser,          0x11 },
            { SeedKeyIdentifier.SeedAdmin,        0x40 },
            { SeedKeyIdentifier.SeedDevelopment,  0x50 },
            { SeedKeyIdentifier.SeedService,      0x60 },
            { SeedKeyIdentifier.SeedUser,         0x10 }
        };

        /// <summary>
        /// Dictionary with negative response code data dentifiers and their corresponding identification byte values.
        /// </summary>
        private static readonly Dictionary<NegativeResponseCode, byte> negativeResponseCodeEntries = new Dictionary<NegativeResponseCode, byte>
        {
            { NegativeResponseCode.GenericError,                         0x10 },
            { NegativeResponseCode.ServiceNotSupported,                  0x11 },
            { NegativeResponseCode.DataIdentifierNotSupported,           0x12 },
            { NegativeResponseCode.IncorrectMessageChecksum,             0x13 },
            { NegativeResponseCode.BusyRepeatRequest,                    0x21 },
            { NegativeResponseCode.ConditionsNotCorrect,                 0x22 },
            { NegativeResponseCode.RequestSequenceError,                 0x24 },
            { NegativeResponseCode.RequestOutOfRange,                    0x31 },
            { NegativeResponseCode.InvalidKey,                           0x35 },
            { NegativeResponseCode.ExceedNumberOfAttempts,               0x36 },
            { NegativeResponseCode.RequiredTimeDelayNotExpired,          0x37 },
            { NegativeResponseCode.UploadNotAccepted,                    0x70 },
            { NegativeResponseCode.DownloadNotAccepted,                  0x71 },
            { NegativeResponseCode.DataCorrupted,                        0x81 },
            { NegativeResponseCode.None,                                 0xFF },
        };
    }
}
