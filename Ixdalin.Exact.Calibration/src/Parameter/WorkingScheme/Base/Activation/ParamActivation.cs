/*
 * A two-state byte parameter that, once every parameter of its group exists, keeps the group's
 * other parameters disabled unless its own value is Active. AllParametersAvailableNow must run
 * before this takes effect: it subscribes to the parameter's own value changes and applies the
 * current state at once, and every later change reapplies it. Access is none at level None and
 * read-write for User and Admin.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Activation
{
    #region public enums
    public enum ParamActivationType : byte
	{
		Inactive = 0,
		Active = 1,
	}
	#endregion public enums

    public abstract class ParamActivation : BaseParameterByteValue
    {
		/// <summary>
		/// Display texts keyed by the enum's byte values; the base receives this table as the
		/// allowed choices.
		/// </summary>
		private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
		{
		    { (byte)ParamActivationType.Inactive, ParamActivationValues.Inactive },
		    { (byte)ParamActivationType.Active, ParamActivationValues.Active }
		};
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};

		#region constructor
		protected ParamActivation(DataIdentifierType dataIdentifier, ParamActivationType defaultValue)
			: base(dataIdentifier, paramAccessTypes, validItems, (byte)defaultValue)
		{
		}
		#endregion constructor

		#region properties
        [XmlIgnore]
		public ParamActivationType EnumValue
		{
            // Reads the stored byte as the enum, so 0 is Inactive and 1 is Active.
            get { return (ParamActivationType)Value; }
		}
		#endregion properties

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // Subscribing here rather than in the constructor means value changes only toggle the
            // group once its parameters are known.
            OnValueChanged += ParamActivation_OnValueChanged;
            EnableParametersByValue();
        }

        void ParamActivation_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            bool changeMode;
            // changeMode is the GlobalDisabled flag given to the others: false when Active, true
            // for every other value.
            if (EnumValue == ParamActivationType.Active)
            {
                changeMode = false;
            }
            else
            {
                changeMode = true;
            }
            foreach (var param in Parent.AllParametersByAccessLevel)
            {
                // Skips itself so the activation switch stays usable while the rest are disabled.
                if (param != this)
                {
                    param.GlobalDisabled = changeMode;
                }
            }
        }
    }
}
