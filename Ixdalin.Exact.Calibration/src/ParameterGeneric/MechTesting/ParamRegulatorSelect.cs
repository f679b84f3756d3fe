/*
 * Concrete regulator choice stored under the CurrentRegulator identifier. Its value switches
 * ParamRCBMotorCurrent on or off, and ParamBrakingState enables this setting for reverse-current
 * braking and disables it otherwise.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.RegulatorUnit;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting
{
  public class ParamRegulatorSelect : ParamRegulatorUnit<ParamRCBMotorCurrent>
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
    /// The default of 0 is the No_Regulator entry of the inherited label table.
    /// </summary>
    public ParamRegulatorSelect()
      : base(Ix.CurrentRegulator, 0)
    {
    }
  }
}
