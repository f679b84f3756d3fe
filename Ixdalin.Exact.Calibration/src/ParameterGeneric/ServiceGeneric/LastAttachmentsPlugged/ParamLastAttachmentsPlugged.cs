/*
 * Declares the last-attachments-plugged parameter on top of BaseParameterlastAttachment, with an
 * access table that is read-only at every level. It also exposes a public static table of three
 * byte-keyed strings. The base receives the identifier, the access table and the literals "", 100
 * and 0x00, and the parameter opts out of restore-all.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.LastAttachmentsPlugged
{
    public class ParamLastAttachmentsPlugged : BaseParameterlastAttachment
    {
        public static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, "WLAN_Attachement   3602D97001   1234567890" },
            { 0x01, "BT_Attachement     3602D97002   1234567890" },
            { 0x02, "WLAN_Attachement   3602D97003   1234567890" },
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

        /// <summary>
        /// The three arguments after the access table are handed to the base exactly as written.
        /// </summary>
        public ParamLastAttachmentsPlugged() : base(DataIdentifierType.LastAttachmentsPlugged, paramAccessTypes, "", 100, 0x00)
        {
            // This runs after the base constructor, so it is the value the object ends up with.
            RestoreDuringRestoreAll = false;
        }
    }
}
