/*
 * Coverage unit parameter for the initial mounting step. Its type arguments bind it to
 * ParamImsCoverageTime and ParamImsCoverageRotationAngle, and it is built with ImsCoverageUnit, 0
 * and false.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	public class ParamImsCoverageUnit : ParamCoverageUnit<ParamImsCoverageTime,ParamImsCoverageRotationAngle>
	{
		/// <summary>
		/// Constructor of ParamImsCoverageUnit.
		/// </summary>
		public ParamImsCoverageUnit()
			: base(DataIdentifierType.ImsCoverageUnit, 0, false) { }
	}
}
