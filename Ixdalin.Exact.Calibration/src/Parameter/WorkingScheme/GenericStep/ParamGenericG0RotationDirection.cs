/*
 * Declares the generic step G0 rotation direction, which passes the Ims rotation direction
 * identifier to ParamRotatingDirection.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG0RotationDirection : ParamRotatingDirection
	{
        /// <summary>
        /// Starts at 0, like every other rotation direction class.
        /// </summary>
        public ParamGenericG0RotationDirection() 
            : base(DataIdentifierType.ImsRotationDirection, 0) 
        { }
    }
}
