/*
 * Declares the generic step G0 activation parameter, which hands the Ims activation identifier to
 * ParamActivation.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG0Activation
	/// </summary>
	public class ParamGenericG0Activation : ParamActivation
	{
		/// <summary>
		/// Starts the parameter as ParamActivationType.Inactive.
		/// </summary>
		public ParamGenericG0Activation()
			: base(DataIdentifierType.ImsActivation, ParamActivationType.Inactive) { }
	}
}
