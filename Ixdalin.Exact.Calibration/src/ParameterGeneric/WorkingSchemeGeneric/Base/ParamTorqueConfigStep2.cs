/*
 * Read-only step-2 torque parameter with the same logic as ParamTorqueConfigStep1, but driven by
 * the G1 coverage unit. AllParametersAvailableNow subscribes to that unit's changes. It then takes
 * the full scale from the device type as PhysicalMaximum, sets a 0.5 minimum, and raises the
 * min/max/scaling event. A G1 unit value other than 0x03 later sets the value to the maximum.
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
    public class ParamTorqueConfigStep2 : BaseParameterByteNew
    {
        public ParamTorqueConfigStep2(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling,
            decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum,
            ParameterUnits.ParamTorque, 1)
        {
        }

        /// <summary>
        /// Reports PhysicalDefaultValue, not the current value.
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

            ParameterRequiredEventArgs paramGenericG1CoverageUnitArgs = new ParameterRequiredEventArgs(typeof(ParamGenericG1CoverageUnit));
            // When the request yields nothing of type ParamGenericG1CoverageUnit, the as-cast
            // gives null and no change handler is attached.
            InvokeOnParameterRequired(paramGenericG1CoverageUnitArgs);
            ParamGenericG1CoverageUnit paramGenericG1CoverageUnit = paramGenericG1CoverageUnitArgs.Parameter as ParamGenericG1CoverageUnit;
            if (paramGenericG1CoverageUnit != null)
            {
                paramGenericG1CoverageUnit.OnValueChanged += this.ParamGenericG1CoverageUnit_OnValueChanged;
            }

            //building bounds limits of this module
            ParameterRequiredEventArgs paramParamDeviceTypeArgs = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
            InvokeOnParameterRequired(paramParamDeviceTypeArgs);
            ParamDeviceType paramParamDeviceType = paramParamDeviceTypeArgs.Parameter as ParamDeviceType;
            // Only a device type that differs from its default triggers new limits. Otherwise the
            // constructor limits remain and no event is raised.
            if (paramParamDeviceType != null && paramParamDeviceType.Value != paramParamDeviceType.DefaultValue)
            {

                try
                {
                    // With at most three pieces, extra hyphens stay in the last piece. For
                    // example, X-20-Y-Z splits into X, 20 and Y-Z, giving a maximum of 20.
                    String[] SplitStringOnHyphen = paramParamDeviceType.Value.Split(new string[] { "-" }, 3, StringSplitOptions.None);
                    // A device type without a hyphen yields a one-element array, so this index
                    // throws and the catch displays the exception in a modal message box, leaving
                    // the limits as they were.
                    string fullScale = SplitStringOnHyphen[1];
                    if (fullScale != "")
                    {
                        // Culture-invariant parse. If it fails, the catch leaves the previous
                        // limits unchanged.
                        this.PhysicalMaximum = Convert.ToDecimal(fullScale, System.Globalization.CultureInfo.InvariantCulture);
                        this.PhysicalMinimum = 0.5M;
                       
                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum "+ fullScale);
                    }
                    else
                    {
                        // An empty middle field, as in X--Y, sets the maximum to 2; the minimum is
                        // 0.5 as in the other branch.
                        this.PhysicalMaximum = 2;
                        this.PhysicalMinimum = 0.5M;

                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum " + fullScale);
                    }
                }
                catch (Exception ex)//if it fails, probably there is no Type info
                {
                    MessageBox.Show("Inside Torque Signal param: " + ex.ToString());
                }

                // Raised after the try/catch on every path, including a failed parse, so listeners
                // refresh their view of the limits.
                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        void ParamGenericG1CoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            // Senders that are not ParamGenericG1CoverageUnit are ignored.
            ParamGenericG1CoverageUnit paramGenericG1CoverageUnit = sender as ParamGenericG1CoverageUnit;
            if (paramGenericG1CoverageUnit != null)
            {
                ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(paramGenericG1CoverageUnit.Value);
            }
        }

        private void ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(byte value)
        {
            // Any G1 unit value except 0x03 moves the current value to the maximum: a full scale
            // of 20 makes it 20. A value of 0x03 leaves both the value and the event untouched.
            if (value != 0x03)
            {
                PhysicalValue = PhysicalMaximum;

                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        /// <summary>
        /// All three listed levels get read-only access.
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
