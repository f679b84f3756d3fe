/*
 * Declares the seven generic step G3 parameter classes. Each passes a Us identifier and fixed
 * literals to its base, with current, speed and power boost on step 4 bases.
 * ParamUsRotationDirection passes the same UsRotationDirection identifier and starting value as
 * the G3 direction, so the two direction classes end up with identical base arguments.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G3 step parameters. G3 uses the Us identifiers and the step 4 bases.
    /// </summary>
    public class ParamGenericG3Activation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamGenericG3Activation() : base(DataIdentifierType.UsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG3CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as every other coverage angle class.
        /// </summary>
        public ParamGenericG3CoverageRotationAngle()
            : base(DataIdentifierType.UsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG3CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// 0.1M and 0.1m are the same decimal, matching the other coverage times.
        /// </summary>
        public ParamGenericG3CoverageTime()
            : base(DataIdentifierType.UsCoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG3MotorCurrent : ParamTorqueConfigStep4
    {
        /// <summary>
        /// These literals stay in effect until the device type replaces them.
        /// </summary>
        public ParamGenericG3MotorCurrent()
            : base(DataIdentifierType.UsMotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG3MotorSpeed : ParamMotorSpeedStep4
    {
        /// <summary>
        /// Passes the same numbers as the other step speeds.
        /// </summary>
        public ParamGenericG3MotorSpeed()
            : base(DataIdentifierType.UsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG3PowerStepBoost : ParamPowerStepBoostStep4
    {
        /// <summary>
        /// The power step boost starts at 0.
        /// </summary>
        public ParamGenericG3PowerStepBoost() : base(DataIdentifierType.UsPowerStepBoost, 0) { }
    }

    public class ParamGenericG3RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Passes the same arguments as ParamUsRotationDirection.
        /// </summary>
        public ParamGenericG3RotationDirection() : base(DataIdentifierType.UsRotationDirection, 0) { }
    }
}
