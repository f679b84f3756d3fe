/*
 * Defines the serial number as a string parameter, read-only without an access level and editable
 * at User and Admin level.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.Identification
{
    public class ParamSerialNumber : BaseParameterString
    {
        #region Own
        /// <summary>
        /// Same access map as the service text and counter parameters in this document.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        public ParamSerialNumber() : base(DataIdentifierType.SerialNumber, paramAccessTypes, "1234567890", 10, 1)
        {
        }
        #endregion
    }
}
