/*
 * Defines the initial-mounting coverage unit, which binds its own coverage time and rotation angle
 * types to the loosening-step motor current type.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Angle;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Time;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Fit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.InitialMountingStep
{
	public class ParamImsCoverageUnit : ParamCoverageUnit<ParamImsCoverageTime, ParamImsCoverageRotationAngle, ParamLsMotorCurrent>
	{
		/// <summary>
		/// Passes 0 and false, the same as the unbolting unit and unlike the loosening unit's 2 and
		/// true.
		/// </summary>
		public ParamImsCoverageUnit() : base(DataIdentifierType.ImsCoverageUnit, 0, false)
		{}
	}
}
