/*
 * Defines the buzzer intensity as an integer parameter whose preset depends on the device type.
 * Reading PreDefinedValue asks for the ParamDeviceType parameter through the parameter-required
 * event. If that type differs from its default, the getter looks it up in ScrewDriverDevices and
 * returns the entry's DefaultBuzzerUsedIntensity. Otherwise it falls back to PhysicalDefaultValue.
 * AllParametersAvailableNow raises value-changed again, so listeners re-read the value at that
 * point.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Ixdalin.Exact.Calibration.Parameter.BuzzerIntensity
{
    /// <summary>
    /// Suppresses the analyzer rule about calling overridable members from constructors for this
    /// class.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamBuzzerUsedIntensity : BaseParameterInt
    {
        #region Own
        /// <summary>
        /// Read-only without an access level, editable at User and Admin level.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        public ParamBuzzerUsedIntensity() : base(DataIdentifierType.BuzzerIntensity, paramAccessTypes, 100.0M, 10.0M, 0.0M, 0.00M, 100.00M,
                                                 string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {

        }

        /// <summary>
        /// Passes exactly the same base arguments as the parameterless constructor; nothing is read
        /// from the instance passed in.
        /// </summary>
        public ParamBuzzerUsedIntensity(ParamBuzzerUsedIntensity exact) : base(DataIdentifierType.BuzzerIntensity, paramAccessTypes, 100.0M, 10.0M, 0.0M, 0.00M, 100.00M,
                                                 string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {

        }
        public override decimal PreDefinedValue
        {
            get
            {
                // The device type is requested by raising the parameter-required event and reading
                // prEvent.Parameter back afterwards; the as-cast turns a missing or differently
                // typed result into null.
                ParameterRequiredEventArgs prEvent = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                InvokeOnParameterRequired(prEvent);
                ParamDeviceType deviceType = prEvent.Parameter as ParamDeviceType;
                // Suchen des Devicetyp in der Tabelle
                if (deviceType != null && deviceType.Value != deviceType.DefaultValue)
                {
                    // Only reached for a device type other than its default; an unset type skips
                    // the lookup and returns PhysicalDefaultValue.
                    ScrewDriverDeviceEntry sdd = ScrewDriverDevices.GetDevice(deviceType.Value);
                    if (sdd != null)
                    {
                        return sdd.DefaultBuzzerUsedIntensity;
                    }
                    else
                    {
                        // An unknown device is logged with its type and the fallback value, then
                        // handled like an unset type.
                        LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, deviceType.Value, PhysicalDefaultValue));
                    }
                }
                return PhysicalDefaultValue;
            }
        }

        public override void AllParametersAvailableNow()
        {
            // The base handling runs first, then the event is raised.
            base.AllParametersAvailableNow();
            // triggern der Aktualisierung des Value nachdem alle Parameter vorhanden sind
            InvokeOnValueChanged(new EventArgs());
        }
        #endregion
    }

}
