/*
 * Gives the two OEM code values, with the first member at 0x00 and PrivateLabel at 0x01.
 */
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;

namespace Ixdalin.Exact.Calibration.Parameter.Identification.OemCode {

  public enum ParamOemCodeType {
    Ixdalin = 0x00,
    PrivateLabel = 0x01
  }
}
