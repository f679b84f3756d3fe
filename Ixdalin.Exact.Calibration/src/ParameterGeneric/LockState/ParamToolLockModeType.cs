/*
 * Stores the tool lock mode in one byte, with inverted values: 0x00 means the lock is active and
 * 0x01 means it is inactive.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.LockState;
using Ixdalin.Exact.DiagnosticHandler.ConnectionInstance;
using Ixdalin.Exact.DiagnosticHandler.Interface;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.LockState {
  /// <summary>
  ///   .. Tool Lock mode.
  /// </summary>
  internal enum ParamToolLockModeType : byte {
    ToolLock_Active = 0x00,
    ToolLock_Inactive = 0x01
  }
}
