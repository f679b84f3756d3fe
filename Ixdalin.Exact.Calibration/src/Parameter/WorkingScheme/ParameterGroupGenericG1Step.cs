using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Generic G1 step settings. The second constructor takes them over from a fast bolting step.
	/// </summary>
	public class ParameterGroupGenericG1Step : BaseParameterGroup
	{
		public ParameterGroupGenericG1Step()
		{
			InitFields();
		}

		public ParameterGroupGenericG1Step(ParameterGroupFastBoltingStep parameter)
		{
			// Only each Value is taken over, and identifiers and limits stay those of the G1
			// classes.
			InitFields();

			Activation.Value = parameter.Activation.Value;
			CoverageRotationAngle.Value = parameter.CoverageRotationAngle.Value;
			CoverageTime.Value = parameter.CoverageTime.Value;
			CoverageUnit.Value = parameter.CoverageUnit.Value;
			MotorSpeed.Value = parameter.MotorSpeed.Value;
			RotationDirection.Value = parameter.RotationDirection.Value;
		}

		private void InitFields()
		{
			Activation = new ParamGenericG1Activation();
			CoverageRotationAngle = new ParamGenericG1CoverageRotationAngle();
			CoverageTime = new ParamGenericG1CoverageTime();
			CoverageUnit = new ParamGenericG1CoverageUnit();
			MotorSpeed = new ParamGenericG1MotorSpeed();
			RotationDirection = new ParamGenericG1RotationDirection();
		}

		public ParamGenericG1CoverageRotationAngle CoverageRotationAngle { get; set; }
		
		public ParamGenericG1CoverageTime CoverageTime { get; set; }
		
		public ParamGenericG1CoverageUnit CoverageUnit { get; set; }
		
		public ParamGenericG1RotationDirection RotationDirection { get; set; }
		
		public ParamGenericG1MotorSpeed MotorSpeed { get; set; }
		
		public ParamGenericG1Activation Activation { get; set; }
	}
}
