/*
 * Represents the order code as a string parameter tied to DataIdentifierType.OrderCode, readable
 * and writable at the None, User and Admin levels, with all other behavior inherited from
 * BaseParameterString.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.Identification.ParamOrderCode
{
    public class ParamOrderCode : BaseParameterString
    {
        #region Own

        /// <summary>
        /// Write-only at every level, Public included.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        /// <summary>
        /// The default is string.Empty, unlike the "_DEFAULT_" marker that ParamDeviceType uses, so
        /// an unset order code carries no marker text to compare against.
        /// </summary>
        public ParamOrderCode() : base(DataIdentifierType.OrderCode, paramAccessTypes, string.Empty, 12, 0)
        {
        }
        #endregion

    }
}
