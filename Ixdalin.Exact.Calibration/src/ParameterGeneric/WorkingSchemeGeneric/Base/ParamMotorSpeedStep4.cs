/*
 * Ties a step-4 motor speed parameter's physical range to the gear ratio and to the
 * ParamGenericG3PowerStepBoost setting. AllParametersAvailableNow obtains the gear ratio, boost
 * and ParamGenericG3CoverageUnit through the parameter-required event, hooks their change events
 * and applies the current gear ratio and boost straight away. The boost selects an undivided
 * maximum of 23000 (value 1) or 17000. Every recalculation divides that maximum by the gear ratio,
 * derives the minimum from 17000 divided by the ratio, clamps the current value and raises the
 * min/max/scaling changed event. Both the boost and the gear ratio handlers go through the mutable
 * initialMaximum field.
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
    /// Abstract; concrete step-4 parameters pass their identifier, default, scaling, offset and
    /// limits to the protected constructor.
    /// </summary>
    public abstract class ParamMotorSpeedStep4 : BaseParameterShort
    {
        /// <summary>
        /// One static map for all instances, passed to the base: no access at the None level,
        /// read/write for User and Admin.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel,ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// Copied back into Scaling before each recalculation, so minimum rounding uses the
        /// constructor's step.
        /// </summary>
        private readonly decimal initialScaling;
        /// <summary>
        /// Undivided maximum speed. It starts at the constructor maximum and is switched to 17000
        /// or 23000 by the boost logic; PhysicalMaximum is this divided by the gear ratio.
        /// </summary>
        private decimal initialMaximum;
        private readonly decimal initialMinimum;

        protected ParamMotorSpeedStep4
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
            // Kept because each recalculation overwrites Scaling and the limits, and the next one
            // must begin from the constructor values rather than from divided ones.
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        #region IInvokeAfterCreation Member

        public override void AllParametersAvailableNow()
        {
            // The base part of setup runs before any sibling lookup.
            base.AllParametersAvailableNow();

            // The event is expected to fill eventArgs.Parameter. The as cast yields null when
            // nothing, or a different type, is returned, and the block is then skipped.
            ParameterRequiredEventArgs eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgs);
            ParamGearRatio paramGearRatio = eventArgs.Parameter as ParamGearRatio;
            if (paramGearRatio != null)
            {
                // Hooked before the first recalculation so that every later ratio change
                // re-derives the limits.
                paramGearRatio.OnValueChanged += this.ParamGearRatio_OnValueChanged;
                // Applies the ratio against the constructor maximum; the boost lookup below may
                // replace that maximum and recalculate.
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }

            //S4
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG3PowerStepBoost));
            // Looked up after the gear ratio so the boost recalculation can divide by it. If the
            // boost method's own ratio lookup returns nothing, only initialMaximum changes and the
            // limits stay.
            this.InvokeOnParameterRequired(eventArgs);
            ParamGenericG3PowerStepBoost paramGenericG3PowerStepBoost = eventArgs.Parameter as ParamGenericG3PowerStepBoost;
            if (paramGenericG3PowerStepBoost != null)
            {
                // The current boost value is applied now and again on every change.
                paramGenericG3PowerStepBoost.OnValueChanged += this.paramPowerStepBoostS4_OnValueChanged;
                // Example: boost 0 and gear ratio 4 give initialMaximum 17000 and PhysicalMaximum
                // 4250.
                this.ChangeInitalMaximumAccordingToPowerBoost(paramGenericG3PowerStepBoost.Value);
            }
            //S4
            eventArgs = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG3CoverageUnit));
            // Only the change event of this parameter is hooked; its value plays no part in the
            // limits set here.
            this.InvokeOnParameterRequired(eventArgs);
            ParamGenericG3CoverageUnit paramGenericG3CoverageUnit = eventArgs.Parameter as ParamGenericG3CoverageUnit;
            if (paramGenericG3CoverageUnit != null)
            {
                paramGenericG3CoverageUnit.OnValueChanged += this.ParamGenericG3CoverageUnit_OnValueChanged;

            }
        }

        private void ParamGenericG3CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG3CoverageUnit paramGenericG3CoverageUnit = sender as ParamGenericG3CoverageUnit;
        }

        /// <summary>
        /// Chooses the undivided maximum from a byte and the step-4 boost's current value, then
        /// recalculates using a newly fetched gear ratio.
        /// </summary>
        private void ChangeInitialMaximumOfParticularStep4BasedOnCoverageUnit(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;
            ParameterRequiredEventArgs eventArgsPowerBoost = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG3PowerStepBoost));
            this.InvokeOnParameterRequired(eventArgsPowerBoost);
            ParamGenericG3PowerStepBoost paramPowerStepBoost = eventArgsPowerBoost.Parameter as ParamGenericG3PowerStepBoost;
            // Value 2 takes precedence over the boost and sets 17000 regardless of it.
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
                // Taken only when value is not 2 and the boost value is 1.
                this.initialMaximum = 23000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else
            {
                // Every other combination, for example value 1 with boost 0, uses 17000.
                this.initialMaximum = 17000;
                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
                
            }
        }

        /// <summary>
        /// Fires on each boost change. Only a sender of the boost type is acted on, and its Value
        /// selects the new maximum.
        /// </summary>
        private void paramPowerStepBoostS4_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG3PowerStepBoost paramPowerStepBoost = sender as ParamGenericG3PowerStepBoost;
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;
            if (paramPowerStepBoost != null)
            {
                this.ChangeInitalMaximumAccordingToPowerBoost(paramPowerStepBoost.Value);
            }
            
        }

        /// <summary>
        /// Boost 1 gives 23000; 0 and every other byte give 17000. The gear ratio is fetched on
        /// every call rather than stored.
        /// </summary>
        private void ChangeInitalMaximumAccordingToPowerBoost(byte value)
        {
            ParameterRequiredEventArgs eventArgsGearRatio = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(eventArgsGearRatio);
            ParamGearRatio paramGearRatio = eventArgsGearRatio.Parameter as ParamGearRatio;
            //S4
            ParameterRequiredEventArgs eventArgsCoverageUnit = new Ixdalin.Exact.Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(ParamGenericG3CoverageUnit));
            this.InvokeOnParameterRequired(eventArgsCoverageUnit);
            ParamGenericG3CoverageUnit paramGenericG3CoverageUnit = eventArgsCoverageUnit.Parameter as ParamGenericG3CoverageUnit;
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
        /// Recalculates with the current initialMaximum, so the boost choice survives a gear ratio
        /// change.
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
        /// Derives scaling, range and clamped value from the ratio. A zero ratio makes the decimal
        /// divisions throw DivideByZeroException.
        /// </summary>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {
            // Must precede the minimum computation, which rounds up to multiples of Scaling.
            this.Scaling = this.initialScaling;
            // Example: 23000 / 2 = 11500 and 17000 / 4 = 4250, if Round leaves these as they are.
            this.PhysicalMaximum = this.Round(this.initialMaximum / gearRatio);
            // The base of the minimum is a fifth of 17000/ratio regardless of the boost, counted
            // in scaling steps and rounded up. Example: ratio 4, scaling 2: 4250 * 0.2 = 850, 850
            // / 2 = 425, ceiling 425.
            int scaledMinimum = (int)Math.Ceiling(this.Round(17000 / gearRatio) * 0.2M / this.Scaling);
            // Converts steps back to physical units: 425 * 2 = 850. With scaling 3 it would be 284
            // * 3 = 852, the first multiple at or above 850.
            this.PhysicalMinimum = this.Round(scaledMinimum * this.Scaling);

            // Rounded values are compared so that differences smaller than Round's precision do
            // not move the value. The minimum is tested first and the maximum only otherwise.
            if (this.Round(this.PhysicalValue) < this.Round(this.PhysicalMinimum))
            {
                this.PhysicalValue = this.PhysicalMinimum;
            }
            else if (this.Round(this.PhysicalValue) > this.Round(this.PhysicalMaximum))
            {
                this.PhysicalValue = this.PhysicalMaximum;
            }
            // Raised after every recalculation, clamped or not, so listeners see the new limits
            // and scaling.
            this.InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }

        #endregion
    }
}
