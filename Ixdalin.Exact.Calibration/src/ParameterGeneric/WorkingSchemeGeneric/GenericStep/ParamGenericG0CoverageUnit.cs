namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Characterization of generic G0 coverage unit parameter 
    /// </summary>
    public class ParamGenericG0CoverageUnit : ParamCoverageUnit<ParamGenericG0CoverageTime, ParamGenericG0CoverageRotationAngle, ParamGenericG0MotorCurrent>
    {
        /// <summary>
        /// Constructor of generic G0 coverage unit parameter
        /// </summary>
        public ParamGenericG0CoverageUnit()
            : base(DataIdentifierType.ImsCoverageUnit, 2, true)
        {
        }
    }
}
