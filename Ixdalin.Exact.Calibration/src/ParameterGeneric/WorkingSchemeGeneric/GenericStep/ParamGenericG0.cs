/*
 * Declares the seven generic step G0 parameter classes. Each passes an Ims identifier and fixed
 * literals to its base constructor. Current, speed and power boost derive from step 1 bases, while
 * activation, time, angle and direction use bases shared by all steps. The literals match the G1
 * to G4 files, so changing a default here leaves the other steps on the old value.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// Generic G0 step parameters. G0 uses the Ims identifiers and the step 1 bases.
    /// </summary>
    public class ParamGenericG0Activation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamGenericG0Activation() : base(DataIdentifierType.ImsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamGenericG0CoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as every other coverage angle class.
        /// </summary>
        public ParamGenericG0CoverageRotationAngle()
            : base(DataIdentifierType.ImsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamGenericG0CoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// 0.1M and 0.1m are the same decimal, so this matches the coverage time classes written
        /// with a lowercase m.
        /// </summary>
        public ParamGenericG0CoverageTime()
            : base(DataIdentifierType.ImsCoverageTime, 0.1M, 0.1M, 0.0M, 0.1M, 10.0M) { }
    }

    /// <summary>
    /// The limits are replaced from the device type once all parameters are available.
    /// </summary>
    public class ParamGenericG0MotorCurrent : ParamTorqueConfigStep1
    {
        /// <summary>
        /// These literals stay in effect until the device type replaces them.
        /// </summary>
        public ParamGenericG0MotorCurrent()
            : base(DataIdentifierType.ImsMotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) { }
    }

    public class ParamGenericG0MotorSpeed : ParamMotorSpeedStep1
    {
        /// <summary>
        /// Passes the same numbers as the Fbs, Fts and generic step speeds.
        /// </summary>
        public ParamGenericG0MotorSpeed()
            : base(DataIdentifierType.ImsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamGenericG0PowerStepBoost : ParamPowerStepBoostStep1
    {
        /// <summary>
        /// The power step boost starts at 0.
        /// </summary>
        public ParamGenericG0PowerStepBoost() : base(DataIdentifierType.ImsPowerStepBoost, 0) { }
    }

    public class ParamGenericG0RotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Starts at 0, like every other rotation direction.
        /// </summary>
        public ParamGenericG0RotationDirection() : base(DataIdentifierType.ImsRotationDirection, 0) { }
    }
}
