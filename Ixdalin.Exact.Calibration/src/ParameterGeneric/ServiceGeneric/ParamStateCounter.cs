/*
 * Binds the MaintenanceCounterState identifier to the generic counter unit base, specialised with
 * the tool lock mode parameter type. Apart from its constructor the class adds no methods. How the
 * linked parameter type is used is decided by ParamCounterUnit.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric
{
    /// <summary>
    /// Counter State
    /// </summary>
    public class ParamStateCounter : GenericBase.CounterUnit.ParamCounterUnit<LockState.ParamToolLockMode>
    {
        /// <summary>
        /// Passes the identifier and the value 1 to the base. No access table is handed over in
        /// this call.
        /// </summary>
        public ParamStateCounter()
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.MaintenanceCounterState, 1)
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
