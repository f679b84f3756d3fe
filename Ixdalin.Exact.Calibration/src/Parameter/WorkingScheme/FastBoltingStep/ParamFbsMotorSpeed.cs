/*
 * Motor speed parameter for the fast bolting step. It shares the mounting and unbolting settings,
 * including 20500.0m as the first decimal argument.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	/// <summary>
	/// Constructor of ParamFbsMotorSpeed.
	/// </summary>
	public class ParamFbsMotorSpeed : ParamMotorSpeed
	{
		public ParamFbsMotorSpeed()
			: base(DataIdentifierType.FbsMotorSpeed, 20500.0m, 205m, 0.0m, 205.0m, 26035.0m) { }
	}
}
