/*
 * Gives the unbolting step its parameters through subclasses that add no members of their own.
 * Each parameterless constructor hands a DataIdentifierType identifier and fixed defaults to its
 * base class. All values match the initial mounting step's, and only the identifiers differ.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.UnboltingStep
{
    /// <summary>
    /// Legacy unbolting step parameters, with the values of the byte-based named steps.
    /// </summary>
    public class ParamUsActivation : ParamActivation
    {
        /// <summary>
        /// The unbolting step starts as ParamActivationType.Inactive.
        /// </summary>
        public ParamUsActivation() : base(DataIdentifierType.UsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamUsCoverageRotationAngle : ParamCoverageRotationAngle
    {
        /// <summary>
        /// The identifier goes first, and the five decimals follow the base constructor's order.
        /// </summary>
        public ParamUsCoverageRotationAngle()
            : base(DataIdentifierType.UsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 3600.0m) { }
    }

    public class ParamUsCoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// The 0.1m and 10.0m values are decimal, so they stay exact with no binary rounding.
        /// </summary>
        public ParamUsCoverageTime() : base(DataIdentifierType.UsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
    }

    public class ParamUsMotorSpeed : ParamMotorSpeed
    {
        /// <summary>
        /// Unlike ParamLsMotorSpeed, this class derives from ParamMotorSpeed, though the five
        /// values are the same.
        /// </summary>
        public ParamUsMotorSpeed() : base(DataIdentifierType.UsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamUsRotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// The 0 default goes straight to ParamRotatingDirection, which gives it its meaning.
        /// </summary>
        public ParamUsRotationDirection() : base(DataIdentifierType.UsRotationDirection, 0) { }
    }
}
