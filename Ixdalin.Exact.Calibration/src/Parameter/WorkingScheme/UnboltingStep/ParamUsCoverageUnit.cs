/*
 * Coverage unit parameter for the unbolting step. Its type arguments bind it to
 * ParamUsCoverageTime and ParamUsCoverageRotationAngle, and it is built with UsCoverageUnit, 0 and
 * false.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	public class ParamUsCoverageUnit : ParamCoverageUnit<ParamUsCoverageTime, ParamUsCoverageRotationAngle>
	{
		/// <summary>
		/// Constructor of ParamUsCoverageUnit.
		/// </summary>
		public ParamUsCoverageUnit()
			: base(DataIdentifierType.UsCoverageUnit, 0, false) { }
	}
}
