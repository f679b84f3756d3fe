/*
 * Keeps a motor speed parameter's physical limits in step with the gear ratio, the global power
 * boost and two coverage-unit parameters. Once all parameters exist, AllParametersAvailableNow
 * looks each of these up by type, subscribes to its change event, and applies the gear ratio and
 * the boost at once. Boost and coverage changes rewrite the shared initialMaximum. When a gear
 * ratio parameter is found, each path then passes its current value to
 * ChangeAttribuesAccordingToGearRatio. That method turns the ceiling into PhysicalMaximum and
 * PhysicalMinimum, clamps the value and raises the limits-changed event. Whichever boost or
 * coverage event fired last decides initialMaximum.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    public abstract class ParamMotorSpeed : BaseParameterShort
    {
        /// <summary>
        /// Scaling given at construction. It is restored before each limit recalculation so the
        /// step count always divides by this value.
        /// </summary>
        private readonly decimal initialScaling;
        /// <summary>
        /// Speed ceiling before the gear ratio is applied. It starts as the constructor's
        /// physicalMaximum and is overwritten with 17000 or 23000 by the boost and coverage
        /// handlers, which is why it is not readonly.
        /// </summary>
        private decimal initialMaximum;
        private readonly decimal initialMinimum;
        /// <summary>
        /// The access map is passed to the base constructor, which can only use static members, so
        /// paramAccessTypes is static and is initialised before this constructor runs.
        /// </summary>
        protected ParamMotorSpeed(DataIdentifierType dataIdentifier, decimal physicalDefaultValue,
            decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue,
                   scaling, physicalOffset, physicalMinimum,
                   physicalMaximum, ParameterUnits.ParamMotorSpeed, 0)
        {
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        /// <summary>
        /// Each lookup raises a ParameterRequired request for a type and reads back
        /// eventArgs.Parameter. If nothing supplies a matching instance, the pattern test fails and
        /// that dependency is skipped without a subscription.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            if (eventArgs.Parameter is ParamGearRatio paramGear)
            {
                paramGear.OnValueChanged += ParamGearRatio_OnValueChanged;
                // The limits are applied now with the constructor's maximum, so they hold before
                // any change event fires.
                ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);
            }
            var eventb = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(eventb);
            if (eventb.Parameter is ParamPowerBoost paramPowerBoost)
            {
                paramPowerBoost.OnValueChanged += ParamPowerBoost_OnValueChanged;
                // The boost rule then replaces initialMaximum and, if a gear ratio is found,
                // recomputes the limits a second time.
                ChangeInitalMaximumAccordingToPowerBoost(paramPowerBoost.Value);

            }
            var eventArgsk = new ParameterRequiredEventArgs(typeof(ParamGenericG0CoverageUnit));
            InvokeOnParameterRequired(eventArgsk);
            if (eventArgsk.Parameter is ParamGenericG0CoverageUnit paramRotationCountUnit)
            {
                // The coverage units are only subscribed to here. Their current values are not
                // applied, so they affect the limits only after their first change.
                paramRotationCountUnit.OnValueChanged += ParamGenericG0CoverageUnit_OnValueChanged;

            }
            var eventArgsr = new ParameterRequiredEventArgs(typeof(ParamGenericG1CoverageUnit));
            InvokeOnParameterRequired(eventArgsr);
            if (eventArgsr.Parameter is ParamGenericG1CoverageUnit paramRotationCountUnit1)
            {
                paramRotationCountUnit1.OnValueChanged += ParamGenericG1CoverageUnit_OnValueChanged;

            }

        }

        /// <summary>
        /// The raw unit value is echoed to the console before the ceiling is recomputed.
        /// </summary>
        private void ParamGenericG1CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamGenericG1CoverageUnit p)
            {
                Console.WriteLine(p.Value);
                ChangeInitialMaximumOfParticularStep2BasedOnCoverageUnit(p.Value);
            }
        }
        /// <summary>
        /// Unit 2 always gives 17000. Any other unit gives 23000 only with boost 1; without a boost
        /// parameter it gives 17000.
        /// </summary>
        private void ChangeInitialMaximumOfParticularStep2BasedOnCoverageUnit(byte value)
        {
            // Gear ratio and boost are fetched fresh on each call rather than cached, so either
            // may be null here if no provider answers.
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            var paramGear = eventArgs.Parameter as ParamGearRatio;

            var eventb = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(eventb);
            var paramPowerBoost = eventb.Parameter as ParamPowerBoost;

            // In every branch the limits are recomputed only when a gear ratio is available.
            // Otherwise the new initialMaximum is just stored until the next gear-ratio
            // recalculation.
            if (value == 2)
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else if (!(value == 2)
                && paramPowerBoost != null && (paramPowerBoost.Value == 1))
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
        private void ParamGenericG0CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamGenericG0CoverageUnit p)
            {
                Console.WriteLine(p.Value);
                ChangeInitialMaximumOfParticularStep1BasedOnCoverageUnit(p.Value);
            }
        }
        /// <summary>
        /// Uses the same rule as the G1 coverage method above but is triggered by G0 changes. Unit
        /// 2 gives 17000; any other unit gives 23000 only when the boost parameter exists and
        /// equals 1, and 17000 otherwise.
        /// </summary>
        private void ChangeInitialMaximumOfParticularStep1BasedOnCoverageUnit(byte value)
        {
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            var paramGear = eventArgs.Parameter as ParamGearRatio;

            var eventb = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(eventb);
            var paramPowerBoost = eventb.Parameter as ParamPowerBoost;

            if (value == 2)
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else if (!(value == 2)
                && paramPowerBoost != null && (paramPowerBoost.Value == 1))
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
        /// Boost changes override whatever a coverage unit set last, because the boost rule ignores
        /// the coverage units.
        /// </summary>
        private void ParamPowerBoost_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamPowerBoost p)
            {
                this.ChangeInitalMaximumAccordingToPowerBoost(p.Value);

            }
        }
        /// <summary>
        /// Boost 0 gives a ceiling of 17000, and every other byte value gives 23000. The new
        /// ceiling reaches PhysicalMaximum only if a gear ratio parameter is found.
        /// </summary>
        private void ChangeInitalMaximumAccordingToPowerBoost(byte value)
        {
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(eventArgs);
            var paramGear = eventArgs.Parameter as ParamGearRatio;

            if (value == 0)
            {
                this.initialMaximum = 17000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
            else
            {
                this.initialMaximum = 23000;
                if (paramGear != null)
                {
                    ChangeAttribuesAccordingToGearRatio(paramGear.PhysicalValue);

                }
            }
        }

        /// <summary>
        /// Gear changes reuse the current initialMaximum, so they keep whatever boost or coverage
        /// ceiling is in force.
        /// </summary>
        private void ParamGearRatio_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamGearRatio p)
            {
                ChangeAttribuesAccordingToGearRatio(p.PhysicalValue);
            }

        }
        /// <summary>
        /// The stored ceiling is divided by the gear ratio to give the maximum. The minimum comes
        /// from a fixed 17000 base, so a higher ceiling never raises the minimum. A ratio of zero
        /// makes the decimal division throw DivideByZeroException.
        /// </summary>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {

            this.Scaling = this.initialScaling;
            this.PhysicalMaximum = Round(initialMaximum / gearRatio);
            // new decimal(2, 0, 0, false, 1) is 2 scaled by 10^-1, i.e. 0.2. The minimum is 0.2 of
            // the rounded 17000/ratio, lifted with Math.Ceiling to a whole number of Scaling
            // steps. Example with ratio 3 and Scaling 10: 17000/3 is about 5666.67, times 0.2 is
            // about 1133.33, divided by 10 is about 113.33, and the ceiling gives 114 steps, so
            // the minimum is 1140 before Round.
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
            // Raised last, after the limits and the value are settled, so listeners read the final
            // range.
            this.InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }


        /// <summary>
        /// User and Admin both get read-only access; level None gets no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>{
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}};
    }
}
