using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	/// <summary>
	/// Constructor of ParamUsRotationDirection.
	/// </summary>
	public class ParamUsRotationDirection : ParamRotatingDirection
	{
		/// <summary>
		/// Defaults to 0, PreferredDirection, like the other steps' directions.
		/// </summary>
		public ParamUsRotationDirection()
			: base(DataIdentifierType.UsRotationDirection, 0) { }
	}
}
