/*
 * Activation parameter for the fast bolting step. It is registered under the FbsActivation
 * identifier and starts Inactive, and everything else comes from ParamActivation.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	/// <summary>
	/// Constructor of ParamFbsActivation
	/// </summary>
	public class ParamFbsActivation : ParamActivation
	{
		public ParamFbsActivation()
			: base(DataIdentifierType.FbsActivation, ParamActivationType.Inactive) { }
	}
}
