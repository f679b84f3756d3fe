/*
 * Declares the end-of-line tool status as a byte parameter that offers two localized choices, 0
 * and 1, labelled with the WAL inactive and WAL active texts. It is read-only at every access
 * level and starts at 0.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ix = Ixdalin.Exact.DiagnosticHandler.Services.Identifiers.DataIdentifierType;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
	public class ParamEolToolStatus : BaseParameterByteValue
	{
    /// <summary>
    /// Only these two byte values are listed as choices; their display texts come from the
    /// localized WAL fade-out value strings.
    /// </summary>
    private static readonly Dictionary<byte, string> validItems =  new Dictionary<byte, string>
    {
      {
        (byte) 0,
        ParamWALFadeoutValues.WAL_Inactive
      },
      {
        (byte) 1,
        ParamWALFadeoutValues.WAL_Active
      }
    };

    /// <summary>
    /// All three access levels map to ReadOnly, so no role can edit this value.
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
      ParameterAccessType.ReadOnly
    }
  };

    /// <summary>
    /// A default of 0 selects the WAL_Inactive entry.
    /// </summary>
    public ParamEolToolStatus()
      : base(Ix.EolToolStatus, paramAccessTypes, validItems, 0)
    {
    }
	}
}
