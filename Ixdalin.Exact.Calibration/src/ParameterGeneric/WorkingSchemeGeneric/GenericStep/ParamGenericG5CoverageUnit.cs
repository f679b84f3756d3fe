namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Characterization of generic G5 coverage unit parameter 
    /// </summary>
    public class ParamGenericG5CoverageUnit : ParamCoverageUnit<ParamGenericG5CoverageTime, ParamGenericG5CoverageRotationAngle, ParamGenericG5MotorCurrent>
    {
        /// <summary>
        /// Constructor of generic G5 coverage unit parameter
        /// </summary>
        public ParamGenericG5CoverageUnit()
            : base(DataIdentifierType.G5CoverageUnit, 2, true)
        {
        }
    }
}
