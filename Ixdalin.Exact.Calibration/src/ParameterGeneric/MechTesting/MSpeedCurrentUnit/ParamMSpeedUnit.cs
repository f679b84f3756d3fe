/*
 * Defines a read-only on/off byte parameter, Enable = 1 and Disable = 0, that enables or disables
 * two dependent parameters together. Subclasses fix the two dependent types through the generic
 * arguments and supply the identifier and default. The dependents are re-evaluated once all
 * parameters are available and again on every value change, and only when handlers supply both of
 * them.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.MSpeedCurrentUnit
{
  public abstract class ParamMSpeedUnit<TParamMCurrentReduceSpeed, TParamRPMReduction> : BaseParameterByteValue
  {
    /// <summary>
    /// The dictionary lists Enable before Disable, but each text is keyed by its byte (1 for
    /// Enable, 0 for Disable).
    /// </summary>
    private static readonly Dictionary<byte, string> validItems =  new Dictionary<byte, string>
    {
      {
        (byte) 1,
        ParamMSpedCurrentValues.Enable
      },
      {
        (byte) 0,
        ParamMSpedCurrentValues.Disable
      }
    };

    /// <summary>
    /// Read-only at every access level.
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
    /// Subscribing in the constructor ensures every later value change re-applies the enable rule.
    /// </summary>
    protected ParamMSpeedUnit(DataIdentifierType dataIdentifier, byte defaultValue)
      : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
    {
      OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
    }

    /// <summary>
    /// A byte other than 0 or 1 casts to an unnamed ParamMSpeedUnitType and takes the final else
    /// branch.
    /// </summary>
    public ParamMSpeedUnitType EnumValue
    {
      get { return (ParamMSpeedUnitType)Value; }
    }

    /// <summary>
    /// Runs the first evaluation only after the base has finished its own setup.
    /// </summary>
    public override void AllParametersAvailableNow()
    {
      base.AllParametersAvailableNow();
      EnableParametersByValue();
    }

    private void ParamImsCoverageUnit_OnValueChanged(object sender, EventArgs e)
    {
      EnableParametersByValue();
    }

    /// <summary>
    /// Both dependents are always given the same Enabled state.
    /// </summary>
    private void EnableParametersByValue()
    {
      var paramMCurrentReduceSpeed = new ParameterRequiredEventArgs(typeof(TParamMCurrentReduceSpeed));
      var paramRPMReduction = new ParameterRequiredEventArgs(typeof(TParamRPMReduction));

      InvokeOnParameterRequired(paramMCurrentReduceSpeed);
      InvokeOnParameterRequired(paramRPMReduction);

      // If either lookup returns nothing, neither dependent is touched.
      if (paramMCurrentReduceSpeed.Parameter == null || paramRPMReduction.Parameter == null) 
        return;

      if (EnumValue == ParamMSpeedUnitType.Disable)
      {
        paramMCurrentReduceSpeed.Parameter.Enabled = false;
        paramRPMReduction.Parameter.Enabled = false;
      }
      else if (EnumValue == ParamMSpeedUnitType.Enable)
      {
        // Only the Enable value (byte 1) turns both dependents on.
        paramMCurrentReduceSpeed.Parameter.Enabled = true;
        paramRPMReduction.Parameter.Enabled = true;
      }
      else
      {
        // Unrecognized values disable both dependents, the same as Disable.
        paramMCurrentReduceSpeed.Parameter.Enabled = false;
        paramRPMReduction.Parameter.Enabled = false;
      }
    }
  }
}
