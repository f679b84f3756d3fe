/*
 * Holds a one-byte mode value, with 0x00 for the default mode and 0x01 for ErgoStop.
 */
using Ixdalin.Exact.Calibration.Parameter.ErgoStop;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Interface;

namespace Ixdalin.Exact.Calibration.Parameter.ErgoStop {
  internal enum ParamErgoStopModeType : byte {
    Default = 0x00,
    ErgoStop = 0x01
  }
}
