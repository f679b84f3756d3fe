/*
 * Supplies the maintenance reset parameter on BaseParamResetCalibration. Its predefined value is
 * read from the screwdriver device table entry for the chosen device type, exactly as in
 * ParamMaintenanceCount and from the same DefaultMaintenanceCount field. Two constructors pass
 * different numeric settings to the base. After all parameters are available it raises a
 * value-changed event.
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
    /// Runtime after last Maintenance Count per DevicenCode
    /// </summary>
    public class ParamMaintenanceReset : BaseParamResetCalibration
    {
        
        public ParamMaintenanceReset()
            : base(DataIdentifierType.MaintenanceReset, paramAccessTypes, (decimal)(100000.0), (decimal)(500.0), decimal.Zero, (decimal)(1.0), (decimal)(100000.0), string.Empty, false, 0, false, MessageBoxStrings.Text_ChangedParameters)
        {            
        }

        /// <summary>
        /// Passes 100, 10, 0, 0, 100 and 2, where the parameterless constructor passes 100000, 500,
        /// 0, 1, 100000 and 0. All other arguments are identical, so callers pick the setting set
        /// by which constructor they use.
        /// </summary>
        public ParamMaintenanceReset(ParamMaintenanceCount exact)
            : base(DataIdentifierType.MaintenanceReset, paramAccessTypes, (decimal)(100.0), (decimal)(10.0), decimal.Zero, decimal.Zero, (decimal)(100.0), string.Empty, false, 2, false, MessageBoxStrings.Text_ChangedParameters)
        {            
        }

        public override decimal PreDefinedValue
        {
            get
            {
                //get device
                ParameterRequiredEventArgs args = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                // Handlers fill args.Parameter. The as-cast below turns null or any other type
                // into null, which leads straight to PhysicalDefaultValue.
                InvokeOnParameterRequired(args);
                ParamDeviceType realParamDevice = args.Parameter as ParamDeviceType;
                // A device type equal to its default value counts as none selected. Both the table
                // lookup and the error log are then skipped, and the fallback is returned
                // silently.
                if (null != realParamDevice
                    && null != realParamDevice.Value
                    && realParamDevice.Value != realParamDevice.DefaultValue)
                {
                    // get device
                    ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(realParamDevice.Value);

                    // A device found in the table supplies DefaultMaintenanceCount. A missing
                    // entry logs the device value and the fallback, then falls through to
                    // PhysicalDefaultValue.
                    if (null != device)
                    {
                        //get value from device 
                        return device.DefaultMaintenanceCount;
                    }
                    else
                    {
                        LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, realParamDevice.Value, PhysicalDefaultValue));
                    }
                }

                //default
                return PhysicalDefaultValue;
            }
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // Fired only after the base call returns, so the event follows the base's own handling
            // of the now-complete parameter set.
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
