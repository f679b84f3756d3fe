using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FinalTighteningStep;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    /// <summary>
    /// Generic G2 step settings. The second constructor builds them from a legacy final tightening
    /// step.
    /// </summary>
    public class ParameterGroupGenericG2Step : BaseParameterGroup
    {
        public ParameterGroupGenericG2Step()
        {
            InitFields();
        }

        public ParameterGroupGenericG2Step(ParameterGroupFinalTighteningStep parameter)
        {
            // This must run first because Activation and MotorSpeed exist only after InitFields.
            InitFields();

            // The legacy final tightening step has no activation of its own, so the converted step
            // is always marked active with 1.
            Activation.Value = 1;
            // Motor speed is the only value copied. Coverage, unit, direction and boost keep their
            // defaults.
            MotorSpeed.Value = parameter.MotorSpeed.Value;
        }

        /// <summary>
        /// Both constructors share this, so each starts from the same fresh set of parameters.
        /// </summary>
        private void InitFields()
        {
            Activation = new ParamGenericG2Activation();
            CoverageRotationAngle = new ParamGenericG2CoverageRotationAngle();
            CoverageTime = new ParamGenericG2CoverageTime();
            CoverageUnit = new ParamGenericG2CoverageUnit();
            MotorSpeed = new ParamGenericG2MotorSpeed();
            RotationDirection = new ParamGenericG2RotationDirection();
            PowerStepBoost = new ParamGenericG2PowerStepBoost();
        }

        /// <summary>
        /// Parameter G2 Motor Current in A
        /// </summary>
        public ParamGenericG2MotorCurrent MotorCurrent { get; set; }

        /// <summary>
        /// Parameter G2 Coverage Rotation Angle in U
        /// </summary>
        public ParamGenericG2CoverageRotationAngle CoverageRotationAngle { get; set; }

        /// <summary>
        /// Parameter G2 Coverage Time in ms
        /// </summary>
        public ParamGenericG2CoverageTime CoverageTime { get; set; }

        /// <summary>
        /// Parameter G2 Coverage Unit - time or angle related
        /// </summary>
        public ParamGenericG2CoverageUnit CoverageUnit { get; set; }

        /// <summary>
        /// Parameter G2 Rotation Direction - right or left rotation
        /// </summary>
        public ParamGenericG2RotationDirection RotationDirection { get; set; }

        /// <summary>
        /// Parameter which is use to configure the power step
        /// </summary>
        public ParamGenericG2PowerStepBoost PowerStepBoost { get; set; }

        /// <summary>
        /// Defines the motorSpeed from the lower and upper limit
        /// </summary>
        public ParamGenericG2MotorSpeed MotorSpeed { get; set; }

        /// <summary>
        /// Enable which step is activated	
        /// </summary>
        public ParamGenericG2Activation Activation { get; set; }
    }
}
