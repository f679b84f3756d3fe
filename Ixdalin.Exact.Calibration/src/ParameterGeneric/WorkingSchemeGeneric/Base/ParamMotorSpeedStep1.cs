using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Communication;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Variants;
using Ixdalin.Exact.Tools.Base;
using Ixdalin.Logging.Interfaces;
using Ixdalin.Logging.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    /// <summary>
    ///    Parameter for Engine speed step 1 end and target value.
    /// </summary>
    public abstract class ParamMotorSpeedStep1 : BaseParameterShort
    {
        /// <summary>
        ///     Original scaling that still should be used for correct calculations.
        /// </summary>
        private readonly decimal initialScaling;

        /// <summary>
        ///     Original maximum that still should be used for correct calculations.
        /// </summary>
        private decimal initialMaximum;

        /// <summary>
        ///     Original minimum that still should be used for correct calculations.
        /// </summary>
        private readonly decimal initialMinimum;

        /// <summary>
        ///     Access types of parameter in depending on the service.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
            new Dictionary<ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.None},
                {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}
            };

        /// <summary>
        ///     Initializes a new instance of the <see cref="ParamMotorSpeedStep1" /> class.
        /// </summary>
        /// <param name="dataIdentifier"> The data identifier </param>
        /// <param name="physicalDefaultValue"> Physical default value of the parameter </param>
        /// <param name="scaling"> Scaling within the DME </param>
        /// <param name="physicalOffset"> Offset within the DME </param>
        /// <param name="physicalMinimum"> Physical minimum value of the parameter </param>
        /// <param name="physicalMaximum"> Physical maximum value of the parameter </param>
        protected ParamMotorSpeedStep1(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling,
            decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(
                dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum,
                physicalMaximum, ParameterUnits.ParamMotorSpeed, 0)
        {
            // Keep the constructor's scaling and maximum because the gear ratio recalculation
            // always starts from these values instead of the already divided limits, so repeated
            // gear changes do not compound.
            this.initialScaling = scaling;
            this.initialMaximum = physicalMaximum;
            this.initialMinimum = physicalMinimum;
        }

        #region Public methods

        /// <summary>
        ///     This method is invoked when all registered parameters are available.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            // Let the base class finish its own setup before the gear ratio is read and this
            // parameter's limits are recalculated.
            base.AllParametersAvailableNow();

            // Ask the other registered parameters for the gear ratio; if none answers, this
            // parameter keeps the limits it was constructed with.
            ParameterRequiredEventArgs paramArgs = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(paramArgs);

            // Subscribe only when the gear ratio was found, so later gear changes also move this
            // parameter's range.
            if (paramArgs.Parameter is ParamGearRatio paramGearRatio)
            {
                paramGearRatio.OnValueChanged += this.ParamGearRatio_OnValueChanged;

                // Apply the current gear ratio once now, because the change event fires only on
                // later changes.
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }

            ParameterRequiredEventArgs paramArgs2 =
                new ParameterRequiredEventArgs(typeof(ParamGenericG0PowerStepBoost));
            this.InvokeOnParameterRequired(paramArgs2);

            // Boost changes only raise or lower the base maximum; the gear ratio then rescales it.
            // With no boost parameter found, the maximum stays at its constructed value.
            if (paramArgs2.Parameter is ParamGenericG0PowerStepBoost paramPowerStepBoostS1)
            {
                paramPowerStepBoostS1.OnValueChanged += this.ParamPowerStepBoost1_OnValueChanged;
                this.ChangeInitalMaximumAccordingToPowerStepBoostS1(paramPowerStepBoostS1.Value);
            }

            ParameterRequiredEventArgs paramArgs3 =
                new ParameterRequiredEventArgs(typeof(ParamGenericG0CoverageUnit));
            this.InvokeOnParameterRequired(paramArgs3);

            if (paramArgs3.Parameter is ParamGenericG0CoverageUnit paramGenericG0CoverageUnit)
            {
                paramGenericG0CoverageUnit.OnValueChanged += this.ParamGenericG0CoverageUnit_OnValueChanged;
            }
        }

        #endregion

        #region Private methods

        private void ParamGenericG0CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG0CoverageUnit v = sender as ParamGenericG0CoverageUnit;
        }

        private void ChangeInitialMaximumOfParticularStep1BasedOnCoverageUnit(byte value)
        {
            ParameterRequiredEventArgs paramArgsGearRatio =
                new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(paramArgsGearRatio);
            ParamGearRatio paramGearRatio = paramArgsGearRatio.Parameter as ParamGearRatio;

            paramArgsGearRatio =
               new ParameterRequiredEventArgs(typeof(ParamGenericG0PowerStepBoost));
            this.InvokeOnParameterRequired(paramArgsGearRatio);
            ParamGenericG0PowerStepBoost paramPowerStepBoostS1 = paramArgsGearRatio.Parameter as ParamGenericG0PowerStepBoost;

            if ((value == 2))
            {
                this.initialMaximum = 17000;

                if (paramGearRatio != null)
                {
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else if ((value != 2 && paramPowerStepBoostS1.Value == 1))
            {
                this.initialMaximum = 23000;

                if (paramGearRatio != null)
                {
                    // Change the maximum according to the new gear ratio.
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else
            {
                this.initialMaximum = 17000;

                if (paramGearRatio != null)
                {
                    // Change the maximum according to the new gear ratio.
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
        }

        /// <summary>
        ///     Invokes if the value of power step boost has been changed.
        /// </summary>
        /// <param name="sender"> Sender object </param>
        /// <param name="e"> Arguments for event </param>
        private void ParamPowerStepBoost1_OnValueChanged(object sender, EventArgs e)
        {
            ParamGenericG0PowerStepBoost paramPowerStepBoostS1 = sender as ParamGenericG0PowerStepBoost;
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;

            if (paramPowerStepBoostS1 != null)
            {
                // The boost handler reads the boost value directly from the sender, so no lookup
                // is needed here.
                this.ChangeInitalMaximumAccordingToPowerStepBoostS1(paramPowerStepBoostS1.Value);
            }
        }

        /// <summary>
        ///     Change the initial maximum value according to the power step boost s1 value
        /// </summary>
        /// <param name="value"> Current selected value </param>
        private void ChangeInitalMaximumAccordingToPowerStepBoostS1(byte value)
        {
            ParameterRequiredEventArgs paramArgsGearRatio =
                new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            this.InvokeOnParameterRequired(paramArgsGearRatio);
            ParamGearRatio paramGearRatio = paramArgsGearRatio.Parameter as ParamGearRatio;

            ParameterRequiredEventArgs paramArgsG0CoverageUnit =
               new ParameterRequiredEventArgs(typeof(ParamGenericG0CoverageUnit));
            this.InvokeOnParameterRequired(paramArgsG0CoverageUnit);
            ParamGenericG0CoverageUnit paramG0CoverageUnit = paramArgsG0CoverageUnit.Parameter as ParamGenericG0CoverageUnit;

            // A boost value of 0 or any value other than 1 gives a base maximum of 17000. Only a
            // value of 1 raises it to 23000.
            if (value == 0)
            {
                this.initialMaximum = 17000;

                // Without a gear ratio the new base maximum is stored but not applied; it takes
                // effect on the next gear ratio change.
                if (paramGearRatio != null)
                {
                    // Change the maximum according to the new gear ratio.
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else if (value == 1)
            {
                // With boost on, the base maximum rises to 23000. The minimum is still derived
                // from 17000, so only the upper limit widens.
                this.initialMaximum = 23000;

                if (paramGearRatio != null)
                {
                    // Change the maximum according to the new gear ratio.
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
            else
            {
                // An unexpected boost value is treated like boost off.
                this.initialMaximum = 17000;

                if (paramGearRatio != null)
                {
                    // Change the maximum according to the new gear ratio.
                    this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
                }
            }
        }

        /// <summary>
        ///     Invokes if the value of parameter gear ratio has been changed.
        /// </summary>
        /// <param name="sender"> Sender object </param>
        /// <param name="e"> Arguments for event </param>
        private void ParamGearRatio_OnValueChanged(object sender, EventArgs e)
        {
            // Only gear ratio senders are handled; any other sender is ignored.
            ParamGearRatio paramGearRatio = sender as ParamGearRatio;
            if (paramGearRatio != null)
            {
                this.ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }
        }

        /// <summary>
        ///     Changes the attributes of this parameter due to a gear ratio change.
        /// </summary>
        /// <param name="gearRatio"> New gear ratio </param>
        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {
            // Calculate the new physical scaling based on the inital scaling (as the raw value will not change!)
            this.Scaling = this.initialScaling;

            // Example: a base maximum of 17000 with a gear ratio of 2 gives a maximum of 8500;
            // with boost on, 23000 / 2 gives 11500. A gear ratio of 0 throws DivideByZeroException
            // on decimal division.
            this.PhysicalMaximum = this.Round(this.initialMaximum / gearRatio);

            // The minimum is 20% of the unboosted maximum, rounded up to a whole number of scaling
            // steps, so it lies on the raw grid. Example: gear ratio 2 and scaling 0.5 give 8500 *
            // 0.2 / 0.5 = 3400 steps.
            int factor = (int)Math.Ceiling((this.Round(17000 / gearRatio)) * (0.2M) / this.Scaling);

            // Example continued: 3400 steps * 0.5 gives a minimum of 1700.
            this.PhysicalMinimum = this.Round(factor * this.Scaling);


            // In some cases, the decimal fractions are cut off, which causes the setting of the lower/upper limit.
            if (this.Round(this.PhysicalValue) < this.Round(this.PhysicalMinimum))
            {
                // Compare rounded values so that a value differing from a limit only in cut-off
                // fractions is not moved. A value below the new minimum is clamped up to it.
                this.PhysicalValue = this.PhysicalMinimum;
            }
            else if (this.Round(this.PhysicalValue) > this.Round(this.PhysicalMaximum))
            {
                // A value above the new maximum, for example after switching boost off or raising
                // the gear ratio, is clamped down to it.
                this.PhysicalValue = this.PhysicalMaximum;
            }

            // Inform that the data has been changed.
            this.InvokeOnPhysicalMinMaxScalingChanged(
                new EventArgs());
        }

        #endregion
    }
}
