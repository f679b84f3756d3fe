/*
 * Defines a read-only regulator selection, no regulator (0) or I-regulator (1), that switches a
 * single dependent parameter. A subclass fixes that parameter's type through the generic argument.
 * The check runs after all parameters are available and on each value change, and it is skipped
 * when no handler supplies the dependent.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.RegulatorUnit
{
	/// <summary>
	/// TParamRCBMotorCurrent is used only as the type key in the lookup request.
	/// </summary>
	public abstract class ParamRegulatorUnit<TParamRCBMotorCurrent> : BaseParameterByteValue
	{
    /// <summary>
    /// Byte 0 means no regulator and byte 1 means I-regulator; EnumValue casts the stored byte to
    /// ParamRegulatorUnitType.
    /// </summary>
    private static readonly Dictionary<byte, string> validItems =  new Dictionary<byte, string>
    {
      {
        (byte) 0,
        ParamRegulatorUnitValues.No_Regulator
      },
      {
        (byte) 1,
        ParamRegulatorUnitValues.I_Regulator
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
    /// Hooks the value-changed event so that every change of the regulator choice updates the
    /// dependent's Enabled flag.
    /// </summary>
    protected ParamRegulatorUnit(DataIdentifierType dataIdentifier, byte defaultValue)
      : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
    {
      OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
    }

    /// <summary>
    /// Casts the stored byte to ParamRegulatorUnitType without validation; values other than the
    /// two items reach the final else branch.
    /// </summary>
    public ParamRegulatorUnitType EnumValue
    {
      get { return (ParamRegulatorUnitType)Value; }
    }

    /// <summary>
    /// The first evaluation waits until all parameters exist, after the base's own handling.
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
    /// Requests the dependent through the parameter-required event and leaves it untouched if
    /// nothing is returned.
    /// </summary>
    private void EnableParametersByValue()
    {
      var paramRCBMotorCurrent = new ParameterRequiredEventArgs(typeof(TParamRCBMotorCurrent));
      InvokeOnParameterRequired(paramRCBMotorCurrent);

      if (paramRCBMotorCurrent.Parameter == null) 
        return;

      // disable only RCB parameter
      if (EnumValue == ParamRegulatorUnitType.NoRegulator)
      {
        paramRCBMotorCurrent.Parameter.Enabled = false;
      }
      else if (EnumValue == ParamRegulatorUnitType.IRegulator)
      {
        // Only the I-regulator choice enables the dependent.
        paramRCBMotorCurrent.Parameter.Enabled = true;
      }
      else 
      {
        // Any unrecognized value disables the dependent, as NoRegulator does.
        paramRCBMotorCurrent.Parameter.Enabled = false;
      }
    }
	}
}
