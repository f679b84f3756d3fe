/*
 * Holds sample values for a mock tool that has six generic steps, G0 to G5, plus a loosening
 * scheme, battery levels, lock state, and raw byte blocks for identification and service data. The
 * constructor fills every generic step the same way: speed 500, angle 120, time 1, unit 0,
 * direction 0 and activation 1. Versions, IDs, histograms and error records are kept as
 * List<byte>. Parameters that the tool only stores are kept as raw bytes in StoredParameters,
 * keyed by DID. Category attributes group the properties for display, and every property except
 * UIVersion has a public setter.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixdalin.UsbLibrary.Devices.Mock
{
    public class MockSettingsGeneric
    {
        /// <summary>
        /// Each list and the dictionary are new objects for every instance, so changing one
        /// instance's data leaves the others alone. Only ErgoStopMode and G0RotationDirection go
        /// unassigned, and both read 0.
        /// </summary>
        public MockSettingsGeneric()
        {
            // Some test values for handling in description and properties
            RestartProtection = 1;
            BatteryRecognition = 0;
            BuzzerUsed = 0;
            // Fixed identification blocks: 4 bytes for each boot loader, 10 for PTID and 16 for
            // UUID.
            BootLoaderIFU = new List<byte>() { 0x20, 0x15, 0x22, 0x23 };
            BootLoaderMCU = new List<byte>() { 0x31, 0x42, 0x53, 0x64 };
            PTID = new List<byte>() { 0x0B, 0x3F, 0x00, 0x03, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00 };
            UUID = new List<byte>() { 0x0B, 0x3F, 0x00, 0x03, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00, 0x3F, 0x00, 0x03, 0x00, 0x00, 0x00 };
            // The service blocks are all multiples of four bytes long. The histogram and motor
            // temperature are 24 bytes, motor current torque and battery temperature are 28, the
            // PCB temperature is 12, and the highest motor current is 20.
            BoltingTimeHistogram = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0 };
            MotorCurrentTorque = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 255, 255, 255, 0 };
            MotorTemperature = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0 };
            MCBPCBTemperature = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0 };
            BatteryTemperature = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 255, 255, 255, 0 };
            // Twenty entries, the same count as in MockSettings, but here with repeated values
            // instead of the digits in order.
            CauseOfErrorList = new List<byte>() { 10, 10, 10, 10, 10, 3, 2, 1, 5, 8, 9, 9, 9, 9, 9, 9, 10, 10, 10, 10 };
            // HardwareError and HardwareError2 are 40 bytes each.
            HardwareError = new List<byte>() { 0x0B, 0x3F, 0x00, 0x03, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x08, 0x00, 0x00, 0x00, 0x10, 0x00,0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x40, 0x00, 0x00, 0x00, 0x80, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x02, 0x00 };
            HardwareError2 = new List<byte>() { 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x08, 0x00, 0x00, 0x00, 0x10, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x40, 0x00, 0x00, 0x00, 0x80, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x08, 0x00, 0x00 };
            HighestMotorCurrentBeforeCLutchActivated = new List<byte>() { 255, 255, 255, 0, 255, 255, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0, 188, 2, 0, 0 };
            ChangeInDirectionPause = (byte)1.0M;
            // A plain digit string, unlike the other service fields, which are byte lists.
            LastAttachmentPlugged = "111111111122222222233333333334444444445555555555666666666";
            DeviceType = @"ANGLE EXACT 12V-12-400";
            // ErgoStopValue is a short here, so 2000 fits. MockSettings declares ErgoStopValue as
            // a byte, which could not hold 2000.
            ErgoStopValue = 2000;
            ErrorCounter = 0;
            G1Activation = 1;
            G1CoverageRotationAngle = (byte)120;
            G1CoverageTime = (byte)1;
            G1CoverageUnit = 0;
            // 500 would not fit in a byte, and the motor speeds in this class are ints.
            G1MotorSpeed = 500;
            G1RotationDirection = 0;
            G2Activation = 1;
            G2CoverageRotationAngle = (byte)120;
            G2CoverageTime = (byte)1;
            G2CoverageUnit = 0;
            G2MotorSpeed = 500;
            G2RotationDirection = 0;
            LsMotorSpeed = 500;
            // (int)2537.00M is 2537: the gear ratio 25.37 named in the comment further down, held
            // in hundredths.
            GearRatio = (int)2537.00M;
            G0Activation = 1;
            PowerBoost = 0;
            LPackAllowedStatus = 0;
            // What the tool holds under the DIDs it only stores, in the byte layout the program
            // writes: the Ls step (0xD2 activation, 0xD3 direction, 0xCF unit, 0xD0 angle, 0xBB
            // time), HMI battery intensity (0xBD), the maintenance counter, warning, reset, tool
            // lock and HMI (0xBE, 0xC4, 0xD1, 0xC0, 0xC5; 100000 is 00 01 86 A0), WAL fade-out
            // (0xD4) and the EOL tool status (0xD6).
            StoredParameters = new Dictionary<byte, List<byte>>()
            {
                { 0xD2, new List<byte>() { 1 } },
                { 0xD3, new List<byte>() { 0 } },
                { 0xCF, new List<byte>() { 0 } },
                { 0xD0, new List<byte>() { 0, 0, 0, 120 } },
                { 0xBB, new List<byte>() { 1 } },
                { 0xBD, new List<byte>() { 0, 0, 0, 10 } },
                { 0xBE, new List<byte>() { 0, 1, 0x86, 0xA0 } },
                { 0xC4, new List<byte>() { 0, 0, 0x03, 0xE8 } },
                { 0xD1, new List<byte>() { 0, 1, 0x86, 0xA0 } },
                { 0xC0, new List<byte>() { 0 } },
                { 0xC5, new List<byte>() { 2 } },
                { 0xD4, new List<byte>() { 0 } },
                { 0xD6, new List<byte>() { 0 } },
            };
            // The collection initializer above calls Add once per entry, so listing a DID twice
            // would throw ArgumentException when the constructor runs. The four-byte values read
            // like the 100000 example, so 0xC4 (00 00 03 E8) is 1000. 0xD0 is 120, the same angle
            // that this step and the other generic steps start with.
            G0CoverageRotationAngle = (byte)120;
            G0CoverageTime = (byte)1;
            G0CoverageUnit = 0;
            // G0RotationDirection is never set, so it starts at 0. The motor speeds lie within
            // 134 to 670, the range at the gear ratio 25.37.
            G0MotorSpeed = 500;
            G4Activation = 1;
            G4CoverageRotationAngle = (byte)120;
            G4CoverageTime = (byte)1;
            G4CoverageUnit = 0;
            G4MotorSpeed = 500;
            G4RotationDirection = 0;
            G5Activation = 1;
            G5CoverageRotationAngle = (byte)120;
            G5CoverageTime = (byte)1;
            G5CoverageUnit = 0;
            G5MotorSpeed = 500;
            G5RotationDirection = 0;
            InterpretationLeftRightSwitch = 0;
            InventoryNumber = "3602D94600";
            ModeLock = 0;
            OemCode = 00;
            OrderCode = "0602 494 600";
            PreferredDirection = 0;
            RampOfRegulation = (byte)10;
            // Overwrites the 1 assigned at the top of the constructor, so a new instance starts
            // with 7.
            RestartProtection = (byte)7.0M;
            RuntimeCounter = 50;
            // Both constants fit in a short, whose maximum is 32767. The low level starts 200
            // above the empty level.
            LowBatteryLevel = 10900;
            EmptyBatteryLevel = 10700;
            SerialNumber = "1234567890";
            FirmwareVersion = "1.6";
            ServiceText = "Performing Service";
            TotalNumberOfBoltingCycles = 10;
            G3Activation = 1;
            G3CoverageRotationAngle = (byte)120;
            G3CoverageTime = (byte)1;
            G3CoverageUnit = 0;
            G3MotorSpeed = 500;
            G3RotationDirection = 0;
            WorkAreaLight = 2;
            // The EXACT 12V models take 0 to 10 for the three intensities.
            WorkAreaLightIntensity = 8;
            BuzzerUsedIntensity = 10;
            HmiLight = 10;
            // 0x03 is "Unlock Tool"; the last bolting was OK (0x00).
            LockTool = 3;
            CheckOkNok = 0;
            // Each of the six version lists holds four bytes. The IFU lists are built from
            // character literals, so each byte is that character's code.
            McuHardwareVersion = new List<byte>() { 97, 98, 99, 100 };
            McuSoftwareVersion = new List<byte>() { 50, 51, 52, 53 };
            BldcHardwareVersion = new List<byte>() { 51, 52, 53, 122 };
            BldcSoftwareVersion = new List<byte>() { 9, 2, 3, 6 };
            IFUHardwareVersion = new List<byte>() { (byte)'S', (byte)'A', (byte)'M', (byte)'2' };
            IFUSoftwareVersion = new List<byte>() { (byte)'T', (byte)'B', (byte)'M', (byte)'2' };
            // Only the constructor can set UIVersion, so it stays "130" for the life of an
            // instance. MockSettings uses "120".
            UIVersion = "130";
        }

        #region GUI Handling

        public string UIVersion { get; private set; }

        [Category("Identification")]
        public string DeviceType { get; set; }

        [Category("Identification")]
        public byte OemCode { get; set; }

        [Category("Identification")]
        public List<byte> BldcHardwareVersion { get; set; }

        [Category("Identification")]
        public List<byte> BldcSoftwareVersion { get; set; }

        [Category("Identification")]
        public List<byte> IFUHardwareVersion { get; set; }

        [Category("Identification")]
        public List<byte> IFUSoftwareVersion { get; set; }


        [Category("Identification")]
        public List<byte> McuHardwareVersion { get; set; }

        [Category("Identification")]
        public List<byte> McuSoftwareVersion { get; set; }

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

        [Category("General")]
        public byte LockTool { get; set; }

        [Category("General")]
        public byte CheckOkNok { get; set; }

        [Category("General")]
        public byte PowerBoost { get; set; }

        [Category("General")]
        public byte LPackAllowedStatus { get; set; }

        /// <summary>
        /// Values of the parameters that the tool only stores, by DID.
        /// </summary>
        [Category("General")]
        public Dictionary<byte, List<byte>> StoredParameters { get; set; }

        /// <summary>
        /// Every generic step from G0 to G5 has the same six properties. Speed and angle are ints;
        /// direction, time, unit and activation are bytes.
        /// </summary>
        [Category("Generic Step 3")]
        public byte G3RotationDirection { get; set; }

        [Category("Generic Step 3")]
        public int G3MotorSpeed { get; set; }

        [Category("Generic Step 3")]
        public byte G3CoverageTime { get; set; }

        [Category("Generic Step 3")]
        public byte G3CoverageUnit { get; set; }

        [Category("Generic Step 3")]
        public int G3CoverageRotationAngle { get; set; }

        [Category("Generic Step 3")]
        public byte G3Activation { get; set; }

        [Category("Service")]
        public int TotalNumberOfBoltingCycles { get; set; }

        [Category("Service")]
        public string ServiceText { get; set; }

        [Category("Identification")]
        public string SerialNumber { get; set; }

        [Category("Service")]
        public int RuntimeCounter { get; set; }

        [Category("General")]
        public short LowBatteryLevel { get; set; }

        [Category("General")]
        public short EmptyBatteryLevel { get; set; }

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

        [Category("Identification")]
        public string FirmwareVersion { get; set; }

        [Category("General")]
        public byte InterpretationLeftRightSwitch { get; set; }

        [Category("Generic Step 0")]
        public byte G0RotationDirection { get; set; }

        [Category("Generic Step 0")]
        public int G0MotorSpeed { get; set; }

        [Category("Generic Step 0")]
        public byte G0CoverageTime { get; set; }

        [Category("Generic Step 0")]
        public byte G0CoverageUnit { get; set; }

        [Category("Generic Step 0")]
        public int G0CoverageRotationAngle { get; set; }

        [Category("Generic Step 0")]
        public byte G0Activation { get; set; }

        [Category("Identification")]
        public int GearRatio { get; set; }

        [Category("Generic Step 2")]
        public byte G2RotationDirection { get; set; }

        [Category("Generic Step 2")]
        public int G2MotorSpeed { get; set; }

        [Category("Generic Step 2")]
        public byte G2CoverageTime { get; set; }

        [Category("Generic Step 2")]
        public byte G2CoverageUnit { get; set; }

        [Category("Generic Step 2")]
        public int G2CoverageRotationAngle { get; set; }

        [Category("Generic Step 2")]
        public byte G2Activation { get; set; }

        [Category("Generic Step 1")]
        public byte G1RotationDirection { get; set; }

        [Category("Generic Step 1")]
        public int G1MotorSpeed { get; set; }

        [Category("Generic Step 1")]
        public byte G1CoverageTime { get; set; }

        [Category("Generic Step 1")]
        public byte G1CoverageUnit { get; set; }

        [Category("Generic Step 1")]
        public int G1CoverageRotationAngle { get; set; }

        [Category("Generic Step 1")]
        public byte G1Activation { get; set; }

        [Category("Generic Step 4")]
        public byte G4RotationDirection { get; set; }

        [Category("Generic Step 4")]
        public int G4MotorSpeed { get; set; }

        [Category("Generic Step 4")]
        public byte G4CoverageTime { get; set; }

        [Category("Generic Step 4")]
        public byte G4CoverageUnit { get; set; }

        [Category("Generic Step 4")]
        public int G4CoverageRotationAngle { get; set; }

        [Category("Generic Step 4")]
        public byte G4Activation { get; set; }

        [Category("Generic Step 5")]
        public byte G5RotationDirection { get; set; }

        [Category("Generic Step 5")]
        public int G5MotorSpeed { get; set; }

        [Category("Generic Step 5")]
        public byte G5CoverageTime { get; set; }

        [Category("Generic Step 5")]
        public byte G5CoverageUnit { get; set; }

        [Category("Generic Step 5")]
        public int G5CoverageRotationAngle { get; set; }

        [Category("Generic Step 5")]
        public byte G5Activation { get; set; }

        [Category("Service")]
        public int ErrorCounter { get; set; }

        [Category("General")]
        public short ErgoStopValue { get; set; }

        /// <summary>
        /// The constructor never assigns this, so it reads 0 on a new instance.
        /// </summary>
        [Category("General")]
        public byte ErgoStopMode { get; set; }

        [Category("General")]
        public byte ChangeInDirectionPause { get; set; }

        [Category("Service")]
        public List<byte> CauseOfErrorList { get; set; }

        [Category("Service")]
        public List<byte> HardwareError { get; set; }

        [Category("Service")]
        public List<byte> HardwareError2 { get; set; }

        [Category("General")]
        public byte BuzzerUsed { get; set; }

        /// <summary>
        /// The only Ls value with its own property. The Ls activation, direction, unit, angle and
        /// time live in StoredParameters.
        /// </summary>
        [Category("Loosening Scheme")]
        public int LsMotorSpeed { get; set; }

        [Category("Identification")]
        public List<byte> BootLoaderIFU { get; set; }

        [Category("Identification")]
        public List<byte> BootLoaderMCU { get; set; }

        /// <summary>
        /// As the constructor sets them, the first ten bytes of UUID equal PTID. The two are
        /// separate lists, so changing one leaves the other as it was.
        /// </summary>
        [Category("Identification")]
        public List<byte> PTID { get; set; }

        [Category("Identification")]
        public List<byte> UUID { get; set; }

        [Category("Service")]
        public List<byte> BoltingTimeHistogram { get; set; }

        [Category("Service")]
        public List<byte> MotorCurrentTorque { get; set; }

        [Category("Service")]
        public List<byte> MotorTemperature { get; set; }

        [Category("Service")]
        public List<byte> MCBPCBTemperature { get; set; }

        [Category("Service")]
        public List<byte> BatteryTemperature { get; set; }

        [Category("Service")]
        public List<byte> HighestMotorCurrentBeforeCLutchActivated { get; set; }

        [Category("Service")]
        public string LastAttachmentPlugged { get; set; }
        #endregion
    }
}
