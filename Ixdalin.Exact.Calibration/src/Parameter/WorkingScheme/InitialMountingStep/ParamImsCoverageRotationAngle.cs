/*
 * Coverage rotation angle for the initial mounting step. Its last decimal argument is 3600.0m,
 * while the generic angle classes, including G0 with this identifier, pass 36000.0m.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	/// <summary>
	/// Constructor of ParamImsCoverageRotationAngle.
	/// </summary>
	public class ParamImsCoverageRotationAngle : ParamCoverageRotationAngle
	{
		public ParamImsCoverageRotationAngle()
			: base(DataIdentifierType.ImsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 3600.0m) { }
	}
}
