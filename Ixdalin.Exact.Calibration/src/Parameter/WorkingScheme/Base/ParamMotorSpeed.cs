/*
 * A scaled motor-speed parameter whose step size and range follow the gear ratio. The constructor
 * keeps the scaling and limits it was given as fixed references; AllParametersAvailableNow then
 * asks the group for the ParamGearRatio, subscribes to its changes and applies its current value.
 * Every recompute divides the references by the ratio, derives a new minimum, pulls the current
 * value into range and raises the min/max/scaling change event so dependants can refresh.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base
{
    public abstract class ParamMotorSpeed : BaseParameterByte
    {
        /// <summary>
        /// Reference values from construction; every recompute starts from these, so repeated ratio
        /// changes do not compound.
        /// </summary>
        private readonly decimal initialScaling;
        private readonly decimal initialMaximum;
        private readonly decimal initialMinimum;

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};

        #region constructor
        protected ParamMotorSpeed(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, ParameterUnits.ParamMotorSpeed, 0)
        {
            initialScaling = scaling;
            initialMaximum = physicalMaximum;
            initialMinimum = physicalMinimum;
        }
        #endregion

        #region methods
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();

            var e = new ParameterRequiredEventArgs(typeof(ParamGearRatio));
            InvokeOnParameterRequired(e);

            var gearRatio = e.Parameter as ParamGearRatio;
            // Without a gear-ratio parameter the constructor values stay in force.
            if (gearRatio != null)
            {
                gearRatio.OnValueChanged += ParamGearRatio_OnValueChanged;
                ChangeAttribuesAccordingToGearRatio(gearRatio.PhysicalValue);
            }
        }


        private void ParamGearRatio_OnValueChanged(object sender, EventArgs e)
        {
            var paramGearRatio = sender as ParamGearRatio;
            if (paramGearRatio != null)
            {
                ChangeAttribuesAccordingToGearRatio(paramGearRatio.PhysicalValue);
            }
        }

        private void ChangeAttribuesAccordingToGearRatio(decimal gearRatio)
        {
            // A decimal gear ratio of zero makes these divisions throw DivideByZeroException.
            Scaling = initialScaling / gearRatio;

            PhysicalMaximum = Round(initialMaximum / gearRatio);

            // Smallest raw step count reaching 10% of the new maximum. With ratio 1: 26035 * 0.1 /
            // 205 = 12.7, ceiling 13, so the minimum becomes 13 * 205 = 2665.
            var maxInternal = (int)Math.Ceiling(PhysicalMaximum * 0.1m / Scaling);

            PhysicalMinimum = Round(maxInternal * (Scaling));

            // Rounded values are compared; a value outside the new range moves to the nearer limit
            // and is logged.
            if (Round(PhysicalValue) < Round(PhysicalMinimum))
            {
                PhysicalValue = PhysicalMinimum;
                LogInfoMessage( String.Format( LogMessages.Info_ParameterValueChangedBecauseOutOfRange, ParameterName, Parent.ParameterGroupName ) );
            }
            else if (Round(PhysicalValue) > Round(PhysicalMaximum))
            {
                PhysicalValue = PhysicalMaximum;
                LogInfoMessage( String.Format( LogMessages.Info_ParameterValueChangedBecauseOutOfRange, ParameterName, Parent.ParameterGroupName ) );
            }

            InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
        }
        #endregion
    }
}
