/*
 * Picks the braking method for mechanical testing, where 0x00 brakes by short circuit and 0x01 by
 * reverse current.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.BrakingUnit;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Exceptions;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.BrakingUnit {
  public enum ParamBrakingUnitType {
    ShortCircuitBraking = 0x00,
    ReverseCurrentBraking = 0x01
  }
}
