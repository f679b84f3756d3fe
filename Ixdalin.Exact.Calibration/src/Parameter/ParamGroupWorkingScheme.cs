using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme;

namespace Ixdalin.Exact.Calibration.Parameter
{
	/// <summary>
	/// <para>working scheme steps</para>
	/// </summary>
	public class ParamGroupWorkingScheme : BaseParameterGroup
	{
		/// <summary>
		/// All four step groups are created here, so none of them is null after construction.
		/// </summary>
		public ParamGroupWorkingScheme()
		{
			InitialMountingStep = new ParameterGroupInitialMountingStep();
			FastBoltingStep = new ParameterGroupFastBoltingStep();
			FinalTighteningStep = new ParameterGroupFinalTighteningStep();
			UnboltingStep = new ParameterGroupUnboltingStep();
		}

		public ParameterGroupInitialMountingStep InitialMountingStep { get; set; }

		public ParameterGroupFastBoltingStep FastBoltingStep { get; set; }

		public ParameterGroupFinalTighteningStep FinalTighteningStep { get; set; }

		public ParameterGroupUnboltingStep UnboltingStep { get; set; }
	}
}
