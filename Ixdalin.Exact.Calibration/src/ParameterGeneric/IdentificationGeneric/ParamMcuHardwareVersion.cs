/*
 * Describes the MCU hardware version as a hardware version string parameter. The identifier, a
 * fixed access table, an empty start string and two fours go to BaseParameterHWVersionString.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    /// <summary>
    /// Hardware version of the MCU, four characters. Read-only at every level.
    /// </summary>
    public class ParamMcuHardwareVersion : BaseParameterHWVersionString
    {
        /// <summary>
        /// Every level, None included, maps to ReadOnly, so no access level can edit this value.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}
        };

        /// <summary>
        /// Starts empty until the tool supplies a value.
        /// </summary>
        public ParamMcuHardwareVersion()
            : base(DataIdentifierType.McuHardwareVersion, paramAccessTypes, string.Empty, 4, 4)
        {
        }
    }
}
