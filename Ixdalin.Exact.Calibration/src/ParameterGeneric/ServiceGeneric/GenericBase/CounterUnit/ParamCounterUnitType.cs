/*
 * Defines a counter switch whose values run against the usual pattern: ON is 0x00 and OFF is 0x01,
 * so a stored 1 reads as OFF.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.GenericBase.CounterUnit;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Interface;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.GenericBase.CounterUnit {
  public enum ParamCounterUnitType {
    ON = 0x00,
    OFF = 0x01
  }
}
