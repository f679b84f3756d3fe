/*
 * Provides the same Inactive 0x00 and Active 0x01 switch as the non-generic working-scheme
 * activation enum.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation {

  public enum ParamActivationType {
    Inactive = 0x00,
    Active = 0x01
  }
}
