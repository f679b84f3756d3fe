/*
 * Motor speed parameter for the unbolting step. Its settings are identical to the mounting and
 * fast bolting speeds.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	/// <summary>
	/// Constructor of ParamUsMotorSpeed.
	/// </summary>
	public class ParamUsMotorSpeed : ParamMotorSpeed
	{
		public ParamUsMotorSpeed()
			: base(DataIdentifierType.UsMotorSpeed, 20500.0m, 205m, 0.0m, 205.0m, 26035.0m) { }
	}
}
