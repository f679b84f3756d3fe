namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Characterization of LS coverage time parameter 
    /// </summary>
    public class ParamLsCoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// Constructor of LS coverage time parameter
        /// </summary>
        public ParamLsCoverageTime()
            : base(DataIdentifierType.LsCoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M)
        {
        }
    }
}
