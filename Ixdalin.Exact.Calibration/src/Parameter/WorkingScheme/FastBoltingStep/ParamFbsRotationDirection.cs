using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers; 

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	/// <summary>
	/// Constructor of ParamFbsRotationDirection.
	/// </summary>
	public class ParamFbsRotationDirection : ParamRotatingDirection
	{
		/// <summary>
		/// Defaults to 0, PreferredDirection; the rest is fixed by ParamRotatingDirection.
		/// </summary>
		public ParamFbsRotationDirection()
			: base(DataIdentifierType.FbsRotationDirection, 0) { }
	}
}
