using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;

namespace Ixdalin.Exact.Calibration.DeviceTable {
  /// <summary>
  ///   Device table entry of an older ION model.
  /// </summary>
  public class ScrewDriverOldDeviceEntry : ScrewDriverDeviceEntry {

    public ScrewDriverOldDeviceEntry(string deviceType, string orderCode, ParamBatteryRecognitionType batteryRecognition, decimal defaultGearRation, bool ownOrderCode = true)
      : base(deviceType, orderCode, batteryRecognition, defaultGearRation, ownOrderCode) {
    }
  }
}
