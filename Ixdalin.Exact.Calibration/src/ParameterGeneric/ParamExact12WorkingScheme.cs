using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
	/// <summary>
	/// <para>working scheme steps</para>
	/// </summary>
	public class ParamExact12WorkingScheme : BaseParameterGroup
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ParamExact12WorkingScheme()
			: base()
		{
			// All four step groups are created here, so none of them is null after construction.
			// The order of creation does not match the order in which the properties are declared.
			FastBoltingStep = new ParameterGroupFastBoltingStep();
			FinalTighteningStep = new ParameterGroupFinalTighteningStep();
			InitialMountingStep = new ParameterGroupInitialMountingStep();
			UnboltingStep = new ParameterGroupUnboltingStep();
		}
		/// <summary>
		/// initial mounting step
		/// </summary>
		public ParameterGroupInitialMountingStep InitialMountingStep { get; set; }
		/// <summary>
		/// fast-bolting step
		/// </summary>
		public ParameterGroupFastBoltingStep FastBoltingStep { get; set; }
		/// <summary>
		/// final tightening step
		/// </summary>
		public ParameterGroupFinalTighteningStep FinalTighteningStep { get; set; }
		/// <summary>
		/// unbolting step
		/// </summary>
		public ParameterGroupUnboltingStep UnboltingStep { get; set; }
	}
}
