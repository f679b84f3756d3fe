/*
 * Collects the six identification parameters of the ION tools into one group; each constructor
 * call creates new instances of all six, so none is null and groups do not share them.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamOrderCode;

namespace Ixdalin.Exact.Calibration.Parameter
{
	/// <summary>
	/// Identification data of the ION tools; the gear ratio sets the motor speed limits.
	/// </summary>
	public class ParamGroupIdentificationData : BaseParameterGroup
	{
		public ParamGroupIdentificationData()
		{
			DeviceType = new ParamDeviceType();
			GearRatio = new ParamGearRatio();
			InventoryNumber = new ParamInventoryNumber();
			OemCode = new ParamOemCode();
			OrderCode = new ParamOrderCode();
			SerialNumber = new ParamSerialNumber();
		}

		/// <summary>
		/// Public setters let a caller replace a member; code still holding the old instance then
		/// no longer sees what the group holds.
		/// </summary>
		public ParamOemCode OemCode { get; set; }
		public ParamGearRatio GearRatio { get; set; }
		public ParamInventoryNumber InventoryNumber { get; set; }
		public ParamSerialNumber SerialNumber { get; set; }
		public ParamOrderCode OrderCode { get; set; }
		public ParamDeviceType DeviceType { get; set; }
	}
}
