/*
 * G4 coverage time under G4CoverageTime; it is the time parameter that ParamGenericG4CoverageUnit
 * enables or disables.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG4CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// Ranges from 0.1 to 10.0 in steps of 0.1, defaulting to the minimum of 0.1.
        /// </summary>
        public ParamGenericG4CoverageTime() 
            : base(
                DataIdentifierType.G4CoverageTime,
                physicalDefaultValue: 0.1m,
                scaling: 0.1m,
                physicalOffset: 0.0m,
                physicalMinimum: 0.1m,
                physicalMaximum: 10.0m)
        { }
    }
}
