/*
 * Defines the ergo-stop mode as a byte parameter restricted to two codes, each mapped to a
 * localized display text, and read-only at every access level.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.Parameter.ErgoStop
{
    public class ParamErgoStopMode : BaseParameterByteValue
    {
        #region Own
        /// <summary>
        /// Only 0x00 and 0x01 are listed; the base class receives this map as the set of valid
        /// items.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
        {
            {0x00, ParamErgoStopValues.DefaultStop},
            {0x01, ParamErgoStopValues.ErgoStop}
        };
        /// <summary>
        /// Every level maps to ReadOnly, so no access level grants write access through this map.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly},
        };

        public ParamErgoStopMode() : base(DataIdentifierType.ErgoStopMode, paramAccessTypes, validItems, 0)
        {
        }
        #endregion

    }
}
