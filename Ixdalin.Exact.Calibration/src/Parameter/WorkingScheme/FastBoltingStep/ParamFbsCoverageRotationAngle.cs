/*
 * Integer coverage rotation angle parameter for the fast bolting step. It derives directly from
 * BaseParameterInt and supplies its own access table, units and numeric settings, and it exposes
 * its default as the predefined value.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep
{
	public class ParamFbsCoverageRotationAngle : BaseParameterInt
	{
		/// <summary>
		/// Access table for the three listed levels: None is mapped to ReadOnly, while User and
		/// Admin are mapped to ParameterAccessType.None.
		/// </summary>
		private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary
			<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None         , ParameterAccessType.ReadOnly},
			{ParameterAccessLevel.User        , ParameterAccessType.None},
			{ParameterAccessLevel.Admin, ParameterAccessType.None}
		};

		public ParamFbsCoverageRotationAngle()
			: base(DataIdentifierType.FbsCoverageRotationAngle, paramAccessTypes, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m,
			ParameterUnits.ParamCoverageRotationAngle, false, 0)
		{
		}

		/// <summary>
		/// Returns DefaultValue cast to decimal, so this follows whatever default the constructor
		/// handed to the base class.
		/// </summary>
		public override decimal PreDefinedValue
		{
			get { return (decimal) DefaultValue; }
		}
	}
}
