/*
 * Abstract int-backed variant of the coverage rotation angle parameter. It reuses the
 * ParamCoverageRotationAngle unit and the same access table, forwards the subclass's identifier,
 * scaling, offset and limits to BaseParameterInt, and reports its predefined value as the default.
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
    public abstract class ParamGenericCoverageRotationAngle : BaseParameterInt
    {
        /// <summary>
        /// Adds false and 0 as the final two base arguments; these are the same for every subclass.
        /// </summary>
        protected ParamGenericCoverageRotationAngle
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
                false,
                0
            )
        {
        }

        /// <summary>
        /// Returns DefaultValue rather than the current value, so the predefined value tracks
        /// whatever default the base holds.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                return this.DefaultValue;
            }
        }

        /// <summary>
        /// Read-only at level None; read-write for User and Admin.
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
