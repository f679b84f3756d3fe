/*
 * Read-only step-1 torque parameter whose limits come from the device type and whose value reacts
 * to the G0 coverage unit. AllParametersAvailableNow first subscribes to coverage-unit changes. It
 * then parses the full scale from the device type into PhysicalMaximum, fixes the minimum at 0.5,
 * and raises the min/max/scaling event. A later coverage-unit change to anything other than 0x03
 * moves the value to that maximum.
 */
using System;
using System.Collections.Generic;

using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Keywords;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.Calibration.Parameter.Generic;
using Ixdalin.Exact.Calibration.ParameterGeneric.ParamPreDefined;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base
{
    public class ParamTorqueConfigStep1 : BaseParameterByteNew
    {
        public ParamTorqueConfigStep1(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling,
            decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum,
            ParameterUnits.ParamTorque, 1)
        {
        }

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

            ParameterRequiredEventArgs paramGenericG0CoverageUnitArgs = new ParameterRequiredEventArgs(typeof(ParamGenericG0CoverageUnit));
            // If the request leaves Parameter null or of another type, the as-cast yields null and
            // no handler is attached, so coverage-unit changes are then ignored.
            InvokeOnParameterRequired(paramGenericG0CoverageUnitArgs);
            ParamGenericG0CoverageUnit paramGenericG0CoverageUnit = paramGenericG0CoverageUnitArgs.Parameter as ParamGenericG0CoverageUnit;
            if (paramGenericG0CoverageUnit != null)
            {
                paramGenericG0CoverageUnit.OnValueChanged += this.ParamGenericG0CoverageUnit_OnValueChanged;
            }

            //building bounds limits of this module
            ParameterRequiredEventArgs paramParamDeviceTypeArgs = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
            InvokeOnParameterRequired(paramParamDeviceTypeArgs);
            ParamDeviceType paramParamDeviceType = paramParamDeviceTypeArgs.Parameter as ParamDeviceType;
            // Limits are rebuilt only when the device type differs from its default. Otherwise the
            // constructor limits stay and no event is raised.
            if (paramParamDeviceType != null && paramParamDeviceType.Value != paramParamDeviceType.DefaultValue)
            {

                try
                {
                    // A split count of 3 keeps any further hyphens in the last piece, so only the
                    // middle field matters. For example, X-50-Y-Z gives X, 50 and Y-Z, so the
                    // maximum becomes 50.
                    String[] SplitStringOnHyphen = paramParamDeviceType.Value.Split(new string[] { "-" }, 3, StringSplitOptions.None);
                    // With no hyphen the array has one element, so this index throws. Control then
                    // goes to the catch, which shows the exception in a modal message box and
                    // leaves the limits untouched.
                    string fullScale = SplitStringOnHyphen[1];
                    if (fullScale != "")
                    {
                        // The parse uses the invariant culture. On failure the catch leaves the old
                        // limits in place.
                        this.PhysicalMaximum = Convert.ToDecimal(fullScale, System.Globalization.CultureInfo.InvariantCulture);
                        this.PhysicalMinimum = 0.5M;
                       
                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum "+ fullScale);
                    }
                    else
                    {
                        // An empty middle field, as in X--Y, falls back to a maximum of 2, with
                        // the same 0.5 minimum.
                        this.PhysicalMaximum = 2;
                        this.PhysicalMinimum = 0.5M;

                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum " + fullScale);
                    }
                }
                catch (Exception ex)//if it fails, probably there is no Type info
                {
                    MessageBox.Show("Inside Torque Signal param: " + ex.ToString());
                }

                // This event is raised after the try/catch whatever the outcome, so listeners
                // re-read the limits even when parsing failed.
                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        void ParamGenericG0CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            // Only a ParamGenericG0CoverageUnit sender is handled; any other sender is ignored.
            ParamGenericG0CoverageUnit paramGenericG0CoverageUnit = sender as ParamGenericG0CoverageUnit;
            if (paramGenericG0CoverageUnit != null)
            {
                ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(paramGenericG0CoverageUnit.Value);
            }
        }

        private void ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(byte value)
        {
            // For any unit value other than 0x03, the current value jumps to the maximum: with a
            // full scale of 50 it becomes 50. A value of 0x03 changes neither the value nor raises
            // the event.
            if (value != 0x03)
            {
                PhysicalValue = PhysicalMaximum;

                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Every listed level, Admin included, gets read-only access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
        new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
			{ ParameterAccessLevel.User, ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly }
		};
    }
}
