/*
 * Declares the seven generic step G4 parameter classes. Each passes a G4 identifier and fixed
 * literals to its base, with current, speed and power boost on step 5 bases. The G4 identifiers
 * are used by no named step class, and every literal matches G0 to G3, so a new default for G4 has
 * to be written here.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G4 step parameters. G4 uses the G4 identifiers and the step 5 bases.
    /// </summary>
    public class ParamGenericG4Activation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamGenericG4Activation() : base(DataIdentifierType.G4Activation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG4CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as every other coverage angle class.
        /// </summary>
        public ParamGenericG4CoverageRotationAngle()
            : base(DataIdentifierType.G4CoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG4CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// 0.1M and 0.1m are the same decimal, matching the other coverage times.
        /// </summary>
        public ParamGenericG4CoverageTime()
            : base(DataIdentifierType.G4CoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG4MotorCurrent : ParamTorqueConfigStep5
    {
        /// <summary>
        /// These literals stay in effect until the device type replaces them.
        /// </summary>
        public ParamGenericG4MotorCurrent()
            : base(DataIdentifierType.G4MotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG4MotorSpeed : ParamMotorSpeedStep5
    {
        /// <summary>
        /// Passes the same numbers as the other step speeds.
        /// </summary>
        public ParamGenericG4MotorSpeed()
            : base(DataIdentifierType.G4MotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG4PowerStepBoost : ParamPowerStepBoostStep5
    {
        /// <summary>
        /// The power step boost starts at 0.
        /// </summary>
        public ParamGenericG4PowerStepBoost() : base(DataIdentifierType.G4PowerStepBoost, 0) { }
    }

    public class ParamGenericG4RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Starts at 0, like every other rotation direction.
        /// </summary>
        public ParamGenericG4RotationDirection() : base(DataIdentifierType.G4RotationDirection, 0) { }
    }
}
