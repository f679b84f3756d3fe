/*
 * Holds the gear ratio as a parameter whose predefined value comes from the device table entry for
 * the chosen device type. The device type is fetched on demand through the parameter-required
 * event, so the lookup only succeeds once some handler answers that event. After all parameters
 * exist, a value-changed notification tells subscribers to re-read the value.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    /// <summary>
    /// Gear ratio of the 12V tools. The motor speed limits of all steps follow its value.
    /// </summary>
    public class ParamGearRatio : BaseParameterInt
    {
        /// <summary>
        /// The undefined access level may only read the ratio, and User and Admin may write it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        public ParamGearRatio() : base(DataIdentifierType.GearRatio, paramAccessTypes, 1.0M, 0.01M, 0.0M, 0.01M, 999.99M,
                                       string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {
        }

        /// <summary>
        /// The device table entry of the chosen device type; without one, PhysicalDefaultValue.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                ParameterRequiredEventArgs prEvent = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                InvokeOnParameterRequired(prEvent);
                // A null here means no handler supplied a ParamDeviceType. The value then comes
                // from PhysicalDefaultValue, and nothing is logged.
                ParamDeviceType deviceType = prEvent.Parameter as ParamDeviceType;
                // A device type still equal to its DefaultValue skips the table entirely, while
                // any other value is looked up.
                if (deviceType != null && deviceType.Value != deviceType.DefaultValue)
                {
                    ScrewDriverDeviceEntry sdd = ScrewDriverDevices.GetDevice(deviceType.Value);
                    if (sdd != null)
                    {
                        // The entry's DefaultGearRation is returned as is, with no check against
                        // the numeric arguments passed to the constructor.
                        return sdd.DefaultGearRation;
                    }
                    LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, deviceType.Value, PhysicalDefaultValue));
                }
                return PhysicalDefaultValue;
            }
        }

        /// <summary>
        /// Listeners re-read the value once all parameters exist.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            // The base step runs first, so the notification goes out only after the base call has
            // finished.
            base.AllParametersAvailableNow();
            InvokeOnValueChanged(new EventArgs());
        }
    }
}
