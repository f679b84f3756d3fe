/*
 * Provides an abstract byte parameter for how maintenance is signalled, with the choices red LED
 * blinking, work area light blinking, or off. It switches four other parameters, found by their
 * generic types (count, warning, tool lock and reset), on or off together. A value change or a
 * call to AllParametersAvailableNow requests all four, and only when every one is resolved are
 * their Enabled flags set: all false for OFF, all true otherwise. Subclasses supply the identifier
 * and the default.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Tools.Journal;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter.HMIUnit
{
    public abstract class ParamHMIUnit<TParamMaintenanceCount, TParamMaintenanceWarning, TParamToolLockMode, TParamMaintenanceReset> : BaseParameterByteValue
    {
        /// <summary>
        /// Bytes 0x00 and 0x01 are the two blinking choices, and 0x02 is labelled OFF.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamMaintenanceHMIValues.RED_LED_Blinking                  },
            { 0x01, ParamMaintenanceHMIValues.WorkAreaLight_Blinking       },
            { 0x02, ParamMaintenanceHMIValues.OFF                          },
        };

        /// <summary>
        /// None can only read the value, while User and Admin may change it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly  },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        protected ParamHMIUnit(DataIdentifierType dataIdentifier, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
        {
            // This keeps the four dependent parameters in step with every later value change.
            OnValueChanged += ParamHMIUnit_OnValueChanged;
        }

        public ParamHMIUnitType EnumValue
        { get { return (ParamHMIUnitType)Value; } }

        public override void AllParametersAvailableNow()
        {
            // The base runs first, and then the four dependents are synced, so the value held at
            // this point is applied even if no change event fires.
            base.AllParametersAvailableNow();
            EnableParametersByValue();
        }

        private void ParamHMIUnit_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            // There is one request per generic type argument; each Parameter stays null unless a
            // handler behind InvokeOnParameterRequired resolves that type.
            Calibration.Parameter.Base.ParameterRequiredEventArgs maintenance_count = new Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(TParamMaintenanceCount));
            Calibration.Parameter.Base.ParameterRequiredEventArgs maintenance_warning = new Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(TParamMaintenanceWarning));
            Calibration.Parameter.Base.ParameterRequiredEventArgs TparamLock = new Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(TParamToolLockMode));
            Calibration.Parameter.Base.ParameterRequiredEventArgs TparamReset = new Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(TParamMaintenanceReset));
            // All four requests go out before any check, so resolving one does not depend on the
            // others.
            InvokeOnParameterRequired(maintenance_count);
            InvokeOnParameterRequired(maintenance_warning);
            InvokeOnParameterRequired(TparamLock);
            InvokeOnParameterRequired(TparamReset);

            // If any single one is missing, the call returns without touching the others, so they
            // are never left partly switched by this method.
            if (maintenance_count.Parameter == null || maintenance_warning.Parameter == null || TparamLock.Parameter == null || TparamReset.Parameter == null)
            {
                return;
            }

            // Only OFF disables; both blinking choices take the enabling branch below.
            if (EnumValue == ParamHMIUnitType.OFF)
            {
                maintenance_count.Parameter.Enabled = false;
                maintenance_warning.Parameter.Enabled = false;
                TparamLock.Parameter.Enabled = false;
                TparamReset.Parameter.Enabled = false;
            }
            else
            {
                maintenance_count.Parameter.Enabled = true;
                maintenance_warning.Parameter.Enabled = true;
                TparamLock.Parameter.Enabled = true;
                TparamReset.Parameter.Enabled = true;
            }
        }
    }
}
