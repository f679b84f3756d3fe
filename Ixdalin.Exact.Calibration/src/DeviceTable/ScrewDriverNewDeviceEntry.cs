using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;

namespace Ixdalin.Exact.Calibration.DeviceTable {
  /// <summary>
  ///   Device table entry of a newer 12 V model.
  /// </summary>
  public class ScrewDriverNewDeviceEntry : ScrewDriverDeviceEntry {

    public ScrewDriverNewDeviceEntry(string deviceType, string orderCode, ParamBatteryRecognitionType batteryRecognition, decimal defaultGearRation, bool ownOrderCode = true)
      : base(deviceType, orderCode, batteryRecognition, defaultGearRation, ownOrderCode) {
    }
  }
}
