/*
 * Activation parameter for the unbolting step. It is registered under the UsActivation identifier
 * and starts Inactive.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep
{
	/// <summary>
	/// Constructor of ParamUsActivation
	/// </summary>
	public class ParamUsActivation : ParamActivation
	{
		public ParamUsActivation()
			: base(DataIdentifierType.UsActivation, ParamActivationType.Inactive) { }
	}
}
