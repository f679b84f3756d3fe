/*
 * Provides the abstract base for work area light mode parameters, generic over the fadeout
 * parameter type it controls. A byte value chosen from three items is exposed as ParamWALUnitType.
 * Whenever the value changes, or all parameters become available, the fadeout parameter is fetched
 * through the parameter-required event and then enabled or disabled. Derived classes pass only
 * their data identifier and default byte. The item table and the access table are static, so every
 * derived type shares them.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight.WALUnit
{
    /// <summary>
    /// Contains basic class for WorkAreaLightSettge
    /// </summary>
    public abstract class ParamWALUnit <TParamWALFadeout> : BaseParameterByteValue
    {
        protected ParamWALUnit(DiagnosticHandler.Services.Identifiers.DataIdentifierType dataIdentifier, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
        {
            // Subscribing here ties the enable logic to every later value change of this instance.
            OnValueChanged += new EventHandler(ParamWALUnit_OnValueChanged);
        }

        public ParamWALUnitType EnumValue
        {
            get
            {
                // A plain cast with no range check. Any byte, even one outside the three items,
                // converts to some ParamWALUnitType value.
                return (ParamWALUnitType)Value;
            }            
        }

        /// <summary>
        /// Bytes 0, 1 and 2 are the only listed items, each with its display text.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
	        {0,ParamWorkAreaLightValues.ActiveDuringOperation},
	        {1,ParamWorkAreaLightValues.NotActiveAtAll},
            {2,ParamWorkAreaLightValues.ActiveDuringOperationPlusBacklash}
        };

        #region Access

        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadWrite},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadWrite}
        };

        #endregion

        /// <summary>
        /// Workarea light type
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            // Base processing runs first; then the fadeout parameter's enabled state is brought in
            // line with the current value.
            base.AllParametersAvailableNow();

            //enable/disable parameter
            EnableParametersByValue();
        }

        private void ParamWALUnit_OnValueChanged(object sender, EventArgs e)
        {
            //enable/disable parameter
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            //get fadeout parameter
            ParameterRequiredEventArgs args = new ParameterRequiredEventArgs(typeof(TParamWALFadeout));
            InvokeOnParameterRequired(args);
            // When no parameter is supplied, the method returns and leaves any fadeout state
            // unchanged.
            if (null == args.Parameter)
                return;

            //enable/disable parameter
            if (EnumValue == ParamWALUnitType.NotActiveAtAll)
            {
                // Only NotActiveAtAll disables the fadeout parameter. Both other modes re-enable
                // it, so switching back from NotActiveAtAll restores it.
                args.Parameter.Enabled = false;
            }
            else
            {
                args.Parameter.Enabled = true;
            }
        }
    }
}
