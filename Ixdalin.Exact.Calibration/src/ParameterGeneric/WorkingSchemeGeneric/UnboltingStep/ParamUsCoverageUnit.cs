/*
 * Defines the unbolting coverage unit, which pairs its own coverage time and rotation angle types
 * with ParamLsMotorCurrent from GenericStep.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Time;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Fit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.UnboltingStep
{
	public class ParamUsCoverageUnit : ParamCoverageUnit<ParamUsCoverageTime, ParamUsCoverageRotationAngle, ParamLsMotorCurrent>
	{
		/// <summary>
		/// Passes 0 and false, the same as the initial-mounting unit.
		/// </summary>
		public ParamUsCoverageUnit() : base(DataIdentifierType.UsCoverageUnit, 0, false)
		{}
	}
}
