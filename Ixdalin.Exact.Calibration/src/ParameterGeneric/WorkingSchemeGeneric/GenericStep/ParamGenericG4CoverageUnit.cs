namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Characterization of generic G4 coverage unit parameter 
    /// </summary>
    public class ParamGenericG4CoverageUnit : ParamCoverageUnit<ParamGenericG4CoverageTime, ParamGenericG4CoverageRotationAngle, ParamGenericG4MotorCurrent>
    {
        /// <summary>
        /// Constructor of generic G4 coverage unit parameter
        /// </summary>
        public ParamGenericG4CoverageUnit()
            : base(DataIdentifierType.G4CoverageUnit, 2, true)
        {
        }
    }
}
