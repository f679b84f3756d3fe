/*
 * Activation parameter for generic slot G5. It uses its own G5Activation identifier and starts
 * Inactive.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG5Activation
	/// </summary>
	public class ParamGenericG5Activation : ParamActivation
	{
		public ParamGenericG5Activation()
			: base(DataIdentifierType.G5Activation, ParamActivationType.Inactive) { }
	}
}
