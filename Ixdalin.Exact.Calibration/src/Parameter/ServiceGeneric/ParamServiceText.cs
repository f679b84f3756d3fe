/*
 * Defines the service text as a string parameter, read-only without an access level and editable
 * at User and Admin level, with an empty default.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace Ixdalin.Exact.Calibration.Parameter.ServiceGeneric
{
    /// <summary>
    /// Suppresses the analyzer rule on overridable calls in constructors.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamServiceText : BaseParameterString
    {
        #region Own
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };


        public ParamServiceText() : base(DataIdentifierType.ServiceText, paramAccessTypes, string.Empty, 20, 0)
        {
            // Cleared after the base constructor runs, as for the counters and the cause-of-error
            // list.
            RestoreDuringRestoreAll = false;
        }
        #endregion
    }
}
