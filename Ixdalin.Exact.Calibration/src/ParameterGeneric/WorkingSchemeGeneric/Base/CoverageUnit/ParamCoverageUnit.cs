/*
 * Provides a byte parameter that picks how coverage is measured (rotation angle, time or clutch
 * signal) and enables only the matching sibling parameter. The two siblings are looked up by type
 * through the parameter-required event, using the first two generic arguments. If either lookup
 * returns nothing, enablement is left unchanged. The rule is applied when all parameters become
 * available and on every value change, with the handler attached in the constructor.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.CoverageUnit 
{
    public abstract class ParamCoverageUnit<TParamCoverageTime, TParamCoverageRotationAngle, TParamLsMotorCurrent> : BaseParameterByteValue
    {
        private static readonly Dictionary<byte, string>
            validItems = new Dictionary
                             <byte, string>
            {
                {(byte) ParamCoverageUnitType.RotationAngle, ParamCoverageUnitValues.RotationAngle},
                {(byte) ParamCoverageUnitType.Time, ParamCoverageUnitValues.Time},
                {(byte) ParamCoverageUnitType.ClutchSignal, ParamCoverageUnitValues.ClutchSignal}
            };

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
            };

        /// <summary>
        /// When withTorque is false, ClutchSignal is dropped from the valid items. The dictionary
        /// is static, so the removal is shared by every instance of the same closed generic type,
        /// and later removals find nothing left to remove.
        /// </summary>
        protected ParamCoverageUnit(DataIdentifierType dataIdentifier, byte defaultValue, bool withTorque)
            : base(dataIdentifier, paramAccessTypes, validItems, defaultValue)
        {
            if (withTorque == false)
            {
                validItems.Remove((byte)ParamCoverageUnitType.ClutchSignal);
            }

            OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
        }

        public ParamCoverageUnitType EnumValue
        {
            get { return (ParamCoverageUnitType)Value; }
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // Applies the rule for the value held at the moment all parameters become available.
            EnableParametersByValue();
        }

        private void ParamImsCoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            ParameterRequiredEventArgs paramTimeEventArgs
                = new ParameterRequiredEventArgs(typeof(TParamCoverageTime));
            ParameterRequiredEventArgs paramRotationAngleEventArgs =
                new ParameterRequiredEventArgs(typeof(TParamCoverageRotationAngle));
            InvokeOnParameterRequired(paramTimeEventArgs);
            InvokeOnParameterRequired(paramRotationAngleEventArgs);

            // Both siblings must be found; if either is missing, no Enabled flag is touched.
            if (paramTimeEventArgs.Parameter == null || paramRotationAngleEventArgs.Parameter == null)
            {
                return;
            }

            // Example: a Value holding the Time byte enables the time parameter and disables the
            // angle one, while ClutchSignal or any other byte disables both.
            if (EnumValue == ParamCoverageUnitType.RotationAngle)
            {
                paramTimeEventArgs.Parameter.Enabled = false;
                paramRotationAngleEventArgs.Parameter.Enabled = true;
            }
            else if (EnumValue == ParamCoverageUnitType.Time)
            {
                paramTimeEventArgs.Parameter.Enabled = true;
                paramRotationAngleEventArgs.Parameter.Enabled = false;
            }
            else
            {
                paramTimeEventArgs.Parameter.Enabled = false;
                paramRotationAngleEventArgs.Parameter.Enabled = false;
            }
        }
    }
}
