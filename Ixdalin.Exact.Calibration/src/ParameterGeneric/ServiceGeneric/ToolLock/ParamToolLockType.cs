/*
 * Holds a one-byte tool lock setting with the same values as ParamToolLockModeType, where 0x00
 * means active and 0x01 means inactive.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ToolLock;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ToolLock {
  /// <summary>
  ///   .. Tool Lock mode.
  /// </summary>
  internal enum ParamToolLockType : byte {
    ToolLock_Active = 0x00,
    ToolLock_Inactive = 0x01
  }
}
