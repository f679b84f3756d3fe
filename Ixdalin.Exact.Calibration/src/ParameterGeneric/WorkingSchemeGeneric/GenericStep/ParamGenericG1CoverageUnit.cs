namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Characterization of generic G1 coverage unit parameter 
    /// </summary>
    public class ParamGenericG1CoverageUnit : ParamCoverageUnit<ParamGenericG1CoverageTime, ParamGenericG1CoverageRotationAngle, ParamGenericG1MotorCurrent>
    {
        /// <summary>
        /// Constructor of generic G1 coverage unit parameter
        /// </summary>
        public ParamGenericG1CoverageUnit()
            : base(DataIdentifierType.FbsCoverageUnit, 2, true)
        {
        }
    }
}
