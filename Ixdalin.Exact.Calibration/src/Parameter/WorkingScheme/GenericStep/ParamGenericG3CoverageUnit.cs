/*
 * Coverage-unit choice under UsCoverageUnit that toggles the G3 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG3CoverageUnit : ParamCoverageUnit<ParamGenericG3CoverageTime, ParamGenericG3CoverageRotationAngle>
    {
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG3CoverageUnit()
            : base(DataIdentifierType.UsCoverageUnit, 2, true)
        { }
    }
}
