/*
 * Holds a generic working scheme made of six numbered generic steps plus a loosening step, each
 * its own parameter group. It can be built empty, or from an existing ParamGroupWorkingScheme. In
 * the second case the first four generic steps are built, in order, from that scheme's initial
 * mounting, fast bolting, final tightening and unbolting steps.
 */
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamGroupGenericWorkingScheme : BaseParameterGroup
    {
        /// <summary>
        /// Every step starts from its parameterless constructor.
        /// </summary>
        public ParamGroupGenericWorkingScheme()
        {
            GenericStep0 = new ParameterGroupGenericG0Step();
            GenericStep1 = new ParameterGroupGenericG1Step();
            GenericStep2 = new ParameterGroupGenericG2Step();
            GenericStep3 = new ParameterGroupGenericG3Step();
            GenericStep4 = new ParameterGroupGenericG4Step();
            GenericStep5 = new ParameterGroupGenericG5Step();
            LooseningStep = new ParameterGroupLoosingStep();
        }

        /// <summary>
        /// baseScheme must not be null, because its properties are read directly. Steps 4 and 5 and
        /// the loosening step have no counterpart in it, so they start from their default
        /// constructors, just as in the empty constructor.
        /// </summary>
        public ParamGroupGenericWorkingScheme(ParamGroupWorkingScheme baseScheme)
        {
            GenericStep0 = new ParameterGroupGenericG0Step(baseScheme.InitialMountingStep);
            GenericStep1 = new ParameterGroupGenericG1Step(baseScheme.FastBoltingStep);
            GenericStep2 = new ParameterGroupGenericG2Step(baseScheme.FinalTighteningStep);
            GenericStep3 = new ParameterGroupGenericG3Step(baseScheme.UnboltingStep);
            GenericStep4 = new ParameterGroupGenericG4Step();
            GenericStep5 = new ParameterGroupGenericG5Step();
            LooseningStep = new ParameterGroupLoosingStep();
        }

        public ParameterGroupGenericG0Step GenericStep0 { get; set; } 
        
        public ParameterGroupGenericG1Step GenericStep1 { get; set; }

        public ParameterGroupGenericG2Step GenericStep2 { get; set; }
       
        public ParameterGroupGenericG3Step GenericStep3 { get; set; }
        
        public ParameterGroupGenericG4Step GenericStep4 { get; set; }
       
        public ParameterGroupGenericG5Step GenericStep5 { get; set; }

        public ParameterGroupLoosingStep LooseningStep { get; set; } 
    }
}
