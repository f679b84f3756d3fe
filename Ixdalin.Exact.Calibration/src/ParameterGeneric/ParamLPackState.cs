/*
 * Defines a byte parameter limited to two choices on whether low-performance batteries are
 * allowed. All of its setup goes through the base constructor: an identifier cast from 246, the
 * access table, the table of valid items and 0.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    /// <summary>
    /// Indicator to check whether the battery recognition state is enabled or disabled.
    /// </summary>
    public class ParamLPackState : BaseParameterByteValue
    {
        /// <summary>
        /// Only the keys 0 and 1 are listed: 0 is shown with the allowed text and 1 with the
        /// not-allowed text.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string> { { 0, ParamBatteryRecognitionValues.LowPerformanceBatteryAllowed }, { 1, ParamBatteryRecognitionValues.LowPerformanceBatteryNotAllowed } };
        /// <summary>
        /// User and Admin can read and write; None has no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public ParamLPackState()
            : base((DataIdentifierType)246, paramAccessTypes, validItems, 0)
        {
        }
    }
}
