/*
 * Activation parameter for generic slot G2, registered under the FtsActivation identifier and
 * starting Inactive. ParameterGroupGenericG2Step sets it to 1 when converting a final tightening
 * group.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG2Activation
	/// </summary>
	public class ParamGenericG2Activation : ParamActivation
	{
		public ParamGenericG2Activation()
			: base(DataIdentifierType.FtsActivation, ParamActivationType.Inactive) { }
	}
}
