using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    /// <summary>
    /// <para>working scheme profiles</para>
    /// </summary>
    public class ParamGroupExact12WorkingScheme : BaseParameterGroup
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ParamGroupExact12WorkingScheme()
            : base()
        {
            // Six generic steps, G0 to G5, plus the loosening step make up the seven groups. These
            // match the seven power step boost parameters that ParamPowerBoost combines into one
            // value.
            GenericStep0 = new ParameterGroupGenericG0Step();
            GenericStep1 = new ParameterGroupGenericG1Step();
            GenericStep2 = new ParameterGroupGenericG2Step();
            GenericStep3 = new ParameterGroupGenericG3Step();
            GenericStep4 = new ParameterGroupGenericG4Step();
            GenericStep5 = new ParameterGroupGenericG5Step();
            LooseningStep = new ParameterGroupLoosingStep();

        }

        /// <summary>
        /// Generic G0 Step
        /// </summary>
        public ParameterGroupGenericG0Step GenericStep0 { get; set; }
        /// <summary>
        /// Generic G1 Step
        /// </summary>		   
        public ParameterGroupGenericG1Step GenericStep1 { get; set; }
        /// <summary>
        /// Generic G2 Step
        /// </summary>
        public ParameterGroupGenericG2Step GenericStep2 { get; set; }
        /// <summary>
        /// Generic G3 Step
        /// </summary>
        public ParameterGroupGenericG3Step GenericStep3 { get; set; }
        /// <summary>
        /// Generic G4 Step
        /// </summary>
        public ParameterGroupGenericG4Step GenericStep4 { get; set; }
        /// <summary>
        /// Generic G5 Step
        /// </summary>  
        public ParameterGroupGenericG5Step GenericStep5 { get; set; }
        /// <summary>
        /// Loosening Step
        /// </summary>
        public ParameterGroupLoosingStep LooseningStep { get; set; }

	}
}
