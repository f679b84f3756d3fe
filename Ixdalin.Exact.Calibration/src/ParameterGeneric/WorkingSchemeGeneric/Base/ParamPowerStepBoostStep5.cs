/*
 * Holds a two-state byte setting, 0x00 or 0x01 with localized labels, that follows the power boost
 * parameter. Once every parameter exists, AllParametersAvailableNow lets the base finish, asks the
 * owner for the ParamPowerBoost instance through InvokeOnParameterRequired and subscribes to its
 * value changes. The handler copies each accepted boost value here. Derived types supply the data
 * identifier and default byte.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    public abstract class ParamPowerStepBoostStep5 : BaseParameterByteValue
	{
        /// <summary>
        /// The base class receives just these two bytes as valid items, each with its display
        /// label.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
		{
			{ 0x00, ParamPowerStepBoostValues.Deactivated },
			{ 0x01, ParamPowerStepBoostValues.Activated }
		};

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
			{ ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
			{ ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
		};

        protected ParamPowerStepBoostStep5(DataIdentifierType dataIdentifier, byte defaultValue) :
            base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
        {
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();

            ParameterRequiredEventArgs args = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(args);

            // Without a ParamPowerBoost from the owner, no subscription is made and this value is
            // never synced.
            if (args.Parameter is ParamPowerBoost parameter)
            {
                parameter.OnValueChanged += ParamPowerBoost_OnValueChanged;
            }
        }

        void ParamPowerBoost_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamPowerBoost parameter)
            {
                // Copies the boost only when it is 0x00 or 0x01 and differs from this value: boost
                // 0x01 over this at 0x00 gives 0x01, and other boost bytes change nothing.
                if ((parameter.Value == 0x00 && this.Value != parameter.Value) ||
                    (parameter.Value == 0x01 && this.Value != parameter.Value))
				{
					this.Value = parameter.Value;
                }
            }
        }
    }
}
