/*
 * Binds the MaintenanceCounterHMI data identifier to the generic HMI unit base. The base is
 * specialised with the maintenance count, maintenance warning, tool lock mode and maintenance
 * reset parameter types. Apart from its constructor the class adds no methods, so all other
 * behaviour comes from ParamHMIUnit.
 */
using Ixdalin.Exact.Calibration.Localization;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter
{
    /// <summary>
    /// Maintenance Light Settings for HMI
    /// </summary>
    public class ParamMaintenanceHMI : HMIUnit.ParamHMIUnit<ParamMaintenanceCount, ParamMaintenanceWarning, LockState.ParamToolLockMode, ParamMaintenanceReset>
    {
        /// <summary>
        /// Passes only the identifier and the value 2 to the base. No access table is handed over
        /// in this call.
        /// </summary>
        public ParamMaintenanceHMI() : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.MaintenanceCounterHMI, 2)
        {
        }

        #region Access

        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadWrite},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadWrite}
        };

        #endregion

        
    }
}
