/*
 * Holds the UUID as a byte list parameter, passing its identifier, a read-only access table, an
 * empty item table and 0 to BaseParameterByteUUIDList.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    /// <summary>
    /// Unique identifier of the tool, read as it stands. Read-only at every level.
    /// </summary>
    public class ParamUUID : BaseParameterByteUUIDList
    {
        /// <summary>
        /// Every level, None included, maps to ReadOnly.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}
        };

        /// <summary>
        /// A fresh empty item dictionary is built for each instance, so no named codes are offered,
        /// unlike the static access table.
        /// </summary>
        public ParamUUID()
            : base(DataIdentifierType.UUID, paramAccessTypes, new Dictionary<byte, string>(), 0)
        {
        }
    }
}
