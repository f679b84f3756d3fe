/*
 * Defines a byte-valued calibration parameter for the ErgoStopMode data identifier, built like the
 * direction switch parameter. The constructor passes the base class a static table of two allowed
 * bytes with localized labels, plus a static table of access types per level.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ErgoStop
{
	public class ParamErgoStopMode : BaseParameterByteValue
	{
		#region Constructor
		public ParamErgoStopMode()
			: base(DataIdentifierType.ErgoStopMode, paramAccessTypes, validItems, 0)
		{
		}
		#endregion

		#region readonly fields
        /// <summary>
        /// Byte 0 labels the default stop and byte 1 the ergo stop; no other byte is listed.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = 
            new Dictionary<byte, string>
            {
				{ 0, ParamErgoStopValues.DefaultStop },
				{ 1, ParamErgoStopValues.ErgoStop },
			};

		/// <summary>
		/// Every level, Admin included, maps to ReadOnly, so this table grants write access to
		/// none.
		/// </summary>
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = 
			new Dictionary<ParameterAccessLevel, ParameterAccessType>
			{
				{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
				{ ParameterAccessLevel.User, ParameterAccessType.ReadOnly },
				{ ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly },
			};
		#endregion
	}
}
