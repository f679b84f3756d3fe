/*
 * Defines the total number of bolting cycles as an integer parameter without a unit text, whose
 * preset is its default value. RestoreDuringRestoreAll is cleared.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.ServiceGeneric
{
    public class ParamTotalNumberOfBoltingCycles : BaseParameterInt
    {
        #region Own

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        /// <summary>
        /// Same argument list as the error counter; 2147483647M is Int32.MaxValue.
        /// </summary>
        public ParamTotalNumberOfBoltingCycles()
            : base(DataIdentifierType.TotalNumberOfBoltingCycles, paramAccessTypes, 0M, 1.0M, 0.0M, 0.0M, 2147483647M, string.Empty, false, 0)
        {
            RestoreDuringRestoreAll = false;
        }

        /// <summary>
        /// Returns DefaultValue directly instead of asking for the device type.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                return DefaultValue;
            }
        }
        #endregion
    }
}
