/*
 * Coverage rotation angle for the unbolting step. Its identifier is also used by generic slot G3,
 * which passes 36000.0m last instead of 3600.0m.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	/// <summary>
	/// Constructor of ParamUsCoverageRotationAngle.
	/// </summary>
	public class ParamUsCoverageRotationAngle : ParamCoverageRotationAngle
	{
		public ParamUsCoverageRotationAngle()
			: base(DataIdentifierType.UsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 3600.0m) { }
	}
}
