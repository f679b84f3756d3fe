/*
 * Groups the G5 step parameters and creates a default instance of each in the constructor.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
	public class ParameterGroupGenericG5Step : BaseParameterGroup
	{
		/// <summary>
		/// Creates seven parameter objects with whatever defaults their own classes fix. The public
		/// setters let callers replace any of them later.
		/// </summary>
		public ParameterGroupGenericG5Step()
		{

			Activation = new ParamGenericG5Activation();
            CoverageRotationAngle = new ParamGenericG5CoverageRotationAngle();
            CoverageTime = new ParamGenericG5CoverageTime();
            CoverageUnit = new ParamGenericG5CoverageUnit();
            MotorSpeed = new ParamGenericG5MotorSpeed();
            RotationDirection = new ParamGenericG5RotationDirection();
            PowerStepBoost = new ParamGenericG5PowerStepBoost();
		}

        /// <summary>
        /// The constructor does not create MotorCurrent, unlike the other seven properties, so it
        /// stays null until it is assigned.
        /// </summary>
        public ParamGenericG5MotorCurrent MotorCurrent { get; set; }
        public ParamGenericG5CoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamGenericG5CoverageTime CoverageTime { get; set; }
        public ParamGenericG5CoverageUnit CoverageUnit { get; set; }
        public ParamGenericG5RotationDirection RotationDirection { get; set; }
        public ParamGenericG5PowerStepBoost PowerStepBoost { get; set; }
        public ParamGenericG5MotorSpeed MotorSpeed { get; set; }
        public ParamGenericG5Activation Activation { get; set; }
	}
}
