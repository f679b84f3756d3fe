/*
 * Declares the RPM-reduction value as a byte parameter that only Admin-level users may edit,
 * labelled with the motor-speed unit text. Whether it is enabled is decided by the motor-speed
 * unit switch.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting
{
	public class ParamRPMReduction : BaseParameterByte
	{
    /// <summary>
    /// None and User levels are read-only; Admin has read-write access.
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
    /// Passes fixed decimal settings, the motor-speed unit text and 0U to the byte base.
    /// </summary>
    public ParamRPMReduction()
      : base(Ix.RPMReduction, paramAccessTypes, 1700.0M, 1000.0M, 0.0M, 1700.0M, 17000.0M, ParameterUnits.ParamMotorSpeed, 0U)
    {
    }

	}
}
