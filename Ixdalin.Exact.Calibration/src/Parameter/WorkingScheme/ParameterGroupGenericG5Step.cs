/*
 * Generic parameter group for slot G5, whose activation and coverage angle use G5-specific
 * identifiers. The constructor assigns a fresh default instance to every property, and there is no
 * constructor that converts from another step group.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Each group instance owns its parameter objects. Replacing one through a public setter
	/// affects only this group.
	/// </summary>
	public class ParameterGroupGenericG5Step : BaseParameterGroup
	{
		public ParameterGroupGenericG5Step()
		{
			Activation = new ParamGenericG5Activation();
			CoverageRotationAngle = new ParamGenericG5CoverageRotationAngle();
			CoverageTime = new ParamGenericG5CoverageTime();
			CoverageUnit = new ParamGenericG5CoverageUnit();
			MotorSpeed = new ParamGenericG5MotorSpeed();
			RotationDirection = new ParamGenericG5RotationDirection();
		}

		public ParamGenericG5CoverageRotationAngle CoverageRotationAngle { get; set; }
		
		public ParamGenericG5CoverageTime CoverageTime { get; set; }
		
		public ParamGenericG5CoverageUnit CoverageUnit { get; set; }
		
		public ParamGenericG5RotationDirection RotationDirection { get; set; }
		
		public ParamGenericG5MotorSpeed MotorSpeed { get; set; }
		
		public ParamGenericG5Activation Activation { get; set; }
	}
}
