/*
 * Declares the generic step G3 activation parameter, which hands the Us activation identifier to
 * ParamActivation.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG3Activation
	/// </summary>
	public class ParamGenericG3Activation : ParamActivation
	{
		/// <summary>
		/// Starts the parameter as ParamActivationType.Inactive.
		/// </summary>
		public ParamGenericG3Activation()
			: base(DataIdentifierType.UsActivation, ParamActivationType.Inactive) { }
	}
}
