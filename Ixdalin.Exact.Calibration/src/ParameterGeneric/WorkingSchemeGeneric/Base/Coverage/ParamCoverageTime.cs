/*
 * Abstract byte-sized coverage-time parameter, built the same way as ParamCoverageRotationAngle.
 * It differs only in its unit, ParamCoverageTime, and in a trailing base argument of 1 instead of
 * 0. Subclasses provide the identifier, default, scaling, offset and physical limits.
 */
using System.Collections.Generic;

using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Keywords;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.ParamPreDefined;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage
{
    public abstract class ParamCoverageTime : BaseParameterByte
    {
        /// <summary>
        /// The access table handed to the base is static, so it is initialised before this
        /// constructor first runs, even though it is declared below it.
        /// </summary>
        protected ParamCoverageTime
        (
            DataIdentifierType dataIdentifier,
            decimal physicalDefaultValue,
            decimal scaling,
            decimal physicalOffset,
            decimal physicalMinimum,
            decimal physicalMaximum
        )
            : base
            (
                dataIdentifier,
                paramAccessTypes,
                physicalDefaultValue,
                scaling,
                physicalOffset,
                physicalMinimum,
                physicalMaximum,
                ParameterUnits.ParamCoverageTime,
                1
            )
        {
        }

        /// <summary>
        /// None gets read-only access; User and Admin get read-write.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
        new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ ParameterAccessLevel.None, ParameterAccessType.ReadOnly },
			{ ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
		};
    }
}
