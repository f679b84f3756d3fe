using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	/// <summary>
	/// Constructor of ParamImsRotationDirection.
	/// </summary>
	public class ParamImsRotationDirection : ParamRotatingDirection
	{
		/// <summary>
		/// Defaults to 0, PreferredDirection; everything else is fixed by ParamRotatingDirection.
		/// </summary>
		public ParamImsRotationDirection()
			: base(DataIdentifierType.ImsRotationDirection, 0) { }
	}
}
