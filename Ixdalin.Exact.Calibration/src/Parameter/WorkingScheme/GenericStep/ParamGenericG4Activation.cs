/*
 * Activation parameter for generic slot G4. Unlike G2, it uses its own G4Activation identifier,
 * and it starts Inactive.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG4Activation
	/// </summary>
	public class ParamGenericG4Activation : ParamActivation
	{
		public ParamGenericG4Activation()
			: base(DataIdentifierType.G4Activation, ParamActivationType.Inactive) { }
	}
}
