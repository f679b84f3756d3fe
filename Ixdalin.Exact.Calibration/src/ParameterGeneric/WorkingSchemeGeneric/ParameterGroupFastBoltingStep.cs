using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FastBoltingStep;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    /// <summary>
    /// Legacy fast bolting step settings. ParameterGroupGenericG1Step converts them by copying
    /// activation, coverage angle and time, motor speed and rotation direction.
    /// </summary>
    public class ParameterGroupFastBoltingStep : BaseParameterGroup
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public ParameterGroupFastBoltingStep()
        {
            // All six members are created here, so the group can be read or copied without null
            // checks.
            Activation = new ParamFbsActivation();
            CoverageRotationAngle = new ParamFbsCoverageRotationAngle();
            CoverageTime = new ParamFbsCoverageTime();
            // CoverageUnit is not among the values copied into a generic G1 step, so the converted
            // step keeps its own default unit.
            CoverageUnit = new ParamFbsCoverageUnit();
            MotorSpeed = new ParamFbsMotorSpeed();
            RotationDirection = new ParamFbsRotationDirection();
           
        }

        /// <summary>
        /// Parameter G1 Coverage Rotation Angle in U
        /// </summary>
        public ParamFbsCoverageRotationAngle CoverageRotationAngle { get; set; }

        /// <summary>
        /// Parameter G1 Coverage Time in ms
        /// </summary>
        public ParamFbsCoverageTime CoverageTime { get; set; }

        /// <summary>
        /// Parameter G1 Coverage Unit - time or angle related
        /// </summary>
        public ParamFbsCoverageUnit CoverageUnit { get; set; }

        /// <summary>
        /// Parameter G1 Rotation Direction - right or left rotation
        /// </summary>
        public ParamFbsRotationDirection RotationDirection { get; set; }

        public ParamFbsMotorSpeed MotorSpeed { get; set; }

        public ParamFbsActivation Activation { get; set; }
    }
}
