namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G5 step parameters. G5 uses the G5 identifiers and the step 6 bases.
    /// </summary>
    public class ParamGenericG5Activation : ParamActivation
    {
        /// <summary>
        /// G5 starts Inactive like the other G steps, and only its G5 identifier differs.
        /// </summary>
        public ParamGenericG5Activation() : base(DataIdentifierType.G5Activation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG5CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// These values match the other G steps, so change them in G1 through G5 together.
        /// </summary>
        public ParamGenericG5CoverageRotationAngle()
            : base(DataIdentifierType.G5CoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG5CoverageTime : ParamCoverageTime
    {
        public ParamGenericG5CoverageTime()
            : base(DataIdentifierType.G5CoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG5MotorCurrent : ParamTorqueConfigStep6
    {
        public ParamGenericG5MotorCurrent()
            : base(DataIdentifierType.G5MotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG5MotorSpeed : ParamMotorSpeedStep6
    {
        public ParamGenericG5MotorSpeed()
            : base(DataIdentifierType.G5MotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG5PowerStepBoost : ParamPowerStepBoostStep6
    {
        public ParamGenericG5PowerStepBoost() : base(DataIdentifierType.G5PowerStepBoost, 0) { }
    }

    public class ParamGenericG5RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Rotation direction uses a shared base, so only the G5 identifier ties this class to its
        /// step.
        /// </summary>
        public ParamGenericG5RotationDirection() : base(DataIdentifierType.G5RotationDirection, 0) { }
    }
}
