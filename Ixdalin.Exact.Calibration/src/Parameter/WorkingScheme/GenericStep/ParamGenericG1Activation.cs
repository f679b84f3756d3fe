/*
 * Declares the generic step G1 activation parameter, which hands the Fbs activation identifier to
 * ParamActivation.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG1Activation
	/// </summary>
	public class ParamGenericG1Activation : ParamActivation
	{
		/// <summary>
		/// Starts the parameter as ParamActivationType.Inactive.
		/// </summary>
		public ParamGenericG1Activation()
			: base(DataIdentifierType.FbsActivation, ParamActivationType.Inactive) { }
	}
}
