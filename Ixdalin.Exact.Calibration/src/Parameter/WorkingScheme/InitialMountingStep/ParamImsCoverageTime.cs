/*
 * Coverage time parameter for the initial mounting step. It is registered under ImsCoverageTime
 * and uses the shared coverage time settings.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	/// <summary>
	/// Constructor of ParamImsCoverageTime.
	/// </summary>
	public class ParamImsCoverageTime : ParamCoverageTime
	{
		public ParamImsCoverageTime()
			: base(DataIdentifierType.ImsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
