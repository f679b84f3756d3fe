/*
 * Groups the G4 step parameters and creates a default instance of each in the constructor.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    public class ParameterGroupGenericG4Step : BaseParameterGroup
	{
        /// <summary>
        /// Creates seven parameter objects with whatever defaults their own classes fix. The public
        /// setters let callers replace any of them later.
        /// </summary>
        public ParameterGroupGenericG4Step()
		{
			
			Activation = new ParamGenericG4Activation();
            CoverageRotationAngle = new ParamGenericG4CoverageRotationAngle();
            CoverageTime = new ParamGenericG4CoverageTime();
            CoverageUnit = new ParamGenericG4CoverageUnit();
            MotorSpeed = new ParamGenericG4MotorSpeed();
            RotationDirection = new ParamGenericG4RotationDirection();
            PowerStepBoost = new ParamGenericG4PowerStepBoost();
		}

        /// <summary>
        /// The constructor does not create MotorCurrent, unlike the other seven properties, so it
        /// stays null until it is assigned.
        /// </summary>
        public ParamGenericG4MotorCurrent MotorCurrent { get; set; }
        public ParamGenericG4CoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamGenericG4CoverageTime CoverageTime { get; set; }
        public ParamGenericG4CoverageUnit CoverageUnit { get; set; }
        public ParamGenericG4RotationDirection RotationDirection { get; set; }
        public ParamGenericG4PowerStepBoost PowerStepBoost { get; set; }
        public ParamGenericG4MotorSpeed MotorSpeed { get; set; }
        public ParamGenericG4Activation Activation { get; set; }
	}
}
