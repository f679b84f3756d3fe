/*
 * Chooses what a working scheme's coverage is measured in: rotation angle 0, time 1, torque 2.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit {

  public enum ParamCoverageUnitType {
    RotationAngle = 0x00,
    Time = 0x01,
    Torque = 0x02
  }
}
