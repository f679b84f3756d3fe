/*
 * Declares the seven generic step G1 parameter classes. Each passes an Fbs identifier and fixed
 * literals to its base, with current, speed and power boost on step 2 bases. The legacy fast
 * bolting classes pass these same Fbs identifiers, so both class sets hand identical identifiers
 * to their bases.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G1 step parameters. G1 uses the Fbs identifiers and the step 2 bases.
    /// </summary>
    public class ParamGenericG1Activation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamGenericG1Activation() : base(DataIdentifierType.FbsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG1CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as every other coverage angle class.
        /// </summary>
        public ParamGenericG1CoverageRotationAngle()
            : base(DataIdentifierType.FbsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG1CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// 0.1M and 0.1m are the same decimal, matching ParamFbsCoverageTime's numbers.
        /// </summary>
        public ParamGenericG1CoverageTime()
            : base(DataIdentifierType.FbsCoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG1MotorCurrent : ParamTorqueConfigStep2
    {
        /// <summary>
        /// These literals stay in effect until the device type replaces them.
        /// </summary>
        public ParamGenericG1MotorCurrent()
            : base(DataIdentifierType.FbsMotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG1MotorSpeed : ParamMotorSpeedStep2
    {
        /// <summary>
        /// Passes the same numbers as ParamFbsMotorSpeed, which uses the same identifier.
        /// </summary>
        public ParamGenericG1MotorSpeed()
            : base(DataIdentifierType.FbsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG1PowerStepBoost : ParamPowerStepBoostStep2
    {
        /// <summary>
        /// The power step boost starts at 0.
        /// </summary>
        public ParamGenericG1PowerStepBoost() : base(DataIdentifierType.FbsPowerStepBoost, 0) { }
    }

    public class ParamGenericG1RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Starts at 0, like ParamFbsRotationDirection on the same identifier.
        /// </summary>
        public ParamGenericG1RotationDirection() : base(DataIdentifierType.FbsRotationDirection, 0) { }
    }
}
