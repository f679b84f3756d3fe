/*
 * Declares the fast bolting step parameters. Each one passes an Fbs identifier and fixed literals
 * to its base. The coverage unit links the time, angle and ParamLsMotorCurrent types through its
 * generic arguments.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FastBoltingStep
{
    /// <summary>
    /// Legacy fast bolting step parameters. As in the byte-based named steps, only this step's
    /// angle is int-based.
    /// </summary>
    public class ParamFbsActivation : ParamActivation
    {
        /// <summary>
        /// Starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamFbsActivation() : base(DataIdentifierType.FbsActivation, ParamActivationType.Inactive) { }
    }

    /// <summary>
    /// Uses ParamGenericCoverageRotationAngle, the same base as the generic G0 to G4 angles.
    /// </summary>
    public class ParamFbsCoverageRotationAngle : ParamGenericCoverageRotationAngle
    {
        /// <summary>
        /// Passes the same five numbers as each generic coverage angle class.
        /// </summary>
        public ParamFbsCoverageRotationAngle()
            : base(DataIdentifierType.FbsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
    }

    public class ParamFbsCoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// Passes the same five numbers as the generic coverage time classes.
        /// </summary>
        public ParamFbsCoverageTime() : base(DataIdentifierType.FbsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
    }

    public class ParamFbsMotorSpeed : ParamMotorSpeed
    {
        /// <summary>
        /// Passes the same numbers as ParamFtsMotorSpeed and the generic step speeds.
        /// </summary>
        public ParamFbsMotorSpeed() : base(DataIdentifierType.FbsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamFbsRotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// Starts at 0, like every other rotation direction.
        /// </summary>
        public ParamFbsRotationDirection() : base(DataIdentifierType.FbsRotationDirection, 0) { }
    }

    /// <summary>
    /// The third type argument is the loosening step's motor current type, not an Fbs type.
    /// </summary>
    public class ParamFbsCoverageUnit : ParamCoverageUnit<ParamFbsCoverageTime, ParamFbsCoverageRotationAngle, ParamLsMotorCurrent>
    {
        /// <summary>
        /// Passes 0 and false together with the FbsCoverageUnit identifier.
        /// </summary>
        public ParamFbsCoverageUnit() : base(DataIdentifierType.FbsCoverageUnit, 0, false) { }
    }
}
