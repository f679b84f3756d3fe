namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
	using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
	using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

	/// <summary>
	/// Characterization of generic G2 coverage unit parameter 
	/// </summary>
	public class ParamGenericG2CoverageUnit : ParamCoverageUnit<ParamGenericG2CoverageTime, ParamGenericG2CoverageRotationAngle, ParamGenericG2MotorCurrent>
	{
		/// <summary>
		/// Constructor of generic G2 coverage unit parameter
		/// </summary>
		public ParamGenericG2CoverageUnit()
			: base(DataIdentifierType.FtsCoverageUnit, 2, true)
		{
		}
	}
}
