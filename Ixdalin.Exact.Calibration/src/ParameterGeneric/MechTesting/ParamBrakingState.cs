/*
 * Provides the concrete braking-state parameter by binding ParamBrakingUnit's five generic slots
 * to the concrete mechanical-testing parameters. Its default of 0 selects short-circuit braking,
 * which disables all five of them once all parameters are available.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.BrakingUnit;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting
{
  /// <summary>
  /// The first slot gets ParamMSpeedBasedOnMCurrent, so reverse-current braking enables that
  /// parameter. Its own enable logic then governs ParamMCurrentReduceSpeed and ParamRPMReduction.
  /// </summary>
  public class ParamBrakingState : ParamBrakingUnit<
    ParamMSpeedBasedOnMCurrent, 
    ParamRegulatorSelect, 
    ParamRCBMotorCurrent, 
    ParamRPMReduction, 
    ParamMCurrentReduceSpeed>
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
    /// Passes the BrakingState identifier and default byte 0 (short-circuit braking) to the generic
    /// base.
    /// </summary>
    public ParamBrakingState()
      : base(Ix.BrakingState, 0)
    {
    }
  }
}
