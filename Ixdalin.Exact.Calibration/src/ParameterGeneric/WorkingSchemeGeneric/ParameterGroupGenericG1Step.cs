using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FastBoltingStep;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    /// <summary>
    /// Generic G1 step settings. The second constructor builds them from a legacy fast bolting
    /// step.
    /// </summary>
    public class ParameterGroupGenericG1Step : BaseParameterGroup
    {
        public ParameterGroupGenericG1Step()
        {
            InitFields();
        }

        /// <summary>
        /// Converts a legacy fast bolting step into the generic G1 form.
        /// </summary>
        public ParameterGroupGenericG1Step(ParameterGroupFastBoltingStep parameter)
        {
            // This must run first because the copies below write into the Value of parameters
            // created only by InitFields.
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
            Activation = new ParamGenericG1Activation();
            CoverageRotationAngle = new ParamGenericG1CoverageRotationAngle();
            CoverageTime = new ParamGenericG1CoverageTime();
            CoverageUnit = new ParamGenericG1CoverageUnit();
            MotorSpeed = new ParamGenericG1MotorSpeed();
            RotationDirection = new ParamGenericG1RotationDirection();
            PowerStepBoost = new ParamGenericG1PowerStepBoost();
        }

        /// <summary>
        /// Parameter G1 Motor Current
        /// </summary>
        public ParamGenericG1MotorCurrent MotorCurrent { get; set; }

        /// <summary>
        /// Parameter G1 Coverage Rotation Angle in U
        /// </summary>
        public ParamGenericG1CoverageRotationAngle CoverageRotationAngle { get; set; }

        /// <summary>
        /// Parameter G1 Coverage Time in ms
        /// </summary>
        public ParamGenericG1CoverageTime CoverageTime { get; set; }

        /// <summary>
        /// Parameter G1 Coverage Unit - time or angle related
        /// </summary>
        public ParamGenericG1CoverageUnit CoverageUnit { get; set; }

        /// <summary>
        /// Parameter G1 Rotation Direction - right or left rotation
        /// </summary>
        public ParamGenericG1RotationDirection RotationDirection { get; set; }

        /// <summary>
        /// Parameter which is use to configure the power step
        /// </summary>
        public ParamGenericG1PowerStepBoost PowerStepBoost { get; set; }

        /// <summary>
        /// Defines the motorSpeed from the lower and upper limit
        /// </summary>
        public ParamGenericG1MotorSpeed MotorSpeed { get; set; }

        /// <summary>
        /// Enable which step is activated	
        /// </summary>
        public ParamGenericG1Activation Activation { get; set; }
    }
}
