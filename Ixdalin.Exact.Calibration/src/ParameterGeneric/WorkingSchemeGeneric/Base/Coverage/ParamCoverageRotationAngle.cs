/*
 * Abstract byte-sized parameter for a coverage rotation angle. Subclasses supply the identifier
 * and the physical default, scaling, offset and limits. This class adds a fixed access table and
 * the ParamCoverageRotationAngle unit, then hands everything to BaseParameterByte.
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
    public abstract class ParamCoverageRotationAngle : BaseParameterByte
    {
        /// <summary>
        /// This constructor passes a trailing 0 to the base, where ParamCoverageTime passes 1. The
        /// access table is a static field, so it is already initialised here: static initialisers
        /// run before the first instance is built.
        /// </summary>
        protected ParamCoverageRotationAngle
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
                ParameterUnits.ParamCoverageRotationAngle,
                0
            )
        {
        }

        /// <summary>
        /// Level None may only read the value; User and Admin may change it.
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
