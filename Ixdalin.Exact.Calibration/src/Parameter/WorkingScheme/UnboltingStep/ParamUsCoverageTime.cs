/*
 * Coverage time parameter for the unbolting step. It is registered under UsCoverageTime and uses
 * the shared coverage time settings.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	/// <summary>
	/// Constructor of ParamUsCoverageTime.
	/// </summary>
	public class ParamUsCoverageTime : ParamCoverageTime
	{
		public ParamUsCoverageTime()
			: base(DataIdentifierType.UsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
