/*
 * Coverage-unit choice under FbsCoverageUnit that toggles the G1 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG1CoverageUnit : ParamCoverageUnit<ParamGenericG1CoverageTime, ParamGenericG1CoverageRotationAngle>
    {
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG1CoverageUnit() 
            : base(DataIdentifierType.FbsCoverageUnit, 2, true) 
        { }
    }
}
