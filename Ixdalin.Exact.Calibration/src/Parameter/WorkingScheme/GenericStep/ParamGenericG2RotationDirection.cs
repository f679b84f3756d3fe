/*
 * Declares the rotation-direction parameter tied to the FtsRotationDirection data identifier,
 * configured wholly through the ParamRotatingDirection base class.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    /// <summary>
    /// Default 0 is PreferredDirection in ParamRotatingDirectionType.
    /// </summary>
    public class ParamGenericG2RotationDirection : ParamRotatingDirection
	{
        /// <summary>
        /// Takes no arguments, so every instance gets the same identifier and the same default of
        /// 0.
        /// </summary>
        public ParamGenericG2RotationDirection() 
            : base(DataIdentifierType.FtsRotationDirection, 0) 
        { }
    }
}
