/*
 * Holds a torque value whose limits come from the device type and whose value follows the G4
 * coverage unit. AllParametersAvailableNow completes the base setup, asks the owner for the G4
 * coverage-unit parameter and subscribes to it. It then splits the device type string to set
 * PhysicalMaximum and PhysicalMinimum before raising the min/max/scaling event. Later
 * coverage-unit changes push the value to the current maximum.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
	public class ParamTorqueConfigStep5 : BaseParameterByteNew
	{
		/// <summary>
		/// No access level can write this value; it is changed only by the handlers and limit
		/// updates here.
		/// </summary>
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
			{ ParameterAccessLevel.User, ParameterAccessType.ReadOnly },
			{ ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly }
		};

		public ParamTorqueConfigStep5(DataIdentifierType dataIdentifier,
									decimal physicalDefaultValue,
									decimal scaling,
									decimal physicalOffset,
									decimal physicalMinimum,
									decimal physicalMaximum)
			: base(dataIdentifier,
					paramAccessTypes,
					physicalDefaultValue,
					scaling,
					physicalOffset,
					physicalMinimum,
					physicalMaximum,
					ParameterUnits.ParamTorque,
					1u)
		{
		}

		/// <summary>
		/// Returns the physical default as the predefined value, not any limit taken from the
		/// device type.
		/// </summary>
		public override decimal PreDefinedValue
		{
			get
			{
				return PhysicalDefaultValue;
			}
		}

		public override void AllParametersAvailableNow()
		{
			base.AllParametersAvailableNow();

			#region ParamGenericG4CoverageUnit

			ParameterRequiredEventArgs paramG4coverageUnitArgs = new ParameterRequiredEventArgs(typeof(ParamGenericG4CoverageUnit));
			InvokeOnParameterRequired(paramG4coverageUnitArgs);

			if (paramG4coverageUnitArgs.Parameter is ParamGenericG4CoverageUnit paramG4coverageUnit)
			{
				paramG4coverageUnit.OnValueChanged += ParamGenericG4CoverageUnit_OnValueChanged;
			}
			#endregion

			#region ParamDeviceType
			ParameterRequiredEventArgs paramDeviceTypeArgs = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
			InvokeOnParameterRequired(paramDeviceTypeArgs);

			if (paramDeviceTypeArgs.Parameter is ParamDeviceType paramDeviceType)
			{
				// check if default is present or not
				if (paramDeviceType.Value != paramDeviceType.DefaultValue)
				{
					try
					{
						// Only the segment after the first '-' counts: "X-1.5" gives 1.5,
						// "A-1.5-B" also gives 1.5, and "X-" gives an empty segment and the
						// fallback maximum 2.
						string[] SplitMaximumTorqueParam = paramDeviceType.Value.Split('-');
						// With no '-' in the string there is no second segment, so this throws;
						// the catch shows the exception and neither limit changes.
						string MaximumTorque = SplitMaximumTorqueParam[1];
						if (MaximumTorque != "")
						{
							// Convert.ToDecimal uses the invariant culture, so the dot in the type
							// name is the decimal separator on every machine.
							this.PhysicalMaximum = System.Convert.ToDecimal(MaximumTorque, System.Globalization.CultureInfo.InvariantCulture);
							this.PhysicalMinimum = 0.5M;
							System.Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum " + MaximumTorque);
						}
						else
						{
							this.PhysicalMaximum = 2;
							this.PhysicalMinimum = 0.5M;
							System.Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum " + MaximumTorque);
						}

					}
					catch (System.Exception ex)
					{
						// A failed decimal conversion also reaches this catch, before any limit is
						// assigned.
						MessageBox.Show("Inside Torque Signal param: " + ex.ToString());
					}

					// Raised even after a caught exception, so listeners refresh the limits
					// whether or not they were updated.
					InvokeOnPhysicalMinMaxScalingChanged(new System.EventArgs());
				}
			}
			#endregion
		}

		void ParamGenericG4CoverageUnit_OnValueChanged(object sender, System.EventArgs e)
		{
			if (sender is ParamGenericG4CoverageUnit parameterByteValue)
			{
				ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(parameterByteValue.Value);
			}
		}

		private void ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(byte value)
		{
			// Every coverage-unit byte except 0x03 sets the value to PhysicalMaximum and notifies
			// listeners; 0x03 leaves everything unchanged.
			if (value != 0x03)
			{
				this.PhysicalValue = PhysicalMaximum;
				InvokeOnPhysicalMinMaxScalingChanged(new System.EventArgs());
			}
		}
	}
}
