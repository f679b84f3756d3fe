/*
 * Defines the cause-of-error list as a byte-list parameter whose entries are codes 0x00 to 0x09,
 * each mapped to a localized text. It is read-only without an access level and editable at User
 * and Admin level. Its constructor clears RestoreDuringRestoreAll.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.Parameter.ServiceGeneric.CauseOfError
{
    public class ParamCauseOfError : BaseParameterByteList
    {
        #region Own
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        /// <summary>
        /// Ten codes in all; 0x00 is the no-error entry and each other code names one error cause.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            {0x00, ParamCauseOfErrorValues.NoError},
            {0x01, ParamCauseOfErrorValues.UsedReleasedTriggerTooEarly},
            {0x02, ParamCauseOfErrorValues.TorqueToEarly},
            {0x03, ParamCauseOfErrorValues.OverloadTemperatureBattery},
            {0x04, ParamCauseOfErrorValues.OverloadTemperatureElectronic},
            {0x05, ParamCauseOfErrorValues.OverloadCurrentBattery},
            {0x06, ParamCauseOfErrorValues.OverloadCurrentElectronic},
            {0x07, ParamCauseOfErrorValues.OverloadVoltage},
            {0x08, ParamCauseOfErrorValues.HallSequenceWrong},
            {0x09, ParamCauseOfErrorValues.BLDCHardwareError},
        };

        public ParamCauseOfError() : base(DataIdentifierType.CauseOfErrorList, paramAccessTypes, validItems, 0)
        {
            // Set after the base constructor has run, so it replaces whatever value the base class
            // left there; the counters and the service text in this document do the same.
            RestoreDuringRestoreAll = false;
        }
        #endregion
    }
}
