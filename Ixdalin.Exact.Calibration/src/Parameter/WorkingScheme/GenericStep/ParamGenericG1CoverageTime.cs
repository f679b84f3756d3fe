using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG1CoverageTime.
	/// </summary>
	public class ParamGenericG1CoverageTime : ParamCoverageTime
	{
		/// <summary>
		/// Same numeric arguments as the coverage times of the named steps.
		/// </summary>
		public ParamGenericG1CoverageTime()
			: base(DataIdentifierType.FbsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
