/*
 * Generic parameter group for slot G3. It can be created empty or converted from an unbolting step
 * group. Both constructors call InitFields to create fresh parameter objects. The converting
 * constructor then copies each source Value, so the result never shares parameter instances with
 * the source.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	public class ParameterGroupGenericG3Step : BaseParameterGroup
	{
		public ParameterGroupGenericG3Step()
		{
			InitFields();
		}

		/// <summary>
		/// Converts an unbolting group by copying its six values. A null argument throws on the
		/// first property read after InitFields.
		/// </summary>
		public ParameterGroupGenericG3Step(ParameterGroupUnboltingStep parameter)
		{
			// This call must come before the copies below, because every property starts null and
			// reading .Value on a null property would throw.
			InitFields();

			Activation.Value = parameter.Activation.Value;
			CoverageRotationAngle.Value = parameter.CoverageRotationAngle.Value;
			CoverageTime.Value = parameter.CoverageTime.Value;
			CoverageUnit.Value = parameter.CoverageUnit.Value;
			MotorSpeed.Value = parameter.MotorSpeed.Value;
			RotationDirection.Value = parameter.RotationDirection.Value;
		}

		/// <summary>
		/// Replaces all six properties with new default instances.
		/// </summary>
		private void InitFields()
		{
			Activation = new ParamGenericG3Activation();
			CoverageRotationAngle = new ParamGenericG3CoverageRotationAngle();
			CoverageTime = new ParamGenericG3CoverageTime();
			CoverageUnit = new ParamGenericG3CoverageUnit();
			MotorSpeed = new ParamGenericG3MotorSpeed();
			RotationDirection = new ParamGenericG3RotationDirection();
		}

		public ParamGenericG3CoverageRotationAngle CoverageRotationAngle { get; set; }
		
		public ParamGenericG3CoverageTime CoverageTime { get; set; }
		
		public ParamGenericG3CoverageUnit CoverageUnit { get; set; }
		
		public ParamGenericG3RotationDirection RotationDirection { get; set; }
		
		public ParamGenericG3MotorSpeed MotorSpeed { get; set; }
		
		public ParamGenericG3Activation Activation { get; set; }
	}
}
