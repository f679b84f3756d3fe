/*
 * A byte choice of coverage unit (rotation angle, time and optionally torque) that enables
 * whichever of two sibling parameters matches the choice. The type arguments name those siblings;
 * each pass asks for them by type through InvokeOnParameterRequired rather than keeping
 * references. The constructor subscribes to the parameter's own value changes, and
 * AllParametersAvailableNow applies the current choice once the group is complete. Rotation angle
 * enables only the angle parameter, time only the time parameter, and torque neither.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.CoverageUnit
{
    public enum ParamCoverageUnitType : byte
    {
        RotationAngle = 0,
        Time = 1,
        Torque = 2
    }

    public abstract class ParamCoverageUnit<TParamCoverageTime, TParamCoverageRotationAngle> : BaseParameterByteValue
    {
		#region private static readonly members
        /// <summary>
        /// Master table of all three choices; each instance works from a copy built by
        /// GetValidItems.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string> {
		    { 0, ParamCoverageUnitValues.RotationAngle },
		    { 1, ParamCoverageUnitValues.Time },
		    { 2, ParamCoverageUnitValues.Torque }
		};
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType> {
			{ ParameterAccessLevel.None, ParameterAccessType.None },
		    { ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
		    { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
		};
		#endregion private static readonly members

		#region constructor
        /// <summary>
        /// With withTorque false only values 0 and 1 are offered.
        /// </summary>
        protected ParamCoverageUnit(DataIdentifierType dataIdentifier, byte defaultValue, bool withTorque)
			: base(dataIdentifier, paramAccessTypes, GetValidItems(withTorque), defaultValue)
		{
            OnValueChanged += ParamImsCoverageUnit_OnValueChanged;
		}
		#endregion constructor

		#region methods
        private static Dictionary<byte, string> GetValidItems(bool withTorque)
        {
            // Copies the shared static table so removing Torque never alters it for other
            // instances.
            Dictionary<byte, string> items = new Dictionary<byte, string>(validItems);
            if (!withTorque)
            {
                items.Remove((byte)ParamCoverageUnitType.Torque);
            }
            return items;
        }

        public ParamCoverageUnitType EnumValue
        {
            get
            {
                return (ParamCoverageUnitType)Value;
            }
        }

		public override void AllParametersAvailableNow()
		{
			base.AllParametersAvailableNow();
            EnableParametersByValue();
		}
        private void ParamImsCoverageUnit_OnValueChanged(object sender, EventArgs e)
        {
            EnableParametersByValue();
        }

        private void EnableParametersByValue()
        {
            // Each request is read back through its Parameter property after the call; the lookup
            // repeats on every pass.
            ParameterRequiredEventArgs ue = new ParameterRequiredEventArgs(typeof(TParamCoverageTime));
            ParameterRequiredEventArgs ua = new ParameterRequiredEventArgs(typeof(TParamCoverageRotationAngle));
            InvokeOnParameterRequired(ue);
            InvokeOnParameterRequired(ua);

            // If either sibling is not supplied, neither is touched and both keep their previous
            // Enabled state.
            if (ue.Parameter != null && ua.Parameter != null)
            {
                if (EnumValue == ParamCoverageUnitType.RotationAngle)
                {
                    ue.Parameter.Enabled = false;
                    ua.Parameter.Enabled = true;
                }
                else if (EnumValue == ParamCoverageUnitType.Time)
                {
                    ue.Parameter.Enabled = true;
                    ua.Parameter.Enabled = false;
                }
                else
                {
                    // Reached for Torque (2) and any other value, disabling both.
                    ue.Parameter.Enabled = false;
                    ua.Parameter.Enabled = false;
                }
            }
        }
		#endregion methods
    }
}
