/*
 * Collects the general settings of the ION tools into one parameter group. The constructor creates
 * a new instance of each of the eleven members, so none is null and no two groups share one unless
 * a caller swaps one in through the public setters.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;
using Ixdalin.Exact.Calibration.ParameterGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.Buzzer;

namespace Ixdalin.Exact.Calibration.Parameter
{
    /// <summary>
    /// General settings of the ION tools: direction handling, battery, buzzer, lights, mode lock
    /// and ergo stop.
    /// </summary>
    public class ParamGroupGeneralIon : BaseParameterGroup
    {
        public ParamGroupGeneralIon()
        {
            RestartProtection = new ParamRestartProtection();
            // The ParameterGeneric prefix is needed because a using directive imports the types of
            // a namespace, not its child namespaces.
            DirectionSwitchInterpretation = new ParameterGeneric.DirectionSwitchInterpretation.ParamDirectionSwitchInterpretation();
            BuzzerUsed = new ParamBuzzerUsed();
            BatteryRecognition = new ParamBatteryRecognition();
            // ModeLock names the namespace Parameter.ModeLock, so the group holds the ION
            // subclass, not ParameterGeneric.ModeLock.ParamModeLock.
            ModeLock = new ModeLock.ParamModeLock();
            ErgoStopMode = new ErgoStop.ParamErgoStopMode();
            ChangeInDirectionPause = new ParamChangeInDirectionPause();
            PreferredDirection = new ParameterGeneric.PreferredDirection.ParamPreferredDirection();
            HmiLight = new HmiLight.ParamHmiLight();
            BuzzerUsedIntensity = new BuzzerIntensity.ParamBuzzerUsedIntensity();
            WorkAreaLightIntensity = new WorkAreaLightIntensity.ParamWorkAreaLightIntensity();
        }

        public ParamRestartProtection RestartProtection { get; set; }

        public ParameterGeneric.DirectionSwitchInterpretation.ParamDirectionSwitchInterpretation DirectionSwitchInterpretation { get; set; }

        public ParamBuzzerUsed BuzzerUsed { get; set; }

        public ParamBatteryRecognition BatteryRecognition { get; set; }

        /// <summary>
        /// Several properties share their names with the namespaces of their types. In type
        /// positions such as this one or new X.Y(), the name still resolves to the namespace,
        /// because type lookup skips properties.
        /// </summary>
        public ModeLock.ParamModeLock ModeLock { get; set; }

        public ErgoStop.ParamErgoStopMode ErgoStopMode { get; set; }

        public ParamChangeInDirectionPause ChangeInDirectionPause { get; set; }

        public ParameterGeneric.PreferredDirection.ParamPreferredDirection PreferredDirection { get; set; }

        public HmiLight.ParamHmiLight HmiLight { get; set; }

        public BuzzerIntensity.ParamBuzzerUsedIntensity BuzzerUsedIntensity { get; set; }

        public WorkAreaLightIntensity.ParamWorkAreaLightIntensity WorkAreaLightIntensity { get; set; }
    }
}
