/*
 * Declares the battery temperature parameter on top of BaseParameterBatteryTemperature, passing
 * its identifier, an empty label table, an access table that is read-only at every level, and a
 * default of 0x00. After base construction it opts out of restore-all.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.BatteryTemperature
{
    public class ParamBatteryTemperature : BaseParameterBatteryTemperature
    {
        /// <summary>
        /// No byte labels are listed here.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            
        };

        /// <summary>
        /// None, User and Admin all map to ReadOnly.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly  },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly }
        };

        public ParamBatteryTemperature() : base(DataIdentifierType.BatteryTemperature, paramAccessTypes, validItems, 0x00)
        {
            // This runs after the base constructor, so it is the value the object ends up with.
            RestoreDuringRestoreAll = false;
        }
    }
}
