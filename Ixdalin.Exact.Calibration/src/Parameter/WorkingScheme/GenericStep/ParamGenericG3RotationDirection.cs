/*
 * Declares the generic step G3 rotation direction, which passes the Us rotation direction
 * identifier to ParamRotatingDirection.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG3RotationDirection : ParamRotatingDirection
	{
        /// <summary>
        /// Starts at 0, like every other rotation direction class.
        /// </summary>
        public ParamGenericG3RotationDirection() 
            : base(DataIdentifierType.UsRotationDirection, 0) 
        { }
    }
}
