/*
 * Only RotationAngle has an explicit value, so Time becomes 1 and ClutchSignal 2, whereas the
 * non-generic enum uses 2 for Torque.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit {

  public enum ParamCoverageUnitType {
    RotationAngle = 0x00,
    Time,
    ClutchSignal
  }
}
