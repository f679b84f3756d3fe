/*
 * Defines the tool lock on/off setting as a byte parameter. The base class receives the
 * MaintenanceToolLock identifier, the access map, the two-entry label table and a start value of
 * 0.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.LockState
{
	/// <summary>
	/// Tool lock on/off: 0 inactive, 1 active, default 0 (inactive). Read-only at VehicleAndEngine;
	/// writable at Extended6 and Security.
	/// </summary>
	public class ParamToolLockMode : BaseParameterByteValue
	{
    /// <summary>
    /// Only bytes 0 and 1 carry labels, both from ParamToolLockValues. The table is static, so
    /// every instance shares it.
    /// </summary>
    private static readonly Dictionary<byte, string> validItems =  new Dictionary<byte, string>
    {
      {
        (byte) 0,
        ParamToolLockValues.ToolLock_Inactive
      },
      {
        (byte) 1,
        ParamToolLockValues.ToolLock_Active
      }
    };

    /// <summary>
    /// None may only read, while User and Admin may also write.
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
      ParameterAccessType.ReadWrite
    },
    {
      ParameterAccessLevel.Admin,
      ParameterAccessType.ReadWrite
    }
  };

    public ParamToolLockMode()
      : base(Ix.MaintenanceToolLock, paramAccessTypes, validItems, 0)
    {
    }
	}
}
