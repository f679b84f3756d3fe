/*
 * Defines the initial mounting step's parameters as subclasses that add no members of their own.
 * Each parameterless constructor passes a DataIdentifierType identifier and fixed default values
 * to its base class, so these classes set only identity and defaults.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.InitialMountingStep
{
    /// <summary>
    /// Legacy initial mounting step parameters, with the values of the byte-based named steps.
    /// </summary>
    public class ParamImsActivation : ParamActivation
    {
        /// <summary>
        /// The step's activation defaults to Inactive, as do ParamLsActivation and
        /// ParamUsActivation.
        /// </summary>
        public ParamImsActivation() : base(DataIdentifierType.ImsActivation, ParamActivationType.Inactive) { }
    }

    public class ParamImsCoverageRotationAngle : ParamCoverageRotationAngle
    {
        /// <summary>
        /// The five decimals keep the base constructor's order; the last, 3600.0m, is a tenth of
        /// the 36000.0m that ParamLsCoverageRotationAngle passes.
        /// </summary>
        public ParamImsCoverageRotationAngle()
            : base(DataIdentifierType.ImsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 3600.0m) { }
    }

    public class ParamImsCoverageTime : ParamCoverageTime
    {
        /// <summary>
        /// Decimal literals keep 0.1m exact, which a binary double could not represent.
        /// </summary>
        public ParamImsCoverageTime() : base(DataIdentifierType.ImsCoverageTime, 0.1m, 0.1m, 0.0m, 0.1m, 10.0m) { }
    }

    public class ParamImsMotorSpeed : ParamMotorSpeed
    {
        /// <summary>
        /// Uses the same five values as ParamLsMotorSpeed, but derives from ParamMotorSpeed rather
        /// than ParamMotorSpeedLs.
        /// </summary>
        public ParamImsMotorSpeed() : base(DataIdentifierType.ImsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }

    public class ParamImsRotationDirection : ParamRotatingDirection
    {
        /// <summary>
        /// The default of 0 gets its meaning from ParamRotatingDirection.
        /// </summary>
        public ParamImsRotationDirection() : base(DataIdentifierType.ImsRotationDirection, 0) { }
    }
}
