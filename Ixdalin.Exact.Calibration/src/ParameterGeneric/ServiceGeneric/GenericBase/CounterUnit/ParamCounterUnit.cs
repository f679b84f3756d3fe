/*
 * Provides an abstract ON/OFF byte parameter that turns another parameter, located by its type
 * TParamToolLockMode, on or off. Subclasses supply only the identifier and the default. The
 * dependent parameter is looked up and its Enabled flag is recomputed in two cases: on each value
 * change, and when AllParametersAvailableNow is called.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Tools.Journal;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.GenericBase.CounterUnit
{
    public abstract class ParamCounterUnit<TParamToolLockMode> : BaseParameterByteValue
    {
        /// <summary>
        /// Byte 0x00 is labelled ON and 0x01 OFF.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamCounterUnitValues.ON     },
            { 0x01, ParamCounterUnitValues.OFF    }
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

        protected ParamCounterUnit(DataIdentifierType dataIdentifier, byte defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
        {
            // This subscription keeps the dependent parameter in step with every later value
            // change.
            OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
        }

        public ParamCounterUnitType EnumValue
        { get { return (ParamCounterUnitType)Value; } }

        public override void AllParametersAvailableNow()
        {
            // The base runs first, and then the dependent parameter is synced, so the value held
            // at this point is applied even if no change event fires.
            base.AllParametersAvailableNow();
            EnableParametersByValue();
        }

        private void ParamImsCoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            // The request carries only the wanted type; the Parameter field is filled in only if a
            // handler reached through InvokeOnParameterRequired resolves it.
            Calibration.Parameter.Base.ParameterRequiredEventArgs TparamLock = new Calibration.Parameter.Base.ParameterRequiredEventArgs(typeof(TParamToolLockMode));
            InvokeOnParameterRequired(TparamLock);

            // If no handler supplied the parameter, nothing is changed.
            if (TparamLock.Parameter == null)
            {
                return;
            }

            // The comparison is against literal zero, the byte that validItems labels ON, so in
            // that case the dependent parameter becomes enabled.
            if (EnumValue == 0)
            {
                TparamLock.Parameter.Enabled = true;
            }
            else if (EnumValue == ParamCounterUnitType.OFF)
            {
                TparamLock.Parameter.Enabled = false;
            }
            else
            {
                // Any value that is neither zero nor OFF only writes to the console and leaves
                // Enabled as it was.
                Console.WriteLine("inside service with counter parameters");
            }

        }
    }
}
