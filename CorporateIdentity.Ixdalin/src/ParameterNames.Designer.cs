namespace CorporateIdentity.Ixdalin {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ParameterNames {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ParameterNames() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CorporateIdentity.Ixdalin.ParameterNames", typeof(ParameterNames).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBatteryRecognition ähnelt.
        /// </summary>
        public static string ParamBatteryRecognition {
            get {
                return ResourceManager.GetString("ParamBatteryRecognition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBatteryTemperature ähnelt.
        /// </summary>
        public static string ParamBatteryTemperature {
            get {
                return ResourceManager.GetString("ParamBatteryTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBldcHardwareVersion ähnelt.
        /// </summary>
        public static string ParamBldcHardwareVersion {
            get {
                return ResourceManager.GetString("ParamBldcHardwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBldcSoftwareVersion ähnelt.
        /// </summary>
        public static string ParamBldcSoftwareVersion {
            get {
                return ResourceManager.GetString("ParamBldcSoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBoltingTimeHistogram ähnelt.
        /// </summary>
        public static string ParamBoltingTimeHistogram {
            get {
                return ResourceManager.GetString("ParamBoltingTimeHistogram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBootloaderIFU ähnelt.
        /// </summary>
        public static string ParamBootloaderIFU {
            get {
                return ResourceManager.GetString("ParamBootloaderIFU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBootloaderMCU ähnelt.
        /// </summary>
        public static string ParamBootloaderMCU {
            get {
                return ResourceManager.GetString("ParamBootloaderMCU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBrakingState ähnelt.
        /// </summary>
        public static string ParamBrakingState {
            get {
                return ResourceManager.GetString("ParamBrakingState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBuzzerUsed ähnelt.
        /// </summary>
        public static string ParamBuzzerUsed {
            get {
                return ResourceManager.GetString("ParamBuzzerUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamBuzzerUsedIntensity ähnelt.
        /// </summary>
        public static string ParamBuzzerUsedIntensity {
            get {
                return ResourceManager.GetString("ParamBuzzerUsedIntensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamCauseOfError ähnelt.
        /// </summary>
        public static string ParamCauseOfError {
            get {
                return ResourceManager.GetString("ParamCauseOfError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamChangeInDirectionPause ähnelt.
        /// </summary>
        public static string ParamChangeInDirectionPause {
            get {
                return ResourceManager.GetString("ParamChangeInDirectionPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamCheckWriteFlash ähnelt.
        /// </summary>
        public static string ParamCheckWriteFlash {
            get {
                return ResourceManager.GetString("ParamCheckWriteFlash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamDeviceType ähnelt.
        /// </summary>
        public static string ParamDeviceType {
            get {
                return ResourceManager.GetString("ParamDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamDirectionSwitchInterpretation ähnelt.
        /// </summary>
        public static string ParamDirectionSwitchInterpretation {
            get {
                return ResourceManager.GetString("ParamDirectionSwitchInterpretation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamEmptyBatteryLevel ähnelt.
        /// </summary>
        public static string ParamEmptyBatteryLevel {
            get {
                return ResourceManager.GetString("ParamEmptyBatteryLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamEolToolStatus ähnelt.
        /// </summary>
        public static string ParamEolToolStatus {
            get {
                return ResourceManager.GetString("ParamEolToolStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamErgoStopMode ähnelt.
        /// </summary>
        public static string ParamErgoStopMode {
            get {
                return ResourceManager.GetString("ParamErgoStopMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamErgoStopValue ähnelt.
        /// </summary>
        public static string ParamErgoStopValue {
            get {
                return ResourceManager.GetString("ParamErgoStopValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamErrorArray2 ähnelt.
        /// </summary>
        public static string ParamErrorArray2 {
            get {
                return ResourceManager.GetString("ParamErrorArray2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamErrorCounter ähnelt.
        /// </summary>
        public static string ParamErrorCounter {
            get {
                return ResourceManager.GetString("ParamErrorCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsActivation ähnelt.
        /// </summary>
        public static string ParamFbsActivation {
            get {
                return ResourceManager.GetString("ParamFbsActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsCoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamFbsCoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamFbsCoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsCoverageTime ähnelt.
        /// </summary>
        public static string ParamFbsCoverageTime {
            get {
                return ResourceManager.GetString("ParamFbsCoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsCoverageUnit ähnelt.
        /// </summary>
        public static string ParamFbsCoverageUnit {
            get {
                return ResourceManager.GetString("ParamFbsCoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsMotorSpeed ähnelt.
        /// </summary>
        public static string ParamFbsMotorSpeed {
            get {
                return ResourceManager.GetString("ParamFbsMotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFbsRotationDirection ähnelt.
        /// </summary>
        public static string ParamFbsRotationDirection {
            get {
                return ResourceManager.GetString("ParamFbsRotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFirmwareVersion ähnelt.
        /// </summary>
        public static string ParamFirmwareVersion {
            get {
                return ResourceManager.GetString("ParamFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamFtsMotorSpeed ähnelt.
        /// </summary>
        public static string ParamFtsMotorSpeed {
            get {
                return ResourceManager.GetString("ParamFtsMotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGearRatio ähnelt.
        /// </summary>
        public static string ParamGearRatio {
            get {
                return ResourceManager.GetString("ParamGearRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0Activation ähnelt.
        /// </summary>
        public static string ParamGenericG0Activation {
            get {
                return ResourceManager.GetString("ParamGenericG0Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG0CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG0CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG0CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG0CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG0CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG0CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG0MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG0MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG0MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG0MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG0PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG0PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG0RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG0RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG0RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1Activation ähnelt.
        /// </summary>
        public static string ParamGenericG1Activation {
            get {
                return ResourceManager.GetString("ParamGenericG1Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG1CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG1CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG1CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG1CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG1CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG1CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG1MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG1MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG1MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG1MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG1PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG1PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG1RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG1RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG1RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2Activation ähnelt.
        /// </summary>
        public static string ParamGenericG2Activation {
            get {
                return ResourceManager.GetString("ParamGenericG2Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG2CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG2CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG2CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG2CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG2CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG2CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG2MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG2MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG2MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG2MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG2PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG2PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG2RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG2RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG2RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3Activation ähnelt.
        /// </summary>
        public static string ParamGenericG3Activation {
            get {
                return ResourceManager.GetString("ParamGenericG3Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG3CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG3CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG3CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG3CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG3CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG3CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG3MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG3MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG3MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG3MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG3PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG3PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG3RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG3RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG3RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4Activation ähnelt.
        /// </summary>
        public static string ParamGenericG4Activation {
            get {
                return ResourceManager.GetString("ParamGenericG4Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG4CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG4CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG4CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG4CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG4CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG4CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG4MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG4MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG4MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG4MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG4PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG4PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG4RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG4RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG4RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5Activation ähnelt.
        /// </summary>
        public static string ParamGenericG5Activation {
            get {
                return ResourceManager.GetString("ParamGenericG5Activation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5CoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamGenericG5CoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamGenericG5CoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5CoverageTime ähnelt.
        /// </summary>
        public static string ParamGenericG5CoverageTime {
            get {
                return ResourceManager.GetString("ParamGenericG5CoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5CoverageUnit ähnelt.
        /// </summary>
        public static string ParamGenericG5CoverageUnit {
            get {
                return ResourceManager.GetString("ParamGenericG5CoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5MotorCurrent ähnelt.
        /// </summary>
        public static string ParamGenericG5MotorCurrent {
            get {
                return ResourceManager.GetString("ParamGenericG5MotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5MotorSpeed ähnelt.
        /// </summary>
        public static string ParamGenericG5MotorSpeed {
            get {
                return ResourceManager.GetString("ParamGenericG5MotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5PowerStepBoost ähnelt.
        /// </summary>
        public static string ParamGenericG5PowerStepBoost {
            get {
                return ResourceManager.GetString("ParamGenericG5PowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamGenericG5RotationDirection ähnelt.
        /// </summary>
        public static string ParamGenericG5RotationDirection {
            get {
                return ResourceManager.GetString("ParamGenericG5RotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamHmiLight ähnelt.
        /// </summary>
        public static string ParamHmiLight {
            get {
                return ResourceManager.GetString("ParamHmiLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamHMILightIndicator ähnelt.
        /// </summary>
        public static string ParamHMILightIndicator {
            get {
                return ResourceManager.GetString("ParamHMILightIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamHWError ähnelt.
        /// </summary>
        public static string ParamHWError {
            get {
                return ResourceManager.GetString("ParamHWError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamIFUHardwareVersion ähnelt.
        /// </summary>
        public static string ParamIFUHardwareVersion {
            get {
                return ResourceManager.GetString("ParamIFUHardwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamIFUSoftwareVersion ähnelt.
        /// </summary>
        public static string ParamIFUSoftwareVersion {
            get {
                return ResourceManager.GetString("ParamIFUSoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsActivation ähnelt.
        /// </summary>
        public static string ParamImsActivation {
            get {
                return ResourceManager.GetString("ParamImsActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsCoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamImsCoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamImsCoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsCoverageTime ähnelt.
        /// </summary>
        public static string ParamImsCoverageTime {
            get {
                return ResourceManager.GetString("ParamImsCoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsCoverageUnit ähnelt.
        /// </summary>
        public static string ParamImsCoverageUnit {
            get {
                return ResourceManager.GetString("ParamImsCoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsMotorSpeed ähnelt.
        /// </summary>
        public static string ParamImsMotorSpeed {
            get {
                return ResourceManager.GetString("ParamImsMotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamImsRotationDirection ähnelt.
        /// </summary>
        public static string ParamImsRotationDirection {
            get {
                return ResourceManager.GetString("ParamImsRotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamInventoryNumber ähnelt.
        /// </summary>
        public static string ParamInventoryNumber {
            get {
                return ResourceManager.GetString("ParamInventoryNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLastAttachmentsPlugged ähnelt.
        /// </summary>
        public static string ParamLastAttachmentsPlugged {
            get {
                return ResourceManager.GetString("ParamLastAttachmentsPlugged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLowBatteryLevel ähnelt.
        /// </summary>
        public static string ParamLowBatteryLevel {
            get {
                return ResourceManager.GetString("ParamLowBatteryLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLPackState ähnelt.
        /// </summary>
        public static string ParamLPackState {
            get {
                return ResourceManager.GetString("ParamLPackState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsActivation ähnelt.
        /// </summary>
        public static string ParamLsActivation {
            get {
                return ResourceManager.GetString("ParamLsActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsCoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamLsCoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamLsCoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsCoverageTime ähnelt.
        /// </summary>
        public static string ParamLsCoverageTime {
            get {
                return ResourceManager.GetString("ParamLsCoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsCoverageUnit ähnelt.
        /// </summary>
        public static string ParamLsCoverageUnit {
            get {
                return ResourceManager.GetString("ParamLsCoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsMotorCurrent ähnelt.
        /// </summary>
        public static string ParamLsMotorCurrent {
            get {
                return ResourceManager.GetString("ParamLsMotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsMotorSpeed ähnelt.
        /// </summary>
        public static string ParamLsMotorSpeed {
            get {
                return ResourceManager.GetString("ParamLsMotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsPowerStepBoost ähnelt.
        /// </summary>
        public static string ParamLsPowerStepBoost {
            get {
                return ResourceManager.GetString("ParamLsPowerStepBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamLsRotationDirection ähnelt.
        /// </summary>
        public static string ParamLsRotationDirection {
            get {
                return ResourceManager.GetString("ParamLsRotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMaintenanceCount ähnelt.
        /// </summary>
        public static string ParamMaintenanceCount {
            get {
                return ResourceManager.GetString("ParamMaintenanceCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMaintenanceHMI ähnelt.
        /// </summary>
        public static string ParamMaintenanceHMI {
            get {
                return ResourceManager.GetString("ParamMaintenanceHMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMaintenanceReset ähnelt.
        /// </summary>
        public static string ParamMaintenanceReset {
            get {
                return ResourceManager.GetString("ParamMaintenanceReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMaintenanceWarning ähnelt.
        /// </summary>
        public static string ParamMaintenanceWarning {
            get {
                return ResourceManager.GetString("ParamMaintenanceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMcuHardwareVersion ähnelt.
        /// </summary>
        public static string ParamMcuHardwareVersion {
            get {
                return ResourceManager.GetString("ParamMcuHardwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMCUPCBTemperature ähnelt.
        /// </summary>
        public static string ParamMCUPCBTemperature {
            get {
                return ResourceManager.GetString("ParamMCUPCBTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMCurrentReduceSpeed ähnelt.
        /// </summary>
        public static string ParamMCurrentReduceSpeed {
            get {
                return ResourceManager.GetString("ParamMCurrentReduceSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMcuSoftwareVersion ähnelt.
        /// </summary>
        public static string ParamMcuSoftwareVersion {
            get {
                return ResourceManager.GetString("ParamMcuSoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamModeLock ähnelt.
        /// </summary>
        public static string ParamModeLock {
            get {
                return ResourceManager.GetString("ParamModeLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMotorCurrClutchActivation ähnelt.
        /// </summary>
        public static string ParamMotorCurrClutchActivation {
            get {
                return ResourceManager.GetString("ParamMotorCurrClutchActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMotorCurrentTorque ähnelt.
        /// </summary>
        public static string ParamMotorCurrentTorque {
            get {
                return ResourceManager.GetString("ParamMotorCurrentTorque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMotorTemperature ähnelt.
        /// </summary>
        public static string ParamMotorTemperature {
            get {
                return ResourceManager.GetString("ParamMotorTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamMSpeedBasedOnMCurrent ähnelt.
        /// </summary>
        public static string ParamMSpeedBasedOnMCurrent {
            get {
                return ResourceManager.GetString("ParamMSpeedBasedOnMCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamOemCode ähnelt.
        /// </summary>
        public static string ParamOemCode {
            get {
                return ResourceManager.GetString("ParamOemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamOrderCode ähnelt.
        /// </summary>
        public static string ParamOrderCode {
            get {
                return ResourceManager.GetString("ParamOrderCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamPowerBoost ähnelt.
        /// </summary>
        public static string ParamPowerBoost {
            get {
                return ResourceManager.GetString("ParamPowerBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamPreferredDirection ähnelt.
        /// </summary>
        public static string ParamPreferredDirection {
            get {
                return ResourceManager.GetString("ParamPreferredDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamPTID ähnelt.
        /// </summary>
        public static string ParamPTID {
            get {
                return ResourceManager.GetString("ParamPTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRampOfRegulation ähnelt.
        /// </summary>
        public static string ParamRampOfRegulation {
            get {
                return ResourceManager.GetString("ParamRampOfRegulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRatchetingDetection ähnelt.
        /// </summary>
        public static string ParamRatchetingDetection {
            get {
                return ResourceManager.GetString("ParamRatchetingDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRatchetingLock ähnelt.
        /// </summary>
        public static string ParamRatchetingLock {
            get {
                return ResourceManager.GetString("ParamRatchetingLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRCBMotorCurrent ähnelt.
        /// </summary>
        public static string ParamRCBMotorCurrent {
            get {
                return ResourceManager.GetString("ParamRCBMotorCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRegulatorSelect ähnelt.
        /// </summary>
        public static string ParamRegulatorSelect {
            get {
                return ResourceManager.GetString("ParamRegulatorSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRestartProtection ähnelt.
        /// </summary>
        public static string ParamRestartProtection {
            get {
                return ResourceManager.GetString("ParamRestartProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRPMReduction ähnelt.
        /// </summary>
        public static string ParamRPMReduction {
            get {
                return ResourceManager.GetString("ParamRPMReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamRuntimeCounter ähnelt.
        /// </summary>
        public static string ParamRuntimeCounter {
            get {
                return ResourceManager.GetString("ParamRuntimeCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamSerialNumber ähnelt.
        /// </summary>
        public static string ParamSerialNumber {
            get {
                return ResourceManager.GetString("ParamSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamServiceText ähnelt.
        /// </summary>
        public static string ParamServiceText {
            get {
                return ResourceManager.GetString("ParamServiceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamStateCounter ähnelt.
        /// </summary>
        public static string ParamStateCounter {
            get {
                return ResourceManager.GetString("ParamStateCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamToolBatteryVoltage ähnelt.
        /// </summary>
        public static string ParamToolBatteryVoltage {
            get {
                return ResourceManager.GetString("ParamToolBatteryVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamToolLockMode ähnelt.
        /// </summary>
        public static string ParamToolLockMode {
            get {
                return ResourceManager.GetString("ParamToolLockMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamTotalNumberOfBoltingCycles ähnelt.
        /// </summary>
        public static string ParamTotalNumberOfBoltingCycles {
            get {
                return ResourceManager.GetString("ParamTotalNumberOfBoltingCycles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUISoftwareVersion ähnelt.
        /// </summary>
        public static string ParamUISoftwareVersion {
            get {
                return ResourceManager.GetString("ParamUISoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsActivation ähnelt.
        /// </summary>
        public static string ParamUsActivation {
            get {
                return ResourceManager.GetString("ParamUsActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsCoverageRotationAngle ähnelt.
        /// </summary>
        public static string ParamUsCoverageRotationAngle {
            get {
                return ResourceManager.GetString("ParamUsCoverageRotationAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsCoverageTime ähnelt.
        /// </summary>
        public static string ParamUsCoverageTime {
            get {
                return ResourceManager.GetString("ParamUsCoverageTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsCoverageUnit ähnelt.
        /// </summary>
        public static string ParamUsCoverageUnit {
            get {
                return ResourceManager.GetString("ParamUsCoverageUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsMotorSpeed ähnelt.
        /// </summary>
        public static string ParamUsMotorSpeed {
            get {
                return ResourceManager.GetString("ParamUsMotorSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUsRotationDirection ähnelt.
        /// </summary>
        public static string ParamUsRotationDirection {
            get {
                return ResourceManager.GetString("ParamUsRotationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamUUID ähnelt.
        /// </summary>
        public static string ParamUUID {
            get {
                return ResourceManager.GetString("ParamUUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamWALFadeout ähnelt.
        /// </summary>
        public static string ParamWALFadeout {
            get {
                return ResourceManager.GetString("ParamWALFadeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamWorkAreaLight ähnelt.
        /// </summary>
        public static string ParamWorkAreaLight {
            get {
                return ResourceManager.GetString("ParamWorkAreaLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ParamWorkAreaLightIntensity ähnelt.
        /// </summary>
        public static string ParamWorkAreaLightIntensity {
            get {
                return ResourceManager.GetString("ParamWorkAreaLightIntensity", resourceCulture);
            }
        }
    }
}
