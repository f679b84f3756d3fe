/*
 * Generic parameter group for slot G4, whose activation and coverage angle use G4-specific
 * identifiers. The constructor assigns a fresh default instance to every property, and unlike the
 * G3 group it has no converting constructor.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Each group instance owns its parameter objects. Replacing one through a public setter
	/// affects only this group.
	/// </summary>
	public class ParameterGroupGenericG4Step : BaseParameterGroup
	{
		public ParameterGroupGenericG4Step()
		{
			Activation = new ParamGenericG4Activation();
			CoverageRotationAngle = new ParamGenericG4CoverageRotationAngle();
			CoverageTime = new ParamGenericG4CoverageTime();
			CoverageUnit = new ParamGenericG4CoverageUnit();
			MotorSpeed = new ParamGenericG4MotorSpeed();
			RotationDirection = new ParamGenericG4RotationDirection();
		}

		public ParamGenericG4CoverageRotationAngle CoverageRotationAngle { get; set; }
		
		public ParamGenericG4CoverageTime CoverageTime { get; set; }
		
		public ParamGenericG4CoverageUnit CoverageUnit { get; set; }
		
		public ParamGenericG4RotationDirection RotationDirection { get; set; }
		
		public ParamGenericG4MotorSpeed MotorSpeed { get; set; }
		
		public ParamGenericG4Activation Activation { get; set; }
	}
}
