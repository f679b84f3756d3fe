/*
 * Declares the loosening-step parameter types. Each one is a thin subclass that fixes a
 * DataIdentifierType and constant arguments for its base parameter class, and they are spread over
 * the GenericStep and LooseningStep namespaces. ParameterGroupLoosingStep creates one of each.
 * ParamLsCoverageUnit ties the coverage time, rotation angle and motor current types together as
 * its generic arguments.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Angle;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Time;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Fit;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    public class ParamLsActivation : ParamActivation
    {
        /// <summary>
        /// Starts with ParamActivationType.Inactive as the activation type handed to the base
        /// class.
        /// </summary>
        public ParamLsActivation() : base(DataIdentifierType.LsActivation, ParamActivationType.Inactive){}

    }

    public class ParamLsCoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Five decimal constants go to the base class, and ParamGenericCoverageRotationAngle
        /// defines their roles, so check that signature before changing any of them.
        /// </summary>
        public ParamLsCoverageRotationAngle() : base(
                                DataIdentifierType.LsCoverageRotationAngle,
                                30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) {}
    }
}

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.LooseningStep
{
    public class ParamLsMotorSpeed : ParamMotorSpeedLs
    {
        /// <summary>
        /// Five decimal constants go to ParamMotorSpeedLs. This class sits in the LooseningStep
        /// namespace, so code that uses it needs that import as well as GenericStep.
        /// </summary>
        public ParamLsMotorSpeed() : base(
                                DataIdentifierType.LsMotorSpeed,
                                670.0m, 1m, 0.0m, 1.0m, 17000.0m) {}
    }
}

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep
{
    using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;

    public class ParamLsCoverageUnit : ParamCoverageUnit<ParamLsCoverageTime, ParamLsCoverageRotationAngle, ParamLsMotorCurrent>
    {
        /// <summary>
        /// Passes 2 and true, where the initial-mounting and unbolting coverage units pass 0 and
        /// false.
        /// </summary>
        public ParamLsCoverageUnit() : base(DataIdentifierType.LsCoverageUnit, 2, true) {}
    }

    public class ParamLsMotorCurrent : ParamTorqueConfigStepLs
    {
        /// <summary>
        /// This type is also the motor current type argument of the initial-mounting and unbolting
        /// coverage units, so its constants apply to those steps as well.
        /// </summary>
        public ParamLsMotorCurrent() : base(DataIdentifierType.LsMotorCurrent, 2.0M, 0.1M, 0.0M, 0.5M, 2.0M) {}
    }

    public class ParamLsPowerStepBoost : ParamPowerStepBoostLs
    {
        public ParamLsPowerStepBoost() : base(DataIdentifierType.LsMPowerStepBoost, 0) {}
    }

    public class ParamLsRotationDirection : ParamRotatingDirection
    {
        public ParamLsRotationDirection() : base(DataIdentifierType.LsRotationDirection, 0) {}
    }
}
