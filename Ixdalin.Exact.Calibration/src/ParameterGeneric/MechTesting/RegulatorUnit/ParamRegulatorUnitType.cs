/*
 * Selects the regulator for mechanical testing, where 0x00 runs with no regulator and 0x01 selects
 * IRegulator.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.RegulatorUnit;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Exceptions;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.RegulatorUnit {
  public enum ParamRegulatorUnitType {
    NoRegulator = 0x00,
    IRegulator = 0x01
  }
}
