/*
 * Provides the on/off switch for the MSpeed unit, where 0x00 disables it and 0x01 enables it.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.MSpeedCurrentUnit;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Interface;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.MSpeedCurrentUnit {
  public enum ParamMSpeedUnitType {
    Disable = 0x00,
    Enable = 0x01
  }
}
