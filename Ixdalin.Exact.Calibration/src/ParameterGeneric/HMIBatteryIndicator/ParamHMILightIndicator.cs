using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.HMIBatteryIndicator
{
    /// <summary>
    /// Light level of the battery indicator, a slide bar like the HMI light. No device table entry
    /// exists for it, so its predefined value is the physical default.
    /// </summary>
    public class ParamHMILightIndicator : BaseParameterSlideBar
    {
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        public ParamHMILightIndicator()
            : base(DataIdentifierType.HMIBatteryIntensity, paramAccessTypes, 10.0M, 10.0M, 0.0M, 0.0M, 10.0M, string.Empty, false, 2U, true, MessageBoxStrings.Text_ChangedParameters)
        {
        }

        public override decimal PreDefinedValue
        {
            get { return PhysicalDefaultValue; }
        }
    }
}
