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
      ParameterAccessLevel.VehicleAndEngine,
      ParameterAccessType.Read
    },
    {
      ParameterAccessLevel.Extended6,
      ParameterAccessType.Read
    },
    {
      ParameterAccessLevel.Security,
      ParameterAccessType.Read
    }
  };

    public ParamRegulatorSelect()
      : base(Ix.ParamTrqDownControlMode, 0)
    {
    }
  }
}
