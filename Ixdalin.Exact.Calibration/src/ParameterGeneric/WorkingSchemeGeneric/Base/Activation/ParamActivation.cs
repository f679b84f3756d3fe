/*
 * Provides an on/off switch parameter for a working scheme that locks or unlocks its sibling
 * parameters once every parameter exists. When the stored byte isn't Active, every other parameter
 * of the parent gets GlobalDisabled set, and when it is Active the flag is cleared again. The
 * check runs once when all parameters become available, and again on each value change, because
 * the change handler is only attached at that point.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;



namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Activation
{
    public abstract class ParamActivation : BaseParameterByteValue
    {
        private static readonly Dictionary
            <byte, string>
            validItems = new Dictionary
                             <byte, string>
            {
                {(byte) ParamActivationType.Inactive, ParamActivationValues.Inactive},
                {(byte) ParamActivationType.Active, ParamActivationValues.Active}
            };

        private static readonly Dictionary
            <ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary
                                   <ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
            };

        protected ParamActivation(DataIdentifierType dataIdentifier, ParamActivationType defaultValue)
            : base(dataIdentifier, paramAccessTypes, validItems, (byte) defaultValue)
        {
        }

        /// <summary>
        /// Excluded from XML serialization because it is only a typed view of the stored byte
        /// Value.
        /// </summary>
        [XmlIgnore]
        public ParamActivationType EnumValue
        {
            get { return (ParamActivationType) Value; }
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();

            OnValueChanged += ParamActivation_OnValueChanged;
            EnableParametersByValue();
        }

        private void ParamActivation_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            // The flag is named enable but is written into GlobalDisabled: true (value isn't
            // Active) disables the siblings, and false re-enables them.
            bool enable = EnumValue != ParamActivationType.Active;
            foreach (BaseCalibrationParameter paramCalibration in Parent.AllParametersByAccessLevel)
            {
                // The switch itself is skipped so it stays editable, and parameters whose names
                // are listed in FailReadParameters keep whatever state they already have.
                if (paramCalibration != this && !CalibrationLib.FailReadParameters.Contains(paramCalibration.ToString()))
                    paramCalibration.GlobalDisabled = enable;
            }
        }
    }
}
