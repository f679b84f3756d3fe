using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Generic G0 step settings. The second constructor takes them over from a initial mounting step.
	/// </summary>
	public class ParameterGroupGenericG0Step : BaseParameterGroup
	{
		public ParameterGroupGenericG0Step()
		{
			InitFields();
		}

		public ParameterGroupGenericG0Step(ParameterGroupInitialMountingStep parameter)
		{
			// Only each Value is taken over, and identifiers and limits stay those of the G0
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
			Activation = new ParamGenericG0Activation();
			CoverageRotationAngle = new ParamGenericG0CoverageRotationAngle();
			CoverageTime = new ParamGenericG0CoverageTime();
			CoverageUnit = new ParamGenericG0CoverageUnit();
			MotorSpeed = new ParamGenericG0MotorSpeed();
			RotationDirection = new ParamGenericG0RotationDirection();
		}

		public ParamGenericG0CoverageRotationAngle CoverageRotationAngle { get; set; }
		
		public ParamGenericG0CoverageTime CoverageTime { get; set; }
		
		public ParamGenericG0CoverageUnit CoverageUnit { get; set; }
		
		public ParamGenericG0RotationDirection RotationDirection { get; set; }
		
		public ParamGenericG0MotorSpeed MotorSpeed { get; set; }
		
		public ParamGenericG0Activation Activation { get; set; }
	}
}
