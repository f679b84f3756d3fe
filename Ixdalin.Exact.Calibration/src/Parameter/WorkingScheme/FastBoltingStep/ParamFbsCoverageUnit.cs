/*
 * Coverage unit parameter for the fast bolting step. Its type arguments bind it to
 * ParamFbsCoverageTime and ParamFbsCoverageRotationAngle, and it is built with the FbsCoverageUnit
 * identifier, 0 and false.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	public class ParamFbsCoverageUnit : ParamCoverageUnit<ParamFbsCoverageTime, ParamFbsCoverageRotationAngle>
	{
		/// <summary>
		/// Constructor of ParamFbsCoverageUnit.
		/// </summary>
		public ParamFbsCoverageUnit()
			: base(DataIdentifierType.FbsCoverageUnit, 0, false) { }
	}
}
