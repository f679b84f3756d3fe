/*
 * Coverage-unit choice under FtsCoverageUnit that toggles the G2 coverage time and rotation-angle
 * parameters.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG2CoverageUnit : ParamCoverageUnit<ParamGenericG2CoverageTime, ParamGenericG2CoverageRotationAngle>
	{
        /// <summary>
        /// Torque is offered and is the default (2), which disables both siblings.
        /// </summary>
        public ParamGenericG2CoverageUnit() 
            : base(DataIdentifierType.FtsCoverageUnit, 2, true) 
        { }
    }
}
