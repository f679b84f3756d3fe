/*
 * Collects the general device parameters into one BaseParameterGroup, covering direction handling,
 * ergonomic stop, lights, buzzer intensity, battery levels and power boost. The constructor gives
 * each new group its own freshly created parameter objects, and callers may later replace them
 * through the public setters. Several properties share their name with the namespace of their
 * type. In type positions such as new
 * DirectionSwitchInterpretation.ParamDirectionSwitchInterpretation(), that name resolves to the
 * namespace, not to the property.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;
using Ixdalin.Exact.Calibration.ParameterGeneric.Buzzer;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamGroupGeneralExact : BaseParameterGroup
    {
        /// <summary>
        /// Sixteen of the eighteen properties are assigned here; BatteryRecognition and BuzzerUsed
        /// are not.
        /// </summary>
        public ParamGroupGeneralExact()
        {
            DirectionSwitchInterpretation = new DirectionSwitchInterpretation.ParamDirectionSwitchInterpretation();
            ErgoStopMode = new ErgoStop.ParamErgoStopMode();
            ChangeInDirectionPause = new ParamChangeInDirectionPause();
            RestartProtection = new ParamRestartProtection();
            ModeLock = new ModeLock.ParamModeLock();
            WorkAreaLight = new WorkAreaLight.ParamWorkAreaLight();
            PreferredDirection = new PreferredDirection.ParamPreferredDirection();
            WorkAreaLightIntensity = new WorkAreaLightIntensity.ParamWorkAreaLightIntensity();
            BuzzerUsedIntensity = new BuzzerIntensity.ParamBuzzerUsedIntensity();
            HmiLight = new HmiLight.ParamHmiLight();
            HmiBatteryIndicator = new HMIBatteryIndicator.ParamHMILightIndicator();
            WALFadeout = new WorkAreaLight.ParamWALFadeout();
            PowerBoost = new ParamPowerBoost();
            LPackState = new ParamLPackState();
            lowBatteryLevel = new ParamLowBatteryLevel();
            emptyBatteryLevel = new ParamEmptyBatteryLevel();
        }

        public ParamChangeInDirectionPause ChangeInDirectionPause { get; set; } 
        
        public DirectionSwitchInterpretation.ParamDirectionSwitchInterpretation DirectionSwitchInterpretation { get; set; }
        
        /// <summary>
        /// The lower-case names here and on emptyBatteryLevel are the actual property names, so any
        /// code that refers to them must match that casing.
        /// </summary>
        public ParamLowBatteryLevel lowBatteryLevel { get; set; }
        
        public ParamEmptyBatteryLevel emptyBatteryLevel { get; set; }
        
        public ParamLPackState LPackState { get; set; } 
        
        public ParamPowerBoost PowerBoost { get; set; }

        public PreferredDirection.ParamPreferredDirection PreferredDirection { get; set; }

        public ModeLock.ParamModeLock ModeLock { get; set; }

        /// <summary>
        /// Stays null after construction, as does BuzzerUsed below, so code that reads it must
        /// handle a missing value until a caller assigns one.
        /// </summary>
        public ParamBatteryRecognition BatteryRecognition { get; set; }

        public ParamBuzzerUsed BuzzerUsed { get; set; }

        public WorkAreaLight.ParamWALFadeout WALFadeout { get; set; } 

        public WorkAreaLight.ParamWorkAreaLight WorkAreaLight { get; set; }

        public WorkAreaLightIntensity.ParamWorkAreaLightIntensity WorkAreaLightIntensity { get; set; }

        public HMIBatteryIndicator.ParamHMILightIndicator HmiBatteryIndicator { get; set; }

        public HmiLight.ParamHmiLight HmiLight { get; set; }

        public BuzzerIntensity.ParamBuzzerUsedIntensity BuzzerUsedIntensity { get; set; }

        public ErgoStop.ParamErgoStopMode ErgoStopMode { get; set; }

        public ParamRestartProtection RestartProtection { get; set; }
    }
}
