/*
 * Sets the work area light behaviour: 0x00 lights it during operation, 0x01 never, and 0x02 during
 * operation plus backlash.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight.WALUnit;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight.WALUnit {
  public enum ParamWALUnitType {
    ActiveDuringOperation = 0x00,
    NotActiveAtAll = 0x01,
    ActiveDuringOperationPlusBacklash = 0x02
  }
}
