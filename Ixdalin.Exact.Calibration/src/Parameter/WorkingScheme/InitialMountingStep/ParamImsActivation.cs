/*
 * Activation parameter for the initial mounting step. It is registered under the ImsActivation
 * identifier and starts Inactive.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep
{
	/// <summary>
	/// Constructor of ParamImsActivation
	/// </summary>
	public class ParamImsActivation : ParamActivation
	{
		public ParamImsActivation()
			: base(DataIdentifierType.ImsActivation, ParamActivationType.Inactive) { }
	}
}
