/*
 * Binds a step-5 motor speed parameter's physical range to the gear ratio and the
 * ParamGenericG4PowerStepBoost setting. AllParametersAvailableNow finds the gear ratio, boost and
 * ParamGenericG4CoverageUnit through the parameter-required event, subscribes to their changes and
 * applies the present gear ratio and boost immediately. A boost of 1 sets the undivided maximum to
 * 23000, and other values set 17000. Each recalculation divides that maximum by the gear ratio,
 * takes the minimum from 17000 divided by the ratio, clamps the current value and raises the
 * min/max/scaling changed event. The mutable initialMaximum field carries the boost choice into
 * later gear ratio changes.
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
    /// Abstract; step-5 subclasses provide the identifier, default, scaling, offset and limits
    /// through the protected constructor.
    /// </summary>
    public abstract class ParamMotorSpeedStep5 : BaseParameterShort
    {
        /// <summary>
        /// A single static map shared by all instances and given to the base: None maps to no
        /// access, User and Admin to read/write.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel,ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// Put back into Scaling at the start of every recalculation, so the minimum uses the
        /// constructor's step size.
        /// </summary>
        private readonly decimal initialScaling;
        /// <summary>
        /// Undivided upper speed. It begins as the constructor maximum and is replaced by 17000 or
        /// 23000 from the boost logic; dividing it by the gear ratio gives PhysicalMaximum.
        /// </summary>
        private decimal initialMaximum;
        private readonly decimal initialMinimum;

        protected ParamMotorSpeedStep5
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
            // Stored because recalculation overwrites Scaling and the limits; each later
            // recalculation starts again from these constructor values.
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        #region IInvokeAfterCreation Member

        public override void AllParametersAvailableNow()
        {
            // Base setup is completed before the sibling parameters are requested.
            base.AllParametersAvailableNow();

            // The raised event is expected to place the matching parameter in eventArgs.Parameter.
            // The as cast returns null if none, or another type, is supplied, and that block is
            // skipped.
            ParameterRequiredEventArgs eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgs);
            ParamGearRatio paramGearRatio = eventArgs.Parameter as ParamGearRatio;
            if (paramGearRatio != null)
            {
                // Hooked first so that each later gear ratio change re-derives the range.
                paramGearRatio.OnValueChanged += this.ParamGearRatio_OnValueChanged;
                // Uses the constructor maximum for now; the boost lookup below may switch it and
                // recalculate.
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }

            //S5
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG4PowerStepBoost));
            // Requested after the gear ratio so the boost recalculation has a ratio to divide by.
            // If the boost method's own ratio lookup finds none, initialMaximum changes but the
            // range does not.
            this.InvokeOnParameterRequired(eventArgs);
            ParamGenericG4PowerStepBoost paramPowerStepBoost = eventArgs.Parameter as ParamGenericG4PowerStepBoost;
            if (paramPowerStepBoost != null)
            {
                // The current boost value is applied now and again on every change.
                paramPowerStepBoost.OnValueChanged += this.ParamPowerStepBoostS5_OnValueChanged;
                // Example: boost 1 with gear ratio 2.5 sets initialMaximum to 23000 and
                // PhysicalMaximum to 9200.
                this.ChangeInitalMaximumAccordingToPowerBoost(paramPowerStepBoost.Value);
            }

            //S5
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG4CoverageUnit));
            // Only this parameter's change event is subscribed to; its value does not affect the
            // range set here.
            this.InvokeOnParameterRequired(eventArgs);
            ParamGenericG4CoverageUnit paramGenericG4CoverageUnit = eventArgs.Parameter as ParamGenericG4CoverageUnit;
            if (paramGenericG4CoverageUnit != null)
            {
                paramGenericG4CoverageUnit.OnValueChanged += this.ParamGenericG4CoverageUnit_OnValueChanged;
            }
        }

        private void ParamGenericG4CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG4CoverageUnit paramPowerStepBoost = sender as ParamGenericG4CoverageUnit;
        }

        /// <summary>
        /// Picks the undivided maximum from a byte alone and recalculates with a freshly fetched
        /// gear ratio. The step-5 boost is looked up, but the branch choice depends only on value.
        /// </summary>
        private void ChangeInitialMaximumOfParticularStep5BasedOnCoverageUnit(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;
            ParameterRequiredEventArgs eventArgsPowerBoost = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG4PowerStepBoost));
            this.InvokeOnParameterRequired(eventArgsPowerBoost);
            ParamGenericG4PowerStepBoost paramPowerStepBoost = eventArgsPowerBoost.Parameter as ParamGenericG4PowerStepBoost;
            // Value 2 gives 17000.
            if (value == 2)
            {
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else if(value!=2)
            {
                // Any value other than 2, for example 0, gives 23000.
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
        /// Called on each boost change. Only a sender of the step-5 boost type is handled, and its
        /// Value selects the maximum.
        /// </summary>
        private void ParamPowerStepBoostS5_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG4PowerStepBoost paramPowerStepBoost = sender as ParamGenericG4PowerStepBoost;
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;
            if (paramPowerStepBoost != null)
            {
                this.ChangeInitalMaximumAccordingToPowerBoost(paramPowerStepBoost.Value);
            }
            
        }

        /// <summary>
        /// Boost 1 maps to 23000; 0 and any other byte map to 17000. The gear ratio is requested
        /// anew on every call.
        /// </summary>
        private void ChangeInitalMaximumAccordingToPowerBoost(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;

            //S5
            ParameterRequiredEventArgs eventArgsCoverageUnit = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG4CoverageUnit));
            this.InvokeOnParameterRequired(eventArgsCoverageUnit);
            ParamGenericG4CoverageUnit paramGenericG4CoverageUnit = eventArgsCoverageUnit.Parameter as ParamGenericG4CoverageUnit;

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
        /// Recalculates with the current initialMaximum, keeping the earlier boost choice in effect
        /// under the new ratio.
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
        /// Sets scaling, range and clamped value for the ratio. A ratio of zero makes the decimal
        /// divisions throw DivideByZeroException.
        /// </summary>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {
            // Must come before the minimum, which is rounded up to whole multiples of Scaling.
            this.Scaling = this.initialScaling;
            // Example: 23000 / 2.5 = 9200 and 17000 / 2.5 = 6800, assuming Round keeps these
            // values.
            this.PhysicalMaximum = this.Round(this.initialMaximum / gearRatio);
            // The minimum's base is a fifth of 17000/ratio regardless of the boost, in scaling
            // steps, rounded up. Example: ratio 2.5, scaling 3: 6800 * 0.2 = 1360, 1360 / 3 =
            // 453.33, ceiling 454.
            int scaledMinimum = (int)Math.Ceiling(this.Round(17000 / gearRatio) * 0.2M / this.Scaling);
            // Back to physical units: 454 * 3 = 1362, the first multiple of the scaling at or
            // above 1360.
            this.PhysicalMinimum = this.Round(scaledMinimum * this.Scaling);

            // Rounded values are compared so that gaps below Round's precision leave the value
            // untouched. The minimum is checked first and the maximum only if the minimum test
            // fails.
            if (this.Round(this.PhysicalValue) < this.Round(this.PhysicalMinimum))
            {
                this.PhysicalValue = this.PhysicalMinimum;
            }
            else if (this.Round(this.PhysicalValue) > this.Round(this.PhysicalMaximum))
            {
                this.PhysicalValue = this.PhysicalMaximum;
            }
            // Raised after each recalculation, whether or not clamping happened, so listeners read
            // the new limits and scaling.
            this.InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }

        #endregion
    }
}
