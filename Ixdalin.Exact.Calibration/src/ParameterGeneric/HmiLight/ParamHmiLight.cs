/*
 * Computes the suggested brightness for an HMI light slide-bar parameter from the currently
 * selected device type. It asks the surrounding parameter set for the device-type parameter. If a
 * device type other than its default is chosen, it looks up that device's default HMI light value
 * in the screwdriver device table. Once every parameter is available, it raises a value-changed
 * notification so listeners pick up that device-dependent value.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.HmiLight
{
	public class ParamHmiLight : BaseParameterSlideBar
	{
    /// <summary>
    /// Only users at the User or Admin level may edit this parameter; with no access level it is
    /// read-only.
    /// </summary>
    private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
new Dictionary<ParameterAccessLevel, ParameterAccessType>
{
  {
    ParameterAccessLevel.None,
    ParameterAccessType.ReadOnly
  },
  {
    ParameterAccessLevel.User,
    ParameterAccessType.ReadWrite
  },
  {
    ParameterAccessLevel.Admin,
    ParameterAccessType.ReadWrite
  }
};

    /// <summary>
    /// Passes fixed decimal settings, no unit text, and two decimal places to the slide-bar base,
    /// with the standard changed-parameters message text.
    /// </summary>
    public ParamHmiLight()
      : base(Ix.HmiLight, ParamHmiLight.paramAccessTypes, 10.0M, 10.0M, 0.0M, 0.0M, 10.00M, string.Empty, true, 2U, true, MessageBoxStrings.Text_ChangedParameters)
    {
    }

    /// <summary>
    /// Passes the same settings as the default constructor, except that 100.0 replaces 10.0 in the
    /// first and last decimal positions.
    /// </summary>
    public ParamHmiLight(ParamHmiLight exact)
      : base(Ix.HmiLight, ParamHmiLight.paramAccessTypes, 100.0M, 10.0M, 0.0M, 0.0M, 100.00M, string.Empty, true, 2U, true, MessageBoxStrings.Text_ChangedParameters)
    {
    }

    /// <summary>
    /// Falls back to PhysicalDefaultValue whenever the device type can't be used to pick a
    /// device-specific value.
    /// </summary>
    public override decimal PreDefinedValue
    {
      get
      {
        // Asks registered handlers to supply the device-type parameter; if none answers, Parameter
        // stays null and the cast below yields null.
        ParameterRequiredEventArgs requiredEventArgs = new ParameterRequiredEventArgs(typeof (ParamDeviceType));
        this.InvokeOnParameterRequired(requiredEventArgs);
        ParamDeviceType parameter = requiredEventArgs.Parameter as ParamDeviceType;
        // A device type still at its own default counts as "no device chosen", so the table is not
        // consulted then.
        if (parameter != null && parameter.Value != parameter.DefaultValue)
        {
          ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice(parameter.Value);
          if (device != null)
            return device.DefaultHmiLight;
          // The device has no table entry, so the error is logged, naming the device value and the
          // fallback, and the physical default is used.
          this.LogErrorMessage(string.Format(LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue, (object) parameter.Value, (object) this.PhysicalDefaultValue));
        }
        return this.PhysicalDefaultValue;
      }
    }

    /// <summary>
    /// Raises value-changed after the base setup so anything bound to this parameter re-reads
    /// PreDefinedValue now that the device type can be resolved.
    /// </summary>
    public override void AllParametersAvailableNow()
    {
      base.AllParametersAvailableNow();
      this.InvokeOnValueChanged(new EventArgs());
    }
	}
}
