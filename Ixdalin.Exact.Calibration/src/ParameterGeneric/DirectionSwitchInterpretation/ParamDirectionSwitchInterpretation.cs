/*
 * Defines a byte-valued calibration parameter for the InterpretationLeftRightSwitch data
 * identifier. Its constructor hands BaseParameterByteValue two static tables: the allowed byte
 * values with their localized labels, and the access type granted at each access level.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.DirectionSwitchInterpretation
{
	public class ParamDirectionSwitchInterpretation : BaseParameterByteValue
	{
		#region Constructor
		/// <summary>
		/// The static dictionaries used in the base call are initialized before any instance is
		/// built, so declaring them below the constructor is harmless.
		/// </summary>
		public ParamDirectionSwitchInterpretation()
			: base(DataIdentifierType.InterpretationLeftRightSwitch, paramAccessTypes, validItems, 0)
		{
		}
		#endregion

		#region readonly fields
        /// <summary>
        /// Bytes 0 and 1 are the only listed values, each paired with a localized text.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = 
            new Dictionary<byte, string>
            {
				{ 0, ParamDirectionSwitchInterpretationValues.PositionRightIsScrewProgram },
				{ 1, ParamDirectionSwitchInterpretationValues.PositionRightIsLooseningScrews },
			};

		/// <summary>
		/// Only the None level is read-only; User and Admin may both read and write.
		/// </summary>
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = 
			new Dictionary<ParameterAccessLevel, ParameterAccessType>
			{
				{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
				{ ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
				{ ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite },
			};
		#endregion
	}
}
