/*
 * Declares three event callback signatures that each take one value: an int, a DateTime, or a
 * ParameterAccessLevel.
 */
using System;

namespace Ixdalin.Exact.Calibration.UserInterface {
  public delegate void MyCustomEvent(int value);
  public delegate void MyCustomEventTimer(DateTime value);
  public delegate void ChangeDefaultPasswordInformation(Ixdalin.Exact.DiagnosticHandler.Services.ParameterAccessLevel value);
}
