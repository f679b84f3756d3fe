/*
 * Declares the inventory number as a text parameter that every access level can read and that only
 * User and Admin can also write.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.Identification
{
    /// <summary>
    /// As a BaseParameterString, its text box in the parameter control stays editable unless the
    /// access level is read-only.
    /// </summary>
    public class ParamInventoryNumber : BaseParameterString
    {
        #region Own
        /// <summary>
        /// Public may only read the inventory number; MsgPvm and Dtc may also write it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        /// <summary>
        /// The control copies this data identifier into GlobalCurrentParameterDID when the user
        /// edits the value.
        /// </summary>
        public ParamInventoryNumber() : base(DataIdentifierType.InventoryNumber, paramAccessTypes, string.Empty, 25, 0)
        {
        }
        #endregion
    }
}
