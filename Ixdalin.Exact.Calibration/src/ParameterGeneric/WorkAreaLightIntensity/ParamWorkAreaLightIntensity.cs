/*
 * Supplies the work area light intensity parameter on BaseParameterSlideBar. Its predefined value
 * comes from the screwdriver device table entry for the chosen device type, and otherwise from
 * PhysicalDefaultValue. The getter finds the device type through the parameter-required event and
 * looks it up in ScrewDriverDevices. Two constructors pass different numeric settings and flags to
 * the base. After all parameters are available it raises a value-changed event.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLightIntensity
{
    /// <summary>
    /// Contains basic class for work area light slide bar
    /// </summary>
    public class ParamWorkAreaLightIntensity : BaseParameterSlideBar  //Intensity of the LED, which illuminates the workpiece area.
    {

        /// <summary>
        /// Uses 10 as the largest numeric argument and false for the first boolean, against 100 and
        /// true in the other constructor.
        /// </summary>
        public ParamWorkAreaLightIntensity()
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.WorkAreaLightIntensity, paramAccessTypes, (decimal)10.0, (decimal)10.0, (decimal)0.0, (decimal)0.0, (decimal)10.0, string.Empty, false, 2, true, Localization.MessageBoxStrings.Text_ChangedParameters)
        {
        }

        /// <summary>
        /// Passes 100, 10, 0, 0, 100 and true, where the parameterless constructor passes 10, 10,
        /// 0, 0, 10 and false. The identifier, access table, 2, the second flag and the message
        /// text are the same in both.
        /// </summary>
        public ParamWorkAreaLightIntensity(ParamWorkAreaLightIntensity param)
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.WorkAreaLightIntensity, paramAccessTypes, (decimal)100.0, (decimal)10.0, (decimal)0.0, (decimal)0.0, (decimal)100.0, string.Empty, true, 2, true, Localization.MessageBoxStrings.Text_ChangedParameters)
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
                // Handlers fill args.Parameter. The as-cast below turns null or any other type
                // into null, which leads straight to PhysicalDefaultValue.
                InvokeOnParameterRequired(args);
                ParamDeviceType realParamDevice = args.Parameter as ParamDeviceType;
                // A device type equal to its default value counts as none selected. The lookup and
                // the error log are then skipped, and the fallback is returned without a message.
                if (null != realParamDevice
                    && null != realParamDevice.Value
                    && realParamDevice.Value != realParamDevice.DefaultValue)
                {
                    // get device
                    ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(realParamDevice.Value);

                    // A found entry supplies DefaultWorkAreaLightIntensity. A missing entry logs
                    // the device value and the fallback, then falls through to
                    // PhysicalDefaultValue.
                    if (null != device)
                    {
                        //get value from device 
                        return device.DefaultWorkAreaLightIntensity;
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

        /// <summary>
        /// Intensity of the LED, which illuminates the workpiece area.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // Fired only after the base call returns, so handlers are notified after the base's
            // own handling of the now-complete parameter set.
            InvokeOnValueChanged(EventArgs.Empty);
        }


        #region Access

        /// <summary>
        /// None gets no access, while User and Admin may read and write.
        /// </summary>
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
