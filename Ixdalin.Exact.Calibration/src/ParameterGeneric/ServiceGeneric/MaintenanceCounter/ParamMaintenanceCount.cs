/*
 * Supplies the maintenance count parameter. Its predefined value comes from the screwdriver device
 * table entry for the currently selected device type. The getter asks the owner for the
 * ParamDeviceType parameter through the parameter-required event and looks the device up in
 * ScrewDriverDevices. It falls back to PhysicalDefaultValue when no device type is set or the type
 * has no entry. Once all parameters are available, a value-changed event is raised so subscribers
 * are notified of the complete state.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter
{
    /// <summary>
    /// Maintenance Count per DevicenCode
    /// </summary>
    public class ParamMaintenanceCount : BaseParameterCalibration
    {
        public ParamMaintenanceCount()
            : base(DataIdentifierType.MaintenanceCounterValue, paramAccessTypes, (decimal)(100000.0), (decimal)(1.0), decimal.Zero, (decimal)(1.0), (decimal)(100000.0), string.Empty, false, 0, true, MessageBoxStrings.Text_ChangedParameters)
        {
        }

        /// <summary>
        /// Predefined value
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                //get device
                ParameterRequiredEventArgs args = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                // Whatever the handlers place in args.Parameter is read back. A null, or an object
                // that is not a ParamDeviceType, becomes null through the as-cast and leads to the
                // default return.
                InvokeOnParameterRequired(args);
                ParamDeviceType realParamDevice = args.Parameter as ParamDeviceType;
                // A device type still equal to its own default counts as not chosen. In that case
                // the table lookup is skipped and no error is logged.
                if (null != realParamDevice
                    && null != realParamDevice.Value
                    && realParamDevice.Value != realParamDevice.DefaultValue)
                {
                    // get device
                    ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(realParamDevice.Value);

                    if (null != device)
                    {
                        //get value from device 
                        return device.DefaultMaintenanceCount;
                    }
                    else
                    {
                        // Only reached when a device type was chosen but has no table entry. The
                        // message carries the device value and the fallback, then execution drops
                        // through to the default return.
                        LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, realParamDevice.Value, PhysicalDefaultValue));
                    }
                }

                //default
                return PhysicalDefaultValue;
            }
        }

        /// <summary>
        /// Maintenance Count per DevicenCode
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // Raised only after the base processing has returned, so handlers run once the base
            // has finished its own work.
            InvokeOnValueChanged(EventArgs.Empty);
        }


        #region Access

        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadWrite},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadWrite}
        };

        #endregion

    }
}
