/*
 * Holds the PTID as a byte list parameter, passing its identifier, a read-only access table, an
 * empty item table and 0 to BaseParameterBytePTIDList.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    /// <summary>
    /// Tool identifier, read from the tool as it stands. Read-only at every level.
    /// </summary>
    public class ParamPTID : BaseParameterBytePTIDList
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
        public ParamPTID()
            : base(DataIdentifierType.PTID, paramAccessTypes, new Dictionary<byte, string>(), 0)
        {
        }
    }
}
