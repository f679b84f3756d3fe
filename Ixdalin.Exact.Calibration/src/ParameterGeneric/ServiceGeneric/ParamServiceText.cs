using System.Collections.Generic;

using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric
{
    /// <summary>
    /// ParamServiceText implementation
    /// </summary>
    public class ParamServiceText : BaseParameterString
    {
        /// <summary>
        /// Constructor of ParamServiceText
        /// </summary>
        public ParamServiceText()
            : base(DataIdentifierType.ServiceText, paramAccessTypes, string.Empty, 20u, 0u)
        {
            // Keeps a restore-all from overwriting this text with a saved value; it is still read
            // and written on its own. Only ordinary users are limited to reading; UserExtended and
            // UserDefault levels may change it, with at most 20 characters and an empty default.
            RestoreDuringRestoreAll = false;  //We do not want to write this parameter in Restore
        }

        /// <summary>
        /// Dictionary containing ParameterAccessTypes for each ParameterAccessLevels
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };
    }
}
