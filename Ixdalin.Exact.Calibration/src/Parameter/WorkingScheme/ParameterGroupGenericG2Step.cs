using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Generic G2 step settings. Its shown identifiers, KE40, KE44 and KE45, share the KE4x range
	/// with the final tightening motor speed (KE42).
	/// </summary>
	public class ParameterGroupGenericG2Step : BaseParameterGroup
	{
		public ParameterGroupGenericG2Step()
		{
			Activation = new ParamGenericG2Activation();
			CoverageRotationAngle = new ParamGenericG2CoverageRotationAngle();
			CoverageTime = new ParamGenericG2CoverageTime();
			CoverageUnit = new ParamGenericG2CoverageUnit();
			MotorSpeed = new ParamGenericG2MotorSpeed();
			RotationDirection = new ParamGenericG2RotationDirection();
		}

		public ParameterGroupGenericG2Step(ParameterGroupFinalTighteningStep parameter)
			: this()
		{
			// The final tightening step has no activation of its own, so the converted step is
			// always marked active. Motor speed is the only value copied.
			Activation.Value = 1;
			MotorSpeed.Value = parameter.MotorSpeed.Value;
		}

		public ParamGenericG2CoverageRotationAngle CoverageRotationAngle { get; set; }	
		
		public ParamGenericG2CoverageTime CoverageTime { get; set; }	
		
		public ParamGenericG2CoverageUnit CoverageUnit { get; set; }	
		
		public ParamGenericG2RotationDirection RotationDirection { get; set; }	
		
		public ParamGenericG2MotorSpeed MotorSpeed { get; set; }	
		
		public ParamGenericG2Activation Activation { get; set; }		
	}
}
