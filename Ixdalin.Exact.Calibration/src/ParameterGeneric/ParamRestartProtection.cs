/*
 * Declares the restart-protection parameter as a BaseParameterByte set up entirely by its
 * constructor. It passes identifier 0x10, the access table below, five fixed decimal values, the
 * ParameterUnits.ParamRestartProtection text and 1.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
	/// <summary>
	/// This parameter stores the restart protection.
	/// </summary>
	public class ParamRestartProtection : BaseParameterByte
	{
		/// <summary>
		/// User and Admin can read and write; None has no access.
		/// </summary>
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
			{ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
			{ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};


		/// <summary>
        /// Constructor.
		/// </summary>
		public ParamRestartProtection()
			: base((DataIdentifierType)0x10, paramAccessTypes, 0.7M, 0.1M, 0.0M, 0.1M, 1.0M, ParameterUnits.ParamRestartProtection, 1)
		{
		}
	}
}
