/*
 * Coverage time parameter for generic slot G2, registered under the FtsCoverageTime identifier.
 * Its decimal settings match every other coverage time class.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG2CoverageTime.
	/// </summary>
	public class ParamGenericG2CoverageTime : ParamCoverageTime
	{
		public ParamGenericG2CoverageTime()
			: base(DataIdentifierType.FtsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
	}
}
