/*
 * Defines a two-state step boost parameter that follows the global ParamPowerBoost.
 * AllParametersAvailableNow finds that parameter by type and subscribes to its changes, but it
 * does not copy its current value. The two therefore match only after the first global change.
 */
using System;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
	public abstract class ParamPowerStepBoostStep2 : BaseParameterByteValue
	{
		protected ParamPowerStepBoostStep2(DataIdentifierType dataIdentifier, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
		{

        }
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(eventArgs);
            // If no ParamPowerBoost answers the request, nothing is subscribed and this value
            // stays at its default.
            if (eventArgs.Parameter is ParamPowerBoost paramPowerBoost)
            {
                paramPowerBoost.OnValueChanged += ParamPowerBoost_OnValueChanged;
            }
        }
        /// <summary>
        /// The global boost is copied only when it is 0 or 1 and differs from this value. Any other
        /// global value leaves this one unchanged, and equal values cause no write.
        /// </summary>
        private void ParamPowerBoost_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamPowerBoost changeParamPowerBoost)
            {
                if (changeParamPowerBoost.Value == 0 && Value != changeParamPowerBoost.Value)
                {
                    Value = changeParamPowerBoost.Value;
                }
                else if (changeParamPowerBoost.Value == 1 && Value != changeParamPowerBoost.Value)
                {
                    Value = changeParamPowerBoost.Value;
                }
            }
        }
        /// <summary>
        /// Only 0 and 1 are valid items, labelled by localized strings. These are the two values
        /// the handler copies.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
        {
            { 0, ParamPowerStepBoostValues.Deactivated },
            { 1, ParamPowerStepBoostValues.Activated }
        };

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
