/*
 * Groups the unbolting step parameters and creates one default instance of each in the
 * constructor.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.UnboltingStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
	public class ParameterGroupUnboltingStep : BaseParameterGroup
	{
		public ParameterGroupUnboltingStep()
		{
			// ParameterGroupGenericG3Step reads the values of Activation, CoverageRotationAngle,
			// CoverageTime, MotorSpeed and RotationDirection from this group, so those properties
			// must be non-null before such a copy.
			Activation = new ParamUsActivation();
            CoverageRotationAngle = new ParamUsCoverageRotationAngle();
            CoverageTime = new ParamUsCoverageTime();
            CoverageUnit = new ParamUsCoverageUnit();
            MotorSpeed = new ParamUsMotorSpeed();
            RotationDirection = new ParamUsRotationDirection();
		}

        /// <summary>
        /// This group has no MotorCurrent or PowerStepBoost member.
        /// </summary>
        public ParamUsCoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamUsCoverageTime CoverageTime { get; set; }
        public ParamUsCoverageUnit CoverageUnit { get; set; }
        public ParamUsRotationDirection RotationDirection { get; set; }
        public ParamUsMotorSpeed MotorSpeed { get; set; }
        public ParamUsActivation Activation { get; set; }
	}
}
