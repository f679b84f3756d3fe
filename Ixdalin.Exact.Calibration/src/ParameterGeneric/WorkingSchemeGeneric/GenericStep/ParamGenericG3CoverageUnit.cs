namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
	using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
	using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

	/// <summary>
	/// Characterization of generic G3 coverage unit parameter
	/// </summary>
	public class ParamGenericG3CoverageUnit : ParamCoverageUnit<ParamGenericG3CoverageTime, ParamGenericG3CoverageRotationAngle, ParamGenericG3MotorCurrent>
	{
		/// <summary>
		/// Constructor of generic G3 coverage unit parameter
		/// </summary>
		public ParamGenericG3CoverageUnit()
			: base(DataIdentifierType.UsCoverageUnit, 2, true)
		{
		}
	}
}
