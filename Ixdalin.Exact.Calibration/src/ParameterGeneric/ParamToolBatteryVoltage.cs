/*
 * Defines the tool battery voltage as an integer parameter under data identifier 148. It is
 * read-write at every access level, RestoreDuringRestoreAll is switched off, and its predefined
 * value follows the base default.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamToolBatteryVoltage : BaseParameterInt
    {
        /// <summary>
        /// All three access levels map to ReadWrite, and this static table is shared by every
        /// instance.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
        new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        public ParamToolBatteryVoltage()
            : base((DataIdentifierType)148, paramAccessTypes, decimal.Zero, 1.0M, 0.0M, 0M, 2147483647, string.Empty, false, 0)
        {
            // This runs after the base constructor, so it overrides whatever the base assigned.
            RestoreDuringRestoreAll = false;
        }

        public override decimal PreDefinedValue
        {
            get
            {
                // Returns DefaultValue converted to decimal, so the predefined value always
                // matches the default.
                return (decimal)DefaultValue;
            }
        }
    }
}
