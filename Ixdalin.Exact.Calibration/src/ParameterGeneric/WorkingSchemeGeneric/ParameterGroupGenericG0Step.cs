using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    /// <summary>
    /// Generic G0 step settings. The second constructor builds them from a legacy initial mounting
    /// step.
    /// </summary>
    public class ParameterGroupGenericG0Step : BaseParameterGroup
    {
        /// <summary>
        /// The Constructor
        /// </summary>
        public ParameterGroupGenericG0Step()
        {
            InitFields();
        }

        /// <summary>
        /// A constructor for moving values to Generic to pass from one controller to other
        /// </summary>
        /// <param name="parameter"></param>
        public ParameterGroupGenericG0Step(ParameterGroupInitialMountingStep parameter)
        {
            // This must run first because the copies below write into the Value of parameters that
            // exist only after InitFields.
            InitFields();

            // Only these five values are taken over. CoverageUnit and PowerStepBoost keep the
            // defaults their own constructors give them.
            Activation.Value = parameter.Activation.Value;
            CoverageRotationAngle.Value = parameter.CoverageRotationAngle.Value;
            CoverageTime.Value = parameter.CoverageTime.Value;
            MotorSpeed.Value = parameter.MotorSpeed.Value;
            RotationDirection.Value = parameter.RotationDirection.Value;
        }

        /// <summary>
        /// Both constructors share this, so each starts from the same fresh set of parameters.
        /// </summary>
        private void InitFields()
        {
            Activation = new ParamGenericG0Activation();
            CoverageRotationAngle = new ParamGenericG0CoverageRotationAngle();
            CoverageTime = new ParamGenericG0CoverageTime();
            CoverageUnit = new ParamGenericG0CoverageUnit();
            MotorSpeed = new ParamGenericG0MotorSpeed();
            RotationDirection = new ParamGenericG0RotationDirection();
            PowerStepBoost = new ParamGenericG0PowerStepBoost();
        }

        /// <summary>
        /// Parameter G0 Motor Current
        /// </summary>
        public ParamGenericG0MotorCurrent MotorCurrent { get; set; }

        /// <summary>
        /// Parameter G0 Coverage Rotation Angle in U
        /// </summary>
        public ParamGenericG0CoverageRotationAngle CoverageRotationAngle { get; set; }

        /// <summary>
        /// Parameter G0 Coverage Time in ms
        /// </summary>
        public ParamGenericG0CoverageTime CoverageTime { get; set; }

        /// <summary>
        /// Parameter G0 Coverage Unit - time or angle related
        /// </summary>
        public ParamGenericG0CoverageUnit CoverageUnit { get; set; }

        /// <summary>
        /// Parameter G0 Rotation Direction - right or left rotation
        /// </summary>
        public ParamGenericG0RotationDirection RotationDirection { get; set; }

        /// <summary>
        /// Parameter which is use to configure the power step
        /// </summary>
        public ParamGenericG0PowerStepBoost PowerStepBoost { get; set; }

        /// <summary>
        /// Defines the motorSpeed from the lower and upper limit
        /// </summary>
        public ParamGenericG0MotorSpeed MotorSpeed { get; set; }

        /// <summary>
        /// Enable which step is activated	
        /// </summary>
        public ParamGenericG0Activation Activation { get; set; }
    }
}
