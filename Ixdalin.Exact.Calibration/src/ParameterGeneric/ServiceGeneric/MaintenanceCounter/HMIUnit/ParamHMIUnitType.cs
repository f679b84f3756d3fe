/*
 * Lists the options for the maintenance counter's HMI output. The members have no explicit values,
 * so RED_LED_Blinking is 0, WorkAreaLight_Blinking is 1 and OFF is 2, and reordering them changes
 * those numbers.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter.HMIUnit;
using Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.EEPROM;
using Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.Group;
using Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.MemoryBlock;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter.HMIUnit {
  public enum ParamHMIUnitType {
    RED_LED_Blinking,
    WorkAreaLight_Blinking,
    OFF,
  }
}
