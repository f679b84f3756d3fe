using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;

namespace Ixdalin.Exact.Calibration.DeviceTable {
  /// <summary>
  ///   One row of the device table: a model with its order code and the values that restore and
  ///   the predefined-value buttons use for it.
  /// </summary>
  public class ScrewDriverDeviceEntry {

    /// <summary>
    ///   Creates an entry. The table gives no column for the buzzer, work area light, HMI light and
    ///   maintenance count defaults, so every model gets the same ones.
    /// </summary>
    /// <param name="deviceType">The model name as the tool reports it.</param>
    /// <param name="orderCode">The order number.</param>
    /// <param name="batteryRecognition">Which batteries the model accepts.</param>
    /// <param name="defaultGearRation">The gear ratio written on restore.</param>
    /// <param name="ownOrderCode">False for a model that shares its order number with another
    ///   entry; nothing reads it.</param>
    public ScrewDriverDeviceEntry(string deviceType, string orderCode, ParamBatteryRecognitionType batteryRecognition, decimal defaultGearRation, bool ownOrderCode = true) {
      DeviceType = deviceType;
      OrderCode = orderCode;
      BatteryRecognition = batteryRecognition;
      DefaultGearRation = defaultGearRation;
      DefaultBuzzerUsedIntensity = 100.0M;
      DefaultWorkAreaLightIntensity = 10.0M;
      DefaultHmiLight = 10.0M;
      DefaultMaintenanceCount = 100000.0M;
    }

    public string DeviceType { get; private set; }

    public string OrderCode { get; private set; }

    public ParamBatteryRecognitionType BatteryRecognition { get; private set; }

    public decimal DefaultGearRation { get; private set; }

    public decimal DefaultBuzzerUsedIntensity { get; private set; }

    public decimal DefaultWorkAreaLightIntensity { get; private set; }

    public decimal DefaultHmiLight { get; private set; }

    public decimal DefaultMaintenanceCount { get; private set; }

    /// <summary>
    ///   The model name, which is what the device lists compare with.
    /// </summary>
    public override string ToString() {
      return DeviceType;
    }
  }
}
