/*
 * Keeps a motor speed parameter's physical range in step with the gear ratio and with a power-step
 * boost setting. After construction, AllParametersAvailableNow finds the related parameters
 * through the parameter-required event, subscribes to their change events and applies the current
 * gear ratio and boost at once. A boost value picks the undivided maximum (23000 for 1, 17000
 * otherwise), and each recalculation divides it by the gear ratio, derives the minimum from 17000
 * divided by the ratio, clamps the current value into the new range and raises the min/max/scaling
 * changed event. The mutable initialMaximum field is the state the boost path and the gear ratio
 * path share.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Attributes;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Logging;
using Ixdalin.Logging.Severity;
using Ixdalin.Misc.Generics;
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    /// <summary>
    /// Abstract, so concrete subclasses supply the identifier, default, scaling, offset and limits
    /// through the protected constructor.
    /// </summary>
    public abstract class ParamMotorSpeedLs : BaseParameterShort
    {
        /// <summary>
        /// Shared by all instances and handed to the base constructor: the None level gets no
        /// access, while User and Admin get read/write.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel,ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// Written back into Scaling at the start of each recalculation, so the minimum is rounded
        /// against the constructor's scaling step.
        /// </summary>
        private readonly decimal initialScaling;
        /// <summary>
        /// Undivided upper speed. It starts as the constructor maximum and the boost logic replaces
        /// it with 17000 or 23000. Each recalculation divides it by the gear ratio to get
        /// PhysicalMaximum.
        /// </summary>
        private decimal initialMaximum;
        private readonly decimal initialMinimum;

        protected ParamMotorSpeedLs
        (
            DataIdentifierType dataIdentifier,
            decimal physicalDefaultValue,
            decimal scaling,
            decimal physicalOffset,
            decimal physicalMinimum,
            decimal physicalMaximum
        )
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, ParameterUnits.ParamMotorSpeed,0x00000000)
        {
            // The constructor values are copied because the recalculation overwrites Scaling and
            // the physical limits. Later recalculations must start from these originals, not from
            // already divided limits.
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        #region IInvokeAfterCreation Member

        public override void AllParametersAvailableNow()
        {
            // Base setup runs before this parameter looks up its siblings.
            base.AllParametersAvailableNow();
            // Lookup pattern used throughout: the args carry the wanted type, the raised event is
            // expected to fill Parameter, and the as cast gives null when nothing or another type
            // comes back, in which case that step is skipped.
            ParameterRequiredEventArgs eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgs);
            ParamGearRatio paramGearRatio = eventArgs.Parameter as ParamGearRatio;
            if (paramGearRatio != null)
            {
                // Subscribing here makes each later gear ratio change re-derive the limits through
                // the same method used just below.
                paramGearRatio.OnValueChanged += this.ParamGearRatio_OnValueChanged;
                // Initial limits use the constructor maximum; the current boost is applied below.
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }
            // The boost comes after the gear ratio so its recalculation divides by a ratio that is
            // already in place. If the boost method's own gear ratio lookup finds nothing,
            // initialMaximum is still switched but the limits stay as they were.
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamLsPowerStepBoost));
            this.InvokeOnParameterRequired(eventArgs);
            ParamLsPowerStepBoost paramPowerStepBoost = eventArgs.Parameter as ParamLsPowerStepBoost;
            if (paramPowerStepBoost != null)
            {
                // The current boost is evaluated now and again on every boost change.
                paramPowerStepBoost.OnValueChanged += this.ParamPowerStepBoostLs_OnValueChanged;
                // Example: boost 1 and gear ratio 2 set initialMaximum to 23000 and
                // PhysicalMaximum to 11500, replacing the limit derived from the constructor
                // maximum above.
                this.ChangeInitalMaximumAccordingToPowerBoost(paramPowerStepBoost.Value);
            }
            // Looked up last. Only its change event is hooked; its value does not enter the limits
            // in this method.
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamLsCoverageUnit));
            this.InvokeOnParameterRequired(eventArgs);
            ParamLsCoverageUnit paramLsCoverageUnit = eventArgs.Parameter as ParamLsCoverageUnit;
            if (paramLsCoverageUnit != null)
            {
                paramLsCoverageUnit.OnValueChanged += this.ParamLsCoverageUnit_OnValueChanged;
            }

        }

        private void ParamLsCoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            ParamLsCoverageUnit paramLsCoverageUnit = sender as ParamLsCoverageUnit;
        }

        /// <summary>
        /// Picks the undivided maximum from a byte together with the boost parameter's current
        /// value, then recalculates with a freshly looked-up gear ratio.
        /// </summary>
        private void ChangeInitialMaximumOfParticularStepLsBasedOnCoverageUnit(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;
            ParameterRequiredEventArgs eventArgsPowerBoost = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamLsPowerStepBoost));
            this.InvokeOnParameterRequired(eventArgsPowerBoost);
            ParamLsPowerStepBoost paramPowerStepBoost = eventArgsPowerBoost.Parameter as ParamLsPowerStepBoost;
            // Value 2 takes precedence over the boost and gives 17000 whatever the boost is.
            if (value == 2)
            {
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else if(value!=2 && paramPowerStepBoost.Value == 1)

            {
                // Reached only when value is not 2 and the boost parameter's value is 1.
                this.initialMaximum = 23000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else
            {
                // Any other combination, for example value 0 with boost 0, falls back to 17000.
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
        }

        /// <summary>
        /// Runs on each boost change. The sender is cast back to the boost type, and its Value
        /// drives the choice of maximum; senders of other types are ignored.
        /// </summary>
        private void ParamPowerStepBoostLs_OnValueChanged(object sender, EventArgs e)
        {
            ParamLsPowerStepBoost paramLsPowerStepBoost = sender as ParamLsPowerStepBoost;
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;
            if (paramLsPowerStepBoost != null)
            {
                this.ChangeInitalMaximumAccordingToPowerBoost(paramLsPowerStepBoost.Value);
            }

        }

        /// <summary>
        /// Maps the boost byte to the undivided maximum: 1 gives 23000, while 0 and any other value
        /// give 17000. The gear ratio is looked up again on each call rather than cached.
        /// </summary>
        private void ChangeInitalMaximumAccordingToPowerBoost(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;
            ParameterRequiredEventArgs eventArgsCoverageUnitLs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamLsCoverageUnit));
            this.InvokeOnParameterRequired(eventArgsCoverageUnitLs);
            ParamLsCoverageUnit paramLsCoverageUnit = eventArgsCoverageUnitLs.Parameter as ParamLsCoverageUnit;

            if (value == 0)
            {
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else if(value == 1)
            {
                this.initialMaximum = 23000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else
            {
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
        }

        /// <summary>
        /// Each gear ratio change reuses the current initialMaximum, so a boost chosen earlier
        /// carries over to the new ratio.
        /// </summary>
        private void ParamGearRatio_OnValueChanged(object sender, EventArgs e)
        {
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;

            if (paramGearRatio != null)
            {
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }
        }


        /// <summary>
        /// Recomputes scaling, limits and the clamped value for the given ratio. A ratio of zero
        /// makes the decimal divisions throw DivideByZeroException.
        /// </summary>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {
            // Restored before the minimum is derived because the minimum is rounded up to a
            // multiple of Scaling.
            this.Scaling = this.initialScaling;
            // Example: 23000 with ratio 2 gives 11500, and 17000 with ratio 4 gives 4250, provided
            // Round keeps these values.
            this.PhysicalMaximum = this.Round(this.initialMaximum / gearRatio);
            // The minimum's base is a fifth of 17000/ratio whatever the boost is, counted in
            // scaling steps and rounded up. Example: ratio 2 and scaling 3 give 8500 * 0.2 = 1700,
            // 1700 / 3 = 566.67, ceiling 567.
            int scaledMinimum = (int)Math.Ceiling(this.Round(17000 / gearRatio) * 0.2M / this.Scaling);
            // Back to physical units: 567 * 3 = 1701, the smallest multiple of the scaling at or
            // above 1700.
            this.PhysicalMinimum = this.Round(scaledMinimum * this.Scaling);

            // Rounded values are compared, so a value that differs from a limit only below Round's
            // precision is left alone. Below the minimum is checked first; the maximum is checked
            // only otherwise.
            if (this.Round(this.PhysicalValue) < this.Round(this.PhysicalMinimum))
            {
                this.PhysicalValue = this.PhysicalMinimum;
            }
            else if (this.Round(this.PhysicalValue) > this.Round(this.PhysicalMaximum))
            {
                this.PhysicalValue = this.PhysicalMaximum;
            }
            // Raised on every recalculation, whether or not the value was clamped, so listeners
            // pick up the new limits and scaling.
            this.InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }

        #endregion
    }
}
