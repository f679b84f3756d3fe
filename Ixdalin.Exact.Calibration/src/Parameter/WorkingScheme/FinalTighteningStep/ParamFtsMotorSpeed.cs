/*
 * Motor speed parameter for the final tightening step. Its first decimal argument, 26035.0m,
 * equals its last, whereas the other step speed classes pass 20500.0m first.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FinalTighteningStep
{
	/// <summary>
	/// Constructor of ParamFtsMotorSpeed.
	/// </summary>
	public class ParamFtsMotorSpeed : ParamMotorSpeed
	{
		public ParamFtsMotorSpeed()
			: base(DataIdentifierType.FtsMotorSpeed, 26035.0m, 205m, 0.0m, 205.0m, 26035.0m) { }
	}
}
