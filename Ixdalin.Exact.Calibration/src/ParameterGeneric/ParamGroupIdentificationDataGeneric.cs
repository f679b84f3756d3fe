/*
 * Bundles a tool's identification parameters into one group whose public properties XmlSerializer
 * can write and read. The constructor creates twelve of them, while BatteryVoltage, ErrorListFirst
 * and ErrorListSecond start null until something assigns them. Six properties carry XmlIgnore, so
 * they are left out of serialized data and are not restored from it.
 */
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.feature;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamOrderCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamPackMng;
using Ixdalin.Exact.DiagnosticHandler.Services.DidInfo;
using Ixdalin.Exact.Tools;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.Parameter.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray2;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ErrorArray1;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
	/// <summary>
	/// Sample for identification data parameters.
	/// </summary>
	public class ParamGroupIdentificationDataGeneric : BaseParameterGroup
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ParamGroupIdentificationDataGeneric()
			: base()
		{
			// Each property created here has a usable default instance even when the XML being
			// read has no element for it.
			DeviceType = new ParamDeviceType();
			GearRatio = new ParamGearRatio();
			InventoryNumber = new ParamInventoryNumber();
			OemCode = new ParamOemCode();
			OrderCode = new ParamOrderCode();
			SerialNumber = new ParamSerialNumber();
			PTID = new ParamPTID();
			UUID= new ParamUUID();
			IFUHardwareVersion = new ParamIFUHardwareVersion();
			McuHardwareVersion = new ParamMcuHardwareVersion();
			FirmwareVersion = new ParamFirmwareVersion();
			EolToolStatus = new ParamEolToolStatus();
		}

       
		/// <summary>
		/// XmlIgnore makes XmlSerializer skip this property: it is neither written nor set when
		/// reading.
		/// </summary>
		[XmlIgnore]
		public ParamToolBatteryVoltage BatteryVoltage { get; set; }
		[XmlIgnore]
		public ParamHWError ErrorListFirst { get; set; }
		[XmlIgnore]
		public ParamErrorArray2 ErrorListSecond { get; set; }
		/// <summary>
		/// Properties without XmlIgnore, like this one, are written to XML, and reading sets them
		/// through their public setters.
		/// </summary>
		public ParamEolToolStatus EolToolStatus { get; set; }
		[XmlIgnore]
		public ParamFirmwareVersion FirmwareVersion { get; set; }
		public ParamOemCode OemCode { get; set; }
		[XmlIgnore]
		public ParamIFUHardwareVersion IFUHardwareVersion { get; set; }
		[XmlIgnore]
		public ParamMcuHardwareVersion McuHardwareVersion { get; set; }
	    /// <summary>
	    /// GearRatio down to DeviceType all lack XmlIgnore and so are all serialized.
	    /// </summary>
	    public ParamGearRatio GearRatio { get; set; }
		public ParamInventoryNumber InventoryNumber { get; set; }
		public ParamUUID UUID { get; set; }
		public ParamPTID PTID { get; set; }
		public ParamSerialNumber SerialNumber { get; set; }
		public ParamOrderCode OrderCode { get; set; }
		public ParamDeviceType DeviceType { get; set; }
	}
}
