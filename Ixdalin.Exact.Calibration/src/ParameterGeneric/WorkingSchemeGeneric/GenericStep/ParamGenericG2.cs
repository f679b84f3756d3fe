/*
 * Declares the seven generic step G2 parameter classes. Each passes an Fts identifier and fixed
 * literals to its base, with current, speed and power boost on step 3 bases. ParamFtsMotorSpeed
 * passes the same FtsMotorSpeed identifier, so the G2 speed and the legacy final tightening speed
 * hand identical identifiers and numbers to their bases.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G2 step parameters. G2 uses the Fts identifiers and the step 3 bases.
    /// </summary>
    public class ParamGenericG2Activation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamGenericG2Activation() : base(DataIdentifierType.FtsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG2CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as every other coverage angle class.
        /// </summary>
        public ParamGenericG2CoverageRotationAngle()
            : base(DataIdentifierType.FtsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG2CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// 0.1M and 0.1m are the same decimal, matching the other coverage times.
        /// </summary>
        public ParamGenericG2CoverageTime()
            : base(DataIdentifierType.FtsCoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG2MotorCurrent : ParamTorqueConfigStep3
    {
        /// <summary>
        /// These literals stay in effect until the device type replaces them.
        /// </summary>
        public ParamGenericG2MotorCurrent()
            : base(DataIdentifierType.FtsMotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG2MotorSpeed : ParamMotorSpeedStep3
    {
        /// <summary>
        /// Passes the same identifier and numbers as ParamFtsMotorSpeed.
        /// </summary>
        public ParamGenericG2MotorSpeed()
            : base(DataIdentifierType.FtsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG2PowerStepBoost : ParamPowerStepBoostStep3
    {
        /// <summary>
        /// The power step boost starts at 0.
        /// </summary>
        public ParamGenericG2PowerStepBoost() : base(DataIdentifierType.FtsPowerStepBoost, 0) { }
    }

    public class ParamGenericG2RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Starts at 0, like every other rotation direction.
        /// </summary>
        public ParamGenericG2RotationDirection() : base(DataIdentifierType.FtsRotationDirection, 0) { }
    }
}
