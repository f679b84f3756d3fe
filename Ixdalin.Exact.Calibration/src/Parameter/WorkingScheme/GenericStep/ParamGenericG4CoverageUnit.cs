/*
 * Coverage-unit choice under G4CoverageUnit that toggles the G4 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG4CoverageUnit : ParamCoverageUnit<ParamGenericG4CoverageTime, ParamGenericG4CoverageRotationAngle>
    {
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG4CoverageUnit() 
            : base(DataIdentifierType.G4CoverageUnit, 2, true) 
        { }
    }
}
