/*
 * Here clockwise is 1 and counter-clockwise is 0, the reverse of the ParameterGeneric enum of the
 * same name.
 */
namespace Ixdalin.Exact.Calibration.Parameter.PreferredDirection {
  public enum ParamPreferredDirectionType {
    PreferredDirectionClockwise = 1,
    PreferredDirectionCounterClockwise = 0,
  }
}
