using Ixdalin.Exact.Calibration.ParameterGeneric.PreferredDirection;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.PreferredDirection {
  /// <summary>
  /// Mirrors the other PreferredDirectionType enum; clockwise is 1 and counter-clockwise is 0.
  /// </summary>
  public enum ParamPreferredDirectionType {
    PreferredDirectionClockwise = 1,
    PreferredDirectionCounterClockwise = 0,
  }
}
