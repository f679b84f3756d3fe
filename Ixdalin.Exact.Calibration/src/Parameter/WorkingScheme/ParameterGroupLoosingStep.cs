using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.LooseningStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	/// <summary>
	/// Loosening step exposes only motor speed, like the final tightening step.
	/// </summary>
	public class ParameterGroupLoosingStep : BaseParameterGroup
	{
		public ParameterGroupLoosingStep()
		{
			MotorSpeed = new ParamLsMotorSpeed();
		}

		public ParamLsMotorSpeed MotorSpeed { get; set; }
	}
}
