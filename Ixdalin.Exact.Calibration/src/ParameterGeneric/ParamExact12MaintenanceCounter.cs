using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Cal;
using Ixdalin.Exact.Calibration.ParameterGeneric.LockState;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.Counter;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray1;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray2;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
	/// <summary>
	/// Maintenance counters
	/// </summary>
	public class ParamExact12MaintenanceCounter : BaseParameterGroup
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ParamExact12MaintenanceCounter()
			: base()
		{
			// The constructor creates only these five members. CounterState, RatchetingLock and
			// RatchetingDetection stay null until they are assigned from outside.
			MaintenanceHMI = new ParamMaintenanceHMI();
			MaintenanceCounter = new ParamMaintenanceCount();
			MaintenanceReset = new ParamMaintenanceReset();
			MaintenanceWarning = new ParamMaintenanceWarning();
			CounterLockMode = new ParamToolLockMode();			
		}

		/// <summary>
		/// Tool Lock Mode
		/// </summary>
		public ParamToolLockMode CounterLockMode { get; set; }
		/// <summary>
		/// Exact 12 Counter State
		/// </summary>
		public ParamStateCounter CounterState { get; set; }
		/// <summary>
		/// HH tool maintenance LOW warning limit 		
		/// </summary>
		public ParamMaintenanceWarning MaintenanceWarning { get; set; }
		/// <summary>
		/// HH tool maintenance reset value 
		/// </summary>
		public ParamMaintenanceReset MaintenanceReset { get; set; }
		/// <summary>
		/// HH tool maintenance counter
		/// </summary>
		public ParamMaintenanceCount MaintenanceCounter { get; set; }
		/// <summary>
		/// Indicator for the Service Mode Activation in deactivated or activated state.
		/// </summary>
		public ParamMaintenanceHMI MaintenanceHMI { get; set; }
        /// <summary>
        /// The group exposes these ratcheting parameters, but its constructor never creates them.
        /// </summary>
        public ParamRatchetingLock RatchetingLock { get; set; }
        public ParamRatchetingDetection RatchetingDetection { get; set; }
    }
}
