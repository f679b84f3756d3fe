/*
 * Switches a working-scheme setting off with 0x00 or on with 0x01.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation {

  public enum ParamActivationType {
    Inactive = 0x00,
    Active = 0x01
  }
}
