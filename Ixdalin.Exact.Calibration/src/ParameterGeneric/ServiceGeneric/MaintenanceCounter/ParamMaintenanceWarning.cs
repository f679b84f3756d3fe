/*
 * Declares the maintenance counter warning parameter on top of BaseMaintenanceWarning. It supplies
 * the identifier, an access table and a fixed list of decimal, string and integer arguments to the
 * base.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.Localization;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter
{
    public class ParamMaintenanceWarning : BaseMaintenanceWarning
    {
        /// <summary>
        /// None can only read the warning, while User and Admin may change it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// No RestoreDuringRestoreAll assignment follows, so the base class's setting stands.
        /// </summary>
        public ParamMaintenanceWarning() : base(DataIdentifierType.MaintenanceCounterWarning, paramAccessTypes, 1000.0M, 500.0M, 0.0M, 1.0M, 100000.0M, string.Empty, 0)
        {

        }
    }
}
