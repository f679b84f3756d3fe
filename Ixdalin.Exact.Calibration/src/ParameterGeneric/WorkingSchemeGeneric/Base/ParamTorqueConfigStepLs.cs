/*
 * Read-only torque parameter for the Ls step, following ParamTorqueConfigStep1 but keyed to the Ls
 * coverage unit. AllParametersAvailableNow subscribes to that unit's value changes. It then reads
 * the full scale from the device type into PhysicalMaximum, fixes the minimum at 0.5, and raises
 * the min/max/scaling event. Any later Ls unit value other than 0x03 sets the value to the
 * maximum.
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
    public class ParamTorqueConfigStepLs : BaseParameterByteNew
    {
        public ParamTorqueConfigStepLs(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling,
            decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum,
            ParameterUnits.ParamTorque, 1)
        {
        }

        /// <summary>
        /// Returns PhysicalDefaultValue instead of the current value.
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

            ParameterRequiredEventArgs paramLsCoverageUnitArgs = new ParameterRequiredEventArgs(typeof(ParamLsCoverageUnit));
            // If the request does not supply a ParamLsCoverageUnit, the as-cast yields null and
            // this parameter never hears about Ls unit changes.
            InvokeOnParameterRequired(paramLsCoverageUnitArgs);
            ParamLsCoverageUnit paramLsCoverageUnit = paramLsCoverageUnitArgs.Parameter as ParamLsCoverageUnit;
            if (paramLsCoverageUnit != null)
            {
                paramLsCoverageUnit.OnValueChanged += this.ParamLsCoverageUnit_OnValueChanged;
            }

            //building bounds limits of this module
            ParameterRequiredEventArgs paramParamDeviceTypeArgs = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
            InvokeOnParameterRequired(paramParamDeviceTypeArgs);
            ParamDeviceType paramParamDeviceType = paramParamDeviceTypeArgs.Parameter as ParamDeviceType;
            // New limits are built only for a device type that differs from its default. Otherwise
            // the constructor's limits stay and no event fires.
            if (paramParamDeviceType != null && paramParamDeviceType.Value != paramParamDeviceType.DefaultValue)
            {

                try
                {
                    // The split count of 3 keeps any further hyphens in the last piece, so only
                    // the middle field is used. For example, X-100-Y-Z yields X, 100 and Y-Z,
                    // giving a maximum of 100.
                    String[] SplitStringOnHyphen = paramParamDeviceType.Value.Split(new string[] { "-" }, 3, StringSplitOptions.None);
                    // Without any hyphen this index throws. The catch then shows the exception in
                    // a modal message box, and the limits keep their earlier values.
                    string fullScale = SplitStringOnHyphen[1];
                    if (fullScale != "")
                    {
                        // Convert.ToDecimal uses the invariant culture; non-numeric text
                        // throws and leaves the earlier limits unchanged.
                        this.PhysicalMaximum = Convert.ToDecimal(fullScale, System.Globalization.CultureInfo.InvariantCulture);
                        this.PhysicalMinimum = 0.5M;
                       
                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum "+ fullScale);
                    }
                    else
                    {
                        // An empty middle field, as in X--Y, gives a maximum of 2 with the usual
                        // 0.5 minimum.
                        this.PhysicalMaximum = 2;
                        this.PhysicalMinimum = 0.5M;

                        Console.WriteLine("Robin --> inside ParamTorqueConfigurations: PhysicalMaximum " + fullScale);
                    }
                }
                catch (Exception ex)//if it fails, probably there is no Type info
                {
                    MessageBox.Show("Inside Torque Signal param: " + ex.ToString());
                }

                // Fired after the try/catch regardless of success, so listeners reload the limits
                // even after an exception.
                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        void ParamLsCoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            // Only a ParamLsCoverageUnit sender is acted on.
            ParamLsCoverageUnit paramLsCoverageUnit = sender as ParamLsCoverageUnit;
            if (paramLsCoverageUnit != null)
            {
                ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(paramLsCoverageUnit.Value);
            }
        }

        private void ChangeInitialMaximumOfParticularStep1TorqueBasedOnCoverageUnit(byte value)
        {
            // Every Ls unit value except 0x03 sets the current value to the maximum, so a full
            // scale of 100 makes it 100. A value of 0x03 changes nothing and raises no event.
            if (value != 0x03)
            {
                PhysicalValue = PhysicalMaximum;

                InvokeOnPhysicalMinMaxScalingChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Read-only at every listed level, Admin included.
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
