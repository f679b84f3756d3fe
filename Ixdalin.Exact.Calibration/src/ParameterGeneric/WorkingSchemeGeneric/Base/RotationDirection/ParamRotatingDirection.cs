/*
 * Abstract byte parameter for rotating direction that accepts two values: 0 for the preferred
 * direction and 1 for the non-preferred one. Their texts come from ParamRotatingDirectionValues.
 * Subclasses pass only the identifier and the default byte, and this class supplies the access and
 * value tables.
 */
using System;
using System.Collections.Generic;

using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Keywords;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.ParamPreDefined;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.RotationDirection
{
    public abstract class ParamRotatingDirection : BaseParameterByteValue
    {
        /// <summary>
        /// Both lookup tables are static fields, so they are ready before the base constructor
        /// receives them.
        /// </summary>
        protected ParamRotatingDirection
        (
            DataIdentifierType dataIdentifier,
            byte defaultValue
        )
            : base
            (
                dataIdentifier,
                paramAccessTypes,
                validItems,
                defaultValue
            )

        {
        }

        /// <summary>
        /// Keys are the stored byte values, and the values are their display texts.
        /// </summary>
        private static readonly Dictionary<byte, String> validItems =
        new Dictionary<byte, String>
        {
            { 0, ParamRotatingDirectionValues.PreferredDirection },
            { 1, ParamRotatingDirectionValues.NonPreferredDirection }
        };

        /// <summary>
        /// Level None can only read; User and Admin can also write.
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
