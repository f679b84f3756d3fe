/*
 * Provides the buzzer intensity as a slide-bar parameter whose predefined value depends on the
 * tool's device type. PreDefinedValue fetches the ParamDeviceType through the parameter-required
 * event and looks it up in the screw driver device table. AllParametersAvailableNow then raises a
 * value-changed notification, so subscribers can re-read once the device type can be supplied.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.BuzzerIntensity
{
    /// <summary>
    /// Buzzer volume slide bar, like the work area light intensity.
    /// </summary>
    public class ParamBuzzerUsedIntensity : BaseParameterSlideBar
    {
        /// <summary>
        /// The undefined access level can still read the intensity, and only User and Admin may
        /// change it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        public ParamBuzzerUsedIntensity()
            : base(DataIdentifierType.BuzzerIntensity, paramAccessTypes, 10.0M, 10.0M, 0.0M, 0.0M, 10.0M, string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {
        }

        /// <summary>
        /// The device table default of a known device type; otherwise PhysicalDefaultValue.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                // The device type is obtained by raising the parameter-required event rather than
                // through a direct reference. The as-cast below gives null when the handler
                // supplies nothing of type ParamDeviceType.
                ParameterRequiredEventArgs args = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                InvokeOnParameterRequired(args);
                ParamDeviceType deviceType = args.Parameter as ParamDeviceType;
                // A device type still equal to its own default counts as not chosen, so it falls
                // back without a log entry.
                if (deviceType != null && deviceType.Value != deviceType.DefaultValue)
                {
                    ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(deviceType.Value);
                    if (device != null)
                    {
                        return device.DefaultBuzzerUsedIntensity;
                    }
                    // Only a chosen device type that is missing from the table is logged before
                    // the fallback.
                    LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, deviceType.Value, PhysicalDefaultValue));
                }
                return PhysicalDefaultValue;
            }
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            InvokeOnValueChanged(EventArgs.Empty);
        }
    }
}
