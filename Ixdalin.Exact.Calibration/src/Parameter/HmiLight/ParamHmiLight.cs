/*
 * Defines the HMI light as an integer parameter whose preset comes from the device table entry of
 * the current device type. Reading PreDefinedValue requests ParamDeviceType through the
 * parameter-required event. For a type other than its default it returns the entry's
 * DefaultHmiLight. An unset type, a missing request result or an unknown device gives
 * PhysicalDefaultValue, and the last case is also logged. AllParametersAvailableNow re-raises
 * value-changed so the preset is read again.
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
namespace Ixdalin.Exact.Calibration.Parameter.HmiLight
{
    /// <summary>
    /// Suppresses the analyzer rule about calling overridable members from constructors.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamHmiLight : BaseParameterInt
    {
        #region Own
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        public ParamHmiLight() : base(DataIdentifierType.HmiLight, paramAccessTypes, 100.0M, 1.0M, 0.0M, 1.0M, 100.00M,
                                      string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {

        }

        /// <summary>
        /// Builds the same base state as the parameterless constructor; the passed instance is not
        /// read.
        /// </summary>
        public ParamHmiLight(ParamHmiLight exact) : base(DataIdentifierType.HmiLight, paramAccessTypes, 100.0M, 1.0M, 0.0M, 1.0M, 100.00M,
                                      string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {

        }
        public override decimal PreDefinedValue
        {
            get
            {

                // Raises the parameter-required event for ParamDeviceType; the result is taken
                // from prEvent.Parameter, and anything not of that type becomes null.
                ParameterRequiredEventArgs prEvent = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                InvokeOnParameterRequired(prEvent);
                ParamDeviceType deviceType = prEvent.Parameter as ParamDeviceType;
                if (deviceType != null && deviceType.Value != deviceType.DefaultValue)
                {
                    // Suchen des Devicetyp in der Tabelle
                    ScrewDriverDeviceEntry sdd = ScrewDriverDevices.GetDevice(deviceType.Value);
                    // A null from GetDevice counts as an unknown device: it is logged and falls
                    // back below.
                    if (sdd != null)
                    {
                        return sdd.DefaultHmiLight;
                    }
                    else
                    {
                        LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, deviceType.Value, PhysicalDefaultValue));
                    }
                }
                return PhysicalDefaultValue;
            }
        }

        public override void AllParametersAvailableNow()
        {
            // The base call runs before the value-changed event is raised.
            base.AllParametersAvailableNow();
            // triggern der Aktualisierung des Value nachdem alle Parameter vorhanden sind
            InvokeOnValueChanged(new EventArgs());
        }
        #endregion
    }

}
