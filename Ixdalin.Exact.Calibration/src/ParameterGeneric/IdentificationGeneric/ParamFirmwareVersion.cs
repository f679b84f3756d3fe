/*
 * Describes the MCU software version as a version string parameter. The identifier, a fixed access
 * table, an empty start string and two fours all go to BaseParameterVersionString.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    /// <summary>
    /// Firmware (MCU software) version, four numbers. Read-only at every level.
    /// </summary>
    public class ParamFirmwareVersion : BaseParameterVersionString
    {
        /// <summary>
        /// Being static readonly, this table is built once for the class and handed to the base by
        /// every instance.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}
        };

        /// <summary>
        /// Starts with an empty string until the tool supplies a value.
        /// </summary>
        public ParamFirmwareVersion()
            : base(DataIdentifierType.McuSoftwareVersion, paramAccessTypes, string.Empty, 4, 4)
        {
        }
    }
}
