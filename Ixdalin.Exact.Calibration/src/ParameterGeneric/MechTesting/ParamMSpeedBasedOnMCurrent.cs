/*
 * Provides the concrete on/off switch for motor speed based on motor current by binding
 * ParamMSpeedUnit to ParamMCurrentReduceSpeed and ParamRPMReduction. With its default of 0
 * (Disable), both of those are disabled once all parameters are available.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.MSpeedCurrentUnit;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting
{
  /// <summary>
  /// The generic arguments decide which parameters this switch toggles: the reduce-speed current
  /// and the RPM reduction.
  /// </summary>
  public class ParamMSpeedBasedOnMCurrent : ParamMSpeedUnit<ParamMCurrentReduceSpeed, ParamRPMReduction>
  {
    private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
  new Dictionary<ParameterAccessLevel, ParameterAccessType>
  {
    {
      ParameterAccessLevel.None,
      ParameterAccessType.ReadOnly
    },
    {
      ParameterAccessLevel.User,
      ParameterAccessType.ReadOnly
    },
    {
      ParameterAccessLevel.Admin,
      ParameterAccessType.ReadOnly
    }
  };

    /// <summary>
    /// Default byte 0 corresponds to Disable in the base's item list.
    /// </summary>
    public ParamMSpeedBasedOnMCurrent()
      : base(Ix.MotorSpeedBasedOnMotorCurrent, 0)
    {
    }
  }
}
