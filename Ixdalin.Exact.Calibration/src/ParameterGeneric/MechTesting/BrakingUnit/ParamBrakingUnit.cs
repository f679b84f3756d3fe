/*
 * Defines a read-only two-choice braking selection, short-circuit (0) or reverse-current (1), that
 * switches five dependent parameters on and off. Subclasses bind the five dependent parameter
 * types through the generic arguments and supply the identifier and default. The enabled states
 * are recomputed after all parameters become available and again on each value change. Each
 * recomputation asks handlers for every dependent parameter, and it does nothing unless all five
 * are found.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.MechTesting.BrakingUnit
{
  /// <summary>
  /// The five type arguments only serve as lookup keys for ParameterRequiredEventArgs; no
  /// constraint ties them to any base type.
  /// </summary>
  public abstract class ParamBrakingUnit<
    TParamRegulatorValue, 
    TParamRegulatorSelect, 
    TParamRCBMotorCurrent, 
    TParamRPMReduction,
    TParamMCurrentReduceSpeed> : BaseParameterByteValue
  {
    /// <summary>
    /// Byte 0 is short-circuit braking and byte 1 is reverse-current braking; EnumValue casts the
    /// stored byte to ParamBrakingUnitType.
    /// </summary>
    private static readonly Dictionary<byte, string> validItems =  new Dictionary<byte, string>
    {
      {
        (byte) 0,
        ParamBrakingUnitValues.ShortCircuitBraking
      },
      {
        (byte) 1,
        ParamBrakingUnitValues.ReverseCurrentBraking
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
    /// The handler is attached here so any later change of Value re-evaluates which dependent
    /// parameters are enabled.
    /// </summary>
    protected ParamBrakingUnit(DataIdentifierType dataIdentifier, byte defaultValue)
      : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
    {
      OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
    }

    /// <summary>
    /// Casts the raw byte directly, so a byte outside the two listed items produces an unnamed enum
    /// value and falls into the final else branch.
    /// </summary>
    public ParamBrakingUnitType EnumValue
    {
      get { return (ParamBrakingUnitType)Value; }
    }

    /// <summary>
    /// Dependents can't be looked up reliably before all parameters exist, so the first evaluation
    /// happens here, after the base setup.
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
    /// Requests all five dependents first and changes nothing unless every lookup succeeded, so a
    /// partial set is never toggled.
    /// </summary>
    private void EnableParametersByValue()
    {
      var paramMVoltageFailsafe = new ParameterRequiredEventArgs(typeof(TParamRegulatorValue));
      var paramRCBMotorCurrent = new ParameterRequiredEventArgs(typeof (TParamRCBMotorCurrent));
      var paramRPMReduction = new ParameterRequiredEventArgs(typeof(TParamRPMReduction));
      var paramRegulatorSelect = new ParameterRequiredEventArgs(typeof(TParamRegulatorSelect));
      var paramMCurrentReduceSpeed = new ParameterRequiredEventArgs(typeof(TParamMCurrentReduceSpeed));

      InvokeOnParameterRequired(paramMVoltageFailsafe);
      InvokeOnParameterRequired(paramRCBMotorCurrent);
      InvokeOnParameterRequired(paramRPMReduction);
      InvokeOnParameterRequired(paramRegulatorSelect);
      InvokeOnParameterRequired(paramMCurrentReduceSpeed);

      // One missing dependent aborts the whole update; earlier Enabled states stay as they were.
      if (paramMVoltageFailsafe.Parameter == null
        || paramRCBMotorCurrent.Parameter == null
        || paramRPMReduction.Parameter == null
        || paramRegulatorSelect.Parameter == null
        || paramMCurrentReduceSpeed.Parameter == null)
        return;

      // Short-circuit braking turns all five dependents off.
      if (EnumValue == ParamBrakingUnitType.ShortCircuitBraking)
      {
        paramMVoltageFailsafe.Parameter.Enabled = false;
        paramRCBMotorCurrent.Parameter.Enabled = false;
        paramRPMReduction.Parameter.Enabled = false;
        paramRegulatorSelect.Parameter.Enabled = false;
        paramMCurrentReduceSpeed.Parameter.Enabled = false;
      }
      else if (EnumValue == ParamBrakingUnitType.ReverseCurrentBraking)
      {
        // Reverse-current braking enables only these two. The other three keep whatever state they
        // had, which other parameters' own enable logic may control.
        paramMVoltageFailsafe.Parameter.Enabled = true;
        paramRegulatorSelect.Parameter.Enabled = true;
      }
      else
      {
        // Any other value is treated like short-circuit braking and disables all five.
        paramMVoltageFailsafe.Parameter.Enabled = false;
        paramRCBMotorCurrent.Parameter.Enabled = false;
        paramRPMReduction.Parameter.Enabled = false;
        paramRegulatorSelect.Parameter.Enabled = false;
        paramMCurrentReduceSpeed.Parameter.Enabled = false;
      }
    }
  }
}
