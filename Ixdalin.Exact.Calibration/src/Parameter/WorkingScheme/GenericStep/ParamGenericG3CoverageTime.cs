using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG3CoverageTime.
	/// </summary>
	public class ParamGenericG3CoverageTime : ParamCoverageTime
	{
		/// <summary>
		/// Same numeric arguments as the coverage times of the named steps.
		/// </summary>
		public ParamGenericG3CoverageTime()
			: base(DataIdentifierType.UsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
