/*
 * Motor speed parameter for the initial mounting step. Its settings are identical to the fast
 * bolting and unbolting speeds.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	/// <summary>
	/// Constructor of ParamImsMotorSpeed.
	/// </summary>
	public class ParamImsMotorSpeed : ParamMotorSpeed
	{
		public ParamImsMotorSpeed()
			: base(DataIdentifierType.ImsMotorSpeed, 20500.0m, 205m, 0.0m, 205.0m, 26035.0m) { }
	}
}
