using Ixdalin.Exact.Calibration.ParameterGeneric.PreferredDirection;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.PreferredDirection {
  /// <summary>
  /// Mirrors the other PreferredDirectionType enum; clockwise is 0 and counter-clockwise is 1.
  /// </summary>
  public enum ParamPreferredDirectionType {
    PreferredDirectionClockwise = 0,
    PreferredDirectionCounterClockwise = 1,
  }
}
