/*
 * Defines a two-state step boost parameter that mirrors the global ParamPowerBoost.
 * AllParametersAvailableNow finds that parameter by type and subscribes to it without copying its
 * current value, so the two match only after the first global change. Each copy is also written to
 * the console.
 */
using System;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
	public abstract class ParamPowerStepBoostStep3 : BaseParameterByteValue
	{
		protected ParamPowerStepBoostStep3(DataIdentifierType dataIdentifier, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
		{

        }
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            var eventArgs = new ParameterRequiredEventArgs(typeof(ParamPowerBoost));
            InvokeOnParameterRequired(eventArgs);
            // If no ParamPowerBoost answers the request, nothing is subscribed and this value
            // keeps its default.
            if (eventArgs.Parameter is ParamPowerBoost paramPowerBoost)
            {
                paramPowerBoost.OnValueChanged += ParamPowerBoost_OnValueChanged;
            }
        }
        private void ParamPowerBoost_OnValueChanged(object sender, EventArgs e)
        {
            if (sender is ParamPowerBoost changeParamPowerBoost)
            {
                // The global boost is copied only when it is 0 or 1 and differs from this value.
                // Other global values, or equal ones, cause neither a write nor a console line.
                if (changeParamPowerBoost.Value == 0 && Value != changeParamPowerBoost.Value)
                {
                    Value = changeParamPowerBoost.Value;
                    // The console line shows the newly copied value.
                    Console.WriteLine("Physical Value of Speed COnstant 3: " + Value.ToString());

                }
                else if (changeParamPowerBoost.Value == 1 && Value != changeParamPowerBoost.Value)
                {
                    Value = changeParamPowerBoost.Value;
                    Console.WriteLine("Physical Value of Speed COnstant 3: " + Value.ToString());
                }
            }
        }
        /// <summary>
        /// Only 0 and 1 are valid items, labelled by localized strings. These match the two values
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
