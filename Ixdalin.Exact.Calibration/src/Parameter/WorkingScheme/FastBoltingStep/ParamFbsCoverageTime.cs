/*
 * Coverage time parameter for the fast bolting step. It passes only the FbsCoverageTime identifier
 * and the same five decimal settings used by every coverage time class here.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	/// <summary>
	/// Constructor of ParamFbsCoverageTime.
	/// </summary>
	public class ParamFbsCoverageTime : ParamCoverageTime
	{
		public ParamFbsCoverageTime()
			: base(DataIdentifierType.FbsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
