/*
 * Groups the initial-mounting step parameters and creates one default instance of each in the
 * constructor.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.InitialMountingStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
	public class ParameterGroupInitialMountingStep : BaseParameterGroup
	{
		public ParameterGroupInitialMountingStep()
		{
			
			// Six parameters are created here. Unlike the loosening and generic groups, this group
			// has no MotorCurrent or PowerStepBoost member.
			Activation = new ParamImsActivation();
            CoverageRotationAngle = new ParamImsCoverageRotationAngle();
            CoverageTime = new ParamImsCoverageTime();
            CoverageUnit = new ParamImsCoverageUnit();
            MotorSpeed = new ParamImsMotorSpeed();
            RotationDirection = new ParamImsRotationDirection();
		}

        /// <summary>
        /// The public setters allow any parameter object to be replaced after construction.
        /// </summary>
        public ParamImsCoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamImsCoverageTime CoverageTime { get; set; }
        public ParamImsCoverageUnit CoverageUnit { get; set; }
        public ParamImsRotationDirection RotationDirection { get; set; }
        public ParamImsMotorSpeed MotorSpeed { get; set; }
        public ParamImsActivation Activation { get; set; }
	}
}
