/*
 * Encodes whether a device accepts low-performance batteries, with 0x00 for allowed and 0x01 for
 * not allowed.
 */
using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;
using Ixdalin.Exact.DiagnosticHandler;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;

namespace Ixdalin.Exact.Calibration.Parameter.BatteryRecognition {
  public enum ParamBatteryRecognitionType {
    LowPerformanceBatteryAllowed = 0x00,
    LowPerformanceBatteryNotAllowed = 0x01
  }
}
