/*
 * Declares the first hardware error list parameter on top of BaseParameterHWErrorList, with a
 * two-entry label table, an access table that is read-only at every level, and a default of 0x00.
 * After base construction it opts out of restore-all.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray1
{
    public class ParamHWError : BaseParameterHWErrorList
    {
        /// <summary>
        /// 0x00 uses the localized NoError label, while the 0x01 label is a fixed literal and not
        /// taken from the localization class.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamCauseOfErrorValues.NoError },
            { 0x01, "Hardware Error = "},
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

        public ParamHWError() : base(DataIdentifierType.ErrorListfirst, paramAccessTypes, validItems, 0x00)
        {
            // This runs after the base constructor, so it is the value the object ends up with.
            RestoreDuringRestoreAll = false;
        }
    }
}
