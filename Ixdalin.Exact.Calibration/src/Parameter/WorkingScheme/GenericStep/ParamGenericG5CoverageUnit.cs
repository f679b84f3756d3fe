/*
 * Coverage-unit choice under G5CoverageUnit that toggles the G5 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG5CoverageUnit : ParamCoverageUnit<ParamGenericG5CoverageTime, ParamGenericG5CoverageRotationAngle>
    {
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG5CoverageUnit()
            : base(DataIdentifierType.G5CoverageUnit, 2, true)
        { }
    }
}
