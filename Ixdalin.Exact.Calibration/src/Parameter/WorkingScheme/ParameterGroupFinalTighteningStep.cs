/*
 * Parameter group for the final tightening step that holds only a motor speed, created by the
 * constructor. ParameterGroupGenericG2Step copies that speed when converting the group.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FinalTighteningStep;


namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	public class ParameterGroupFinalTighteningStep : BaseParameterGroup
	{
		public ParameterGroupFinalTighteningStep()
		{
			MotorSpeed = new ParamFtsMotorSpeed();
		}

		public ParamFtsMotorSpeed MotorSpeed { get; set; }
	}
}
