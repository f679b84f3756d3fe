/*
 * Coverage-unit choice under ImsCoverageUnit that toggles the G0 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG0CoverageUnit : ParamCoverageUnit<ParamGenericG0CoverageTime, ParamGenericG0CoverageRotationAngle>
    {
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG0CoverageUnit() 
            : base(DataIdentifierType.ImsCoverageUnit, 2, true)
        { }
    }
}
