/*
 * Groups the loosening step parameters. It imports both the GenericStep and LooseningStep
 * namespaces because ParamLsMotorSpeed lives in LooseningStep while the other loosening types live
 * in GenericStep.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.LooseningStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
	public class ParameterGroupLoosingStep : BaseParameterGroup
	{
		public ParameterGroupLoosingStep()
		{
		    // The order of creation does not matter, since each constructor call stands alone.
		    // Seven of the eight properties are set here.
		    Activation = new ParamLsActivation();
		    MotorSpeed = new ParamLsMotorSpeed();
		    CoverageUnit = new ParamLsCoverageUnit();
		    CoverageTime = new ParamLsCoverageTime();
		    CoverageRotationAngle = new ParamLsCoverageRotationAngle();
		    RotationDirection = new ParamLsRotationDirection();
		    PowerStepBoost = new ParamLsPowerStepBoost();
		}

        /// <summary>
        /// The constructor does not assign MotorCurrent, so it is null until set, even though
        /// ParamLsCoverageUnit names this type as a generic argument.
        /// </summary>
        public ParamLsMotorCurrent MotorCurrent { get; set; }
        public ParamLsCoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamLsCoverageTime CoverageTime { get; set; }
        public ParamLsCoverageUnit CoverageUnit { get; set; }
        public ParamLsRotationDirection RotationDirection { get; set; }
        public ParamLsPowerStepBoost PowerStepBoost { get; set; }
        public ParamLsMotorSpeed MotorSpeed { get; set; }
        public ParamLsActivation Activation { get; set; }
	}
}
