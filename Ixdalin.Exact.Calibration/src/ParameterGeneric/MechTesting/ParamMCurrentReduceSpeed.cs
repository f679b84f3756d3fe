/*
 * Declares the motor-current reduce-speed value as a byte parameter that only Admin-level users
 * may edit. Its unit text is the ParamRCBMotorCurrent unit string.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting
{
	public class ParamMCurrentReduceSpeed : BaseParameterByte
	{
    /// <summary>
    /// None and User levels see the value read-only; only Admin may write it.
    /// </summary>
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
      ParameterAccessType.ReadWrite
    }
  };

    /// <summary>
    /// Passes fixed decimal settings, the RCB motor-current unit text and 0U to the byte base; its
    /// Enabled state is set by the speed and braking units above.
    /// </summary>
    public ParamMCurrentReduceSpeed()
      : base(Ix.MotorCurrentReduceSpeed, paramAccessTypes, 100.0M, 5.0M, 0.0M, 10.0M, 100.0M, ParameterUnits.ParamRCBMotorCurrent, 0U)
    {
    }
	}
}
