/*
 * Numbers the data identifiers that requests and responses refer to, each fitting in one byte.
 * Sequencer.CreateResponseMessage compares the data identifier of a parsed reply with that of the
 * pending response. If they differ, it hands on the parsed reply instead of loading its user data
 * into the pending one. Most values sit in small blocks grouped by their high nibble. Some related
 * items sit apart from their block, so a value cannot always be derived from its neighbours.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    public enum DataIdentifierType
    {
        /// <summary>
        /// 0x06, 0x07 and 0x08 are declared much further down, so the source order is not the value
        /// order and nothing should rely on declaration order.
        /// </summary>
        DeviceType            = 0x01,
        OrderCode             = 0x02,
        SerialNumber          = 0x03,
        InventoryNumber       = 0x04,
        GearRatio      = 0x05,
        OemCode               = 0x0F,
        RestartProtection     = 0x10,

        InterpretationLeftRightSwitch = 0x11,
        Buzzer                        = 0x12,
        BatteryRecognition            = 0x13,
        WorkAreaLight                 = 0x14,
        ModeLock                      = 0x15,
        ErgoStopValue                 = 0x16,
        ErgoStopMode                  = 0x17,

        /// <summary>
        /// Six families share one layout. The high nibble picks the family (Ims 0x2_, Fbs 0x3_, Fts
        /// 0x4_, Us 0x5_, G4 0x6_, G5 0x7_) and the low nibble picks the item, running from 0
        /// Activation to 5 CoverageTime. Example: FtsMotorSpeed = 0x40 + 2 = 0x42.
        /// </summary>
        ImsActivation                 = 0x20,
        ImsRotationDirection          = 0x21,
        ImsMotorSpeed                 = 0x22,
        ImsCoverageUnit               = 0x23,
        ImsCoverageRotationAngle      = 0x24,
        ImsCoverageTime               = 0x25,

        FbsActivation                 = 0x30,
        FbsRotationDirection          = 0x31,
        FbsMotorSpeed                 = 0x32,
        FbsCoverageUnit               = 0x33,
        FbsCoverageRotationAngle      = 0x34,
        FbsCoverageTime               = 0x35,

        FtsActivation                 = 0x40,
        FtsRotationDirection          = 0x41,
        FtsMotorSpeed                 = 0x42,
        FtsCoverageUnit               = 0x43,
        FtsCoverageRotationAngle      = 0x44,
        FtsCoverageTime               = 0x45,

        UsActivation                  = 0x50,
        UsRotationDirection           = 0x51,
        UsMotorSpeed                  = 0x52,
        UsCoverageUnit                = 0x53,
        UsCoverageRotationAngle       = 0x54,
        UsCoverageTime                = 0x55,

        G4Activation                  = 0x60,
        G4RotationDirection           = 0x61,
        G4MotorSpeed                  = 0x62,
        G4CoverageUnit                = 0x63,
        G4CoverageRotationAngle       = 0x64,
        G4CoverageTime                = 0x65,

        G5Activation                  = 0x70,
        G5RotationDirection           = 0x71,
        G5MotorSpeed                  = 0x72,
        G5CoverageUnit                = 0x73,
        G5CoverageRotationAngle       = 0x74,
        G5CoverageTime                = 0x75,

        /// <summary>
        /// 0x80 to 0x86 form one contiguous block, and ServiceText continues it at 0x87.
        /// </summary>
        TotalNumberOfBoltingCycles    = 0x80,
        ErrorCounter                  = 0x81,
        RuntimeCounter                = 0x82,
        CauseOfErrorList              = 0x83,
        RampOfRegulation              = 0x84,
        PreferredDirection            = 0x85,
        ChangeInDirectionPause        = 0x86,

        BldcHardwareVersion = 0x06,
        BldcSoftwareVersion = 0x07,
        // New for Virgo only:
        ServiceText                 = 0x87,


        // NEW FOR M20
        LsMotorSpeed = 0x90,

        // NEW FROM M21

        UISoftwareVersion = 0x08,
        /// <summary>
        /// 0xA0 to 0xA9 are contiguous; no member takes 0xAA to 0xB0.
        /// </summary>
        HmiLight = 0xA0,
        BuzzerIntensity = 0xA1,
        WorkAreaLightIntensity = 0xA2,
        McuHardwareVersion = 0xA3,
        McuSoftwareVersion = 0xA4,
        BoltingTimeHistogram = 0xA5,
        LastAttachmentsPlugged = 0xA6,
        SoftwareUpdateRequestMcu = 0xA7,
        SoftwareDataMcu = 0xA8,
        SoftwareLastDataMcu = 0xA9,
        SoftwareUpdatePercentageCompletionMcu = 0xB1,

        MotorCurrentTorque = 0xB2,
        MotorTemperature = 0xB3,
        MCBPCBTemperature = 0xB4,
        /// <summary>
        /// 0xb5 is written in lower case but is the same value as 0xB5.
        /// </summary>
        BatteryTemperature = 0xb5,
        SoftwareUpdateErrorMessage = 0xB6,
        BootloaderForIFU = 0xB7,
        BootloaderForMCU = 0xB8,
        /// <summary>
        /// The Ls items do not follow the nibble layout: Activation 0xD2, RotationDirection 0xD3,
        /// MotorSpeed 0x90, CoverageUnit 0xCF, CoverageRotationAngle 0xD0 and CoverageTime 0xBB.
        /// Their values cannot be computed from a family base, and no member takes 0xB9 or 0xBA.
        /// </summary>
        LsCoverageUnit = 0xCF,
        LsCoverageRotationAngle = 0xD0,
        LsCoverageTime = 0xBB,
        LsCoverageTorque = 0xBC,
        HMIBatteryIntensity = 0xBD,
        MaintenanceCounterValue = 0xBE,
        MaintenanceCounterState = 0xBF,
        MaintenanceToolLock = 0xC0,
        PasswordChanged = 0xC1,
        IFUSoftwareVersion = 0xC2,
        IFUHardwareVersion = 0xC3,

        MaintenanceCounterWarning = 0xC4,
        MaintenanceCounterHMI = 0xC5,



        RCBMotorCurrent = 0xC6,
        BrakingState = 0xC7,
        CurrentRegulator = 0xC8,
        RPMReduction = 0xC9,
        MotorSpeedBasedOnMotorCurrent = 0xCA,
        MotorCurrentReduceSpeed = 0xCB,
        StartEMCTesting = 0xCC,
        RatchetingDetection = 0xCD,
        RatchetingDetectionLock = 0xCE,
        MaintenanceReset = 0xD1,
        LsActivation = 0xD2,
        LsRotationDirection = 0xD3,
        WorkAreaLightFadeOut = 0xD4,
        CheckFlashWrite = 0xD5,
        EolToolStatus = 0xD6,
        ErrorListfirst = 0xD7,
        ErrorListsecond = 0xD8,
        HighestMotorCurrentBeforeCLutchActivated = 0xD9,
        /// <summary>
        /// Motor currents run 0xE5 to 0xEB in the family order Ims, Fbs, Fts, Us, G4, G5, Ls.
        /// </summary>
        ImsMotorCurrent = 0xE5,
        FbsMotorCurrent = 0xE6,
        FtsMotorCurrent = 0xE7,
        UsMotorCurrent = 0xE8,
        G4MotorCurrent = 0xE9,
        G5MotorCurrent = 0xEA,
        LsMotorCurrent = 0xEB,
        PowerBoost = 0xEC,
        LPackAllowedStatus = 0xF6,
        EmptyBatteryLevel = 0xF7,
        LowBatteryLevel = 0xF8,
        /// <summary>
        /// Power step boosts run 0xF9 to 0xFE for the six nibble families; the Ls counterpart sits
        /// apart at 0x91.
        /// </summary>
        ImsPowerStepBoost = 0xF9,
        FbsPowerStepBoost = 0xFA,
        FtsPowerStepBoost = 0xFB,
        UsPowerStepBoost = 0xFC,
        G4PowerStepBoost = 0xFD,
        G5PowerStepBoost = 0xFE,
        LsMPowerStepBoost = 0x91,
        PTID = 0x92,
        UUID = 0x93,
        LockTool = 0xDA,
        /// <summary>
        /// CheckOkNok 0x95 is declared before ToolBatteryVoltage 0x94.
        /// </summary>
        CheckOkNok = 0x95,
        ToolBatteryVoltage = 0x94,

        /// <summary>
        /// None shares 0xEE with ServiceIdentifierType.None and MessagePosition.None. 0xEE falls in
        /// the gap between PowerBoost 0xEC and LPackAllowedStatus 0xF6, so it equals no other
        /// member.
        /// </summary>
        None = 0xEE
    }
}
