/*
 * Keeps the step 6 motor speed limits tied to the gear ratio and to the G5 power step boost
 * instead of the global boost. After all parameters exist, AllParametersAvailableNow looks up both
 * by type, subscribes to their changes and applies them at once. A boost change rewrites the
 * shared initialMaximum. When a gear ratio is found, ChangeAttribuesAccordingToGearRatio turns
 * that ceiling into PhysicalMaximum and PhysicalMinimum, clamps the value and raises the
 * limits-changed event. Gear changes reuse whatever ceiling the boost set last.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    public abstract class ParamMotorSpeedStep6 : BaseParameterShort
    {

        /// <summary>
        /// Scaling given at construction. It is restored before each recalculation so the step
        /// count divides by this value.
        /// </summary>
        private readonly decimal initialScaling;
        /// <summary>
        /// Ceiling before the gear ratio is applied. It starts as the constructor's physicalMaximum
        /// and is replaced with 17000 or 23000 whenever the boost rule runs.
        /// </summary>
        private decimal initialMaximum;
        private readonly decimal initialMinimum;
        /// <summary>
        /// paramAccessTypes must be static to be passed in the base constructor call. Static
        /// initialisers run before any instance constructor, so the map is already built here.
        /// </summary>
        protected ParamMotorSpeedStep6(DataIdentifierType dataIdentifier,
            decimal physicalDefaultValue, decimal scaling,
            decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue,
                   scaling, physicalOffset, physicalMinimum,
                   physicalMaximum, ParameterUnits.ParamMotorSpeed, 0)
        {
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        /// <summary>
        /// User and Admin both get read-only access; level None gets no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>{
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}};

        /// <summary>
        /// Each lookup raises a ParameterRequired request for a type and reads back
        /// eventArgs.Parameter. A missing or mistyped answer fails the pattern test, and that
        /// dependency is skipped.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            if (eventArgs.Parameter is ParamGearRatio paramGear)
            {
                paramGear.OnValueChanged += ParamGearRatio_OnValueChanged;
                // Limits are applied first with the constructor's maximum. The boost block below
                // then replaces initialMaximum and recomputes them if a gear ratio is found.
                ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);
            }
            var eventbj = new ParameterRequiredEventArgs(typeof(ParamGenericG5PowerStepBoost));
            InvokeOnParameterRequired(eventbj);
            if (eventbj.Parameter is ParamGenericG5PowerStepBoost paramPowerBoost)
            {
                // The current boost value is applied now and again on every change.
                paramPowerBoost.OnValueChanged += ParamPowerStepBoostS6_OnValueChanged;
                ChangeInitalMaximumAccordingToPowerBoost(paramPowerBoost.Value);
               

            }
            var eventArgsk = new ParameterRequiredEventArgs(typeof(ParamGenericG5CoverageUnit));
            InvokeOnParameterRequired(eventArgsk);
            if (eventArgsk.Parameter is ParamGenericG5CoverageUnit paramRotationCountUnit)
            {
                paramRotationCountUnit.OnValueChanged += ParamGenericG5CoverageUnit_OnValueChanged;

            }

        }

        private void ParamGenericG5CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
        }
        private void ChangeInitialMaximumOfParticularStep6BasedOnCoverageUnit(byte value)
        {
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            var paramGear = eventArgs.Parameter as ParamGearRatio;

            var eventb = new ParameterRequiredEventArgs(typeof(ParamGenericG5PowerStepBoost));
            InvokeOnParameterRequired(eventb);
            var paramPowerBoost = eventb.Parameter as ParamGenericG5PowerStepBoost;

            if (value == 2)
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else if (!(value == 2)
                && (paramPowerBoost.Value == 1))
            {
                this.initialMaximum = 23000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else

            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
        }

        /// <summary>
        /// Only a sender of the G5 boost type is acted on. The G5 boost, not the global
        /// ParamPowerBoost, drives this step's ceiling.
        /// </summary>
        private void ParamPowerStepBoostS6_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamGenericG5PowerStepBoost p)
            {
                this.ChangeInitalMaximumAccordingToPowerBoost(p.Value);

            }
        }
        /// <summary>
        /// Boost 0 gives 17000, boost 1 gives 23000, and any other byte falls back to 17000. This
        /// differs from ParamMotorSpeed, where every non-zero boost gives 23000. Without a gear
        /// ratio parameter, only initialMaximum changes.
        /// </summary>
        private void ChangeInitalMaximumAccordingToPowerBoost(byte value)
        {
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            var paramGear = eventArgs.Parameter as ParamGearRatio;

            var eventArgsk = new ParameterRequiredEventArgs(typeof(ParamGenericG5CoverageUnit));
            InvokeOnParameterRequired(eventArgsk);

            if (value == 0)
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else if (value == 1)
            {
                this.initialMaximum = 23000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
        }

        /// <summary>
        /// Gear changes keep the current initialMaximum, so the ceiling set by the boost survives a
        /// new ratio.
        /// </summary>
        private void ParamGearRatio_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamGearRatio p)
            {
                ChangeAttribuesAccordingToGearRatio(p.PhysicalValue);
            }

        }
        /// <summary>
        /// Example with ratio 2, Scaling 10 and boost 1: the maximum is 23000/2 = 11500. For the
        /// minimum, 17000/2 = 8500, times 0.2 is 1700, divided by 10 is 170 steps, giving 1700. A
        /// zero ratio makes the decimal division throw DivideByZeroException.
        /// </summary>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {

            this.Scaling = this.initialScaling;
            this.PhysicalMaximum = Round(initialMaximum / gearRatio);
            // The 0.2 factor is applied to the fixed 17000 base, not to initialMaximum, so the
            // boost widens only the top of the range. Math.Ceiling keeps the minimum on a whole
            // Scaling step at or above that fraction.
            int minimumSteps = (int)Math.Ceiling(Round(17000 / gearRatio) * new decimal(2, 0, 0, false, 1) / Scaling);
            this.PhysicalMinimum =
                Round(minimumSteps * Scaling);
            // The value is clamped into the new range. Rounded figures are compared so that tiny
            // decimal remainders do not force a write.
            if (Round(PhysicalValue) < Round(PhysicalMinimum))
            {
                this.PhysicalValue = this.PhysicalMinimum;
            }
            else if (Round(PhysicalValue) > Round(PhysicalMaximum))
            {
                this.PhysicalValue = this.PhysicalMaximum;
            }
            // Raised after the limits and the value are final, so listeners see a consistent
            // range.
            this.InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }

    }
}
