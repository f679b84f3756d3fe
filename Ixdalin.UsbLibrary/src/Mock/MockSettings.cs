/*
 * Holds one fixed set of sample values for a mock tool, one property for each value, all of them
 * filled in by the constructor. The System.ComponentModel Category attribute sorts the properties
 * into named groups: Identification, General, Service, and one group for each bolting step. A
 * property grid shows each group as its own section. Every property except UIVersion has a public
 * setter, so any caller can change a value after construction. Most values are bytes. The
 * counters, gear ratio, light levels and the Fbs angle are ints, and the identification and
 * version fields are strings.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixdalin.UsbLibrary.Devices.Mock
{
    public class MockSettings
    {
        /// <summary>
        /// Assigns every property except ErgoStopMode and BoltingTimeHistogram, which keep their
        /// default values of 0 and null.
        /// </summary>
        public MockSettings()
        {
            // Some test values for handling in description and properties
            RestartProtection = 1;
            BatteryRecognition = 0;
            BuzzerUsed = 0;
            // Twenty entries: the values 0 to 9, twice over (0x00 and 0x0 are the same value).
            // Each instance gets its own list. The getter hands out that same list, so changing it
            // changes this instance's data.
            CauseOfErrorList = new List<byte>() { 0x00, 0x1, 0x2, 0x3, 0x4, 0x5, 0x6, 0x7, 0x8, 0x9, 0x0, 0x1, 0x2, 0x3, 0x4, 0x5, 0x6, 0x7, 0x8, 0x9 };
            // A decimal-to-byte cast drops any fraction, so 1.0M becomes 1. The same rule turns
            // 7.0M below into 7 and 928.00M into the int 928.
            ChangeInDirectionPause = (byte)1.0M;
            DeviceType = @"ANGLE EXACT ION 8-1100";
            ErgoStopValue = (byte)10;
            ErrorCounter = 0;
            FbsActivation = 1;
            // This property is an int, so 120 widens back from the byte cast unchanged. The Ims
            // and Us angles below are bytes.
            FbsCoverageRotationAngle = (byte)120;
            FbsCoverageTime = (byte)1;
            FbsCoverageUnit = 0;
            FbsMotorSpeed = (byte)100;
            FbsRotationDirection = 0;
            FtsMotorSpeed = (byte)100;
            GearRatio = (int)928.00M;
            ImsActivation = 1;
            ImsCoverageRotationAngle = (byte) 120;
            ImsCoverageTime = (byte) 1;
            ImsCoverageUnit = 0;
            ImsMotorSpeed = (byte) 100;
            ImsRotatingDirection = 0;
            InterpretationLeftRightSwitch = 0;
            InventoryNumber = "3602D94600";
            ModeLock = 0;
            OemCode = 00;
            OrderCode = "0602 494 600";
            PreferredDirection = 0;
            RampOfRegulation = (byte) 10;
            // Overwrites the 1 assigned at the top of the constructor, so a new instance starts
            // with 7.
            RestartProtection = (byte) 7.0M;
            RuntimeCounter = 10;
            SerialNumber = "1234567890";
            ServiceText = "Performing Service";
            TotalNumberOfBoltingCycles = 10;
            UsActivation = 1;
            UsCoverageRotationAngle = (byte) 120;
            UsCoverageTime = (byte) 1;
            UsCoverageUnit = 0;
            UsMotorSpeed = (byte) 100;
            UsRotatingDirection = 0;
            WorkAreaLight = 2;
            // In tens of percent: 10 is 100 %, the most these two take.
            WorkAreaLightIntensity = 10;
            BuzzerUsedIntensity = 10;
            // HmiLight is not one of the two values capped at 10 by the note below, and it starts
            // at 16.
            HmiLight = 16;
            // Versions are dotted strings here. MockSettingsGeneric holds the same four versions
            // as byte lists.
            McuHardwareVersion = "A.B.C";
            McuSoftwareVersion = "1.2.3";
            BldcHardwareVersion = "A.B.C";
            BldcSoftwareVersion = "1.2.3";
            // A 1.x interface: the 4-step tool that the tables hold.
            UIVersion = "120";
        }

        #region GUI Handling

        /// <summary>
        /// Only the constructor can set this, so it stays "120" for the life of an instance.
        /// </summary>
        public string UIVersion { get; private set; }

        [Category("Identification")]
        public string DeviceType { get; set; }

        [Category("Identification")]
        public byte OemCode { get; set; }

        [Category("Identification")]
        public string BldcHardwareVersion { get; set; }

        [Category("Identification")]
        public string BldcSoftwareVersion { get; set; }

        [Category("General")]
        public byte RestartProtection { get; set; }

        [Category("General")]
        public byte BatteryRecognition { get; set; }

        [Category("General")]
        public byte WorkAreaLight { get; set; }

        [Category("General")]
        public int WorkAreaLightIntensity { get; set; }

        [Category("General")]
        public int HmiLight { get; set; }

        [Category("General")]
        public int BuzzerUsedIntensity { get; set; }

        [Category("Identification")]
        public string McuHardwareVersion { get; set; }

        [Category("Identification")]
        public string McuSoftwareVersion { get; set; }

        [Category("Unbolting Step")]
        public byte UsRotatingDirection { get; set; }

        [Category("Unbolting Step")]
        public byte UsMotorSpeed { get; set; }

        [Category("Unbolting Step")]
        public byte UsCoverageTime { get; set; }

        [Category("Unbolting Step")]
        public byte UsCoverageUnit { get; set; }

        [Category("Unbolting Step")]
        public byte UsCoverageRotationAngle { get; set; }

        [Category("Unbolting Step")]
        public byte UsActivation { get; set; }

        [Category("Service")]
        public int TotalNumberOfBoltingCycles { get; set; }

        [Category("Service")]
        public string ServiceText { get; set; }

        [Category("Identification")]
        public string SerialNumber { get; set; }

        [Category("Service")]
        public int RuntimeCounter { get; set; }

        [Category("General")]
        public byte RampOfRegulation { get; set; }

        [Category("General")]
        public byte PreferredDirection { get; set; }

        [Category("Identification")]
        public string OrderCode { get; set; }

        [Category("General")]
        public byte ModeLock { get; set; }

        [Category("Identification")]
        public string InventoryNumber { get; set; }

        [Category("General")]
        public byte InterpretationLeftRightSwitch { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsRotatingDirection { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsMotorSpeed { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsCoverageTime { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsCoverageUnit { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsCoverageRotationAngle { get; set; }

        [Category("Initial Mounting Step")]
        public byte ImsActivation { get; set; }

        [Category("Identification")]
        public int GearRatio { get; set; }

        [Category("Final Tightening Step")]
        public byte FtsMotorSpeed { get; set; }

        [Category("Fast Bolting Step")]
        public byte FbsRotationDirection { get; set; }

        [Category("Fast Bolting Step")]
        public byte FbsMotorSpeed { get; set; }

        [Category("Fast Bolting Step")]
        public byte FbsCoverageTime { get; set; }

        [Category("Fast Bolting Step")]
        public byte FbsCoverageUnit { get; set; }

        [Category("Fast Bolting Step")]
        public int FbsCoverageRotationAngle { get; set; }

        /// <summary>
        /// Its category string differs from the other Fbs properties, so a grouped display lists it
        /// in a section of its own.
        /// </summary>
        [Category("Working Schemes/Fast Bolting Step")]
        public byte FbsActivation { get; set; }

        [Category("Service")]
        public int ErrorCounter { get; set; }

        [Category("General")]
        public byte ErgoStopValue { get; set; }

        /// <summary>
        /// The constructor never assigns this, so it reads 0 on a new instance.
        /// </summary>
        [Category("General")]
        public byte ErgoStopMode { get; set; }

        [Category("General")]
        public byte ChangeInDirectionPause { get; set; }

        /// <summary>
        /// The same list object the constructor built. A caller can replace it through the setter
        /// or resize it through the getter.
        /// </summary>
        [Category("Service")]
        public List<byte> CauseOfErrorList { get; set; }

        [Category("General")]
        public byte BuzzerUsed { get; set; }

        /// <summary>
        /// Unlike CauseOfErrorList, this starts out null. Code that enumerates it must set it first
        /// or test it for null.
        /// </summary>
        [Category("Service")]
        public List<byte> BoltingTimeHistogram { get; set; }

        #endregion
    }
}
