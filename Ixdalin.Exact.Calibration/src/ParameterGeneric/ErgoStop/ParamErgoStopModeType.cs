/*
 * Holds a byte-sized mode switch with the same values as the Parameter.ErgoStop enum, Default 0x00
 * and ErgoStop 0x01.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.ErgoStop;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Interface;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ErgoStop {
  internal enum ParamErgoStopModeType : byte {
    Default = 0x00,
    ErgoStop = 0x01
  }
}
