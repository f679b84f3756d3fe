/*
 * Defines the byte-backed calibration parameter for the change-in-direction pause, tied to
 * DataIdentifierType.ChangeInDirectionPause. Its access rights per level and its fixed numeric
 * settings are all handed to BaseParameterByte, which interprets them.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamChangeInDirectionPause : BaseParameterByte
    {
        /// <summary>
        /// Every instance shares this table. The None level is mapped to ReadOnly, while User and
        /// Admin are mapped to access type None, with whatever meaning the base class gives these
        /// types.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
            new Dictionary<ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.User, ParameterAccessType.None},
                {ParameterAccessLevel.Admin, ParameterAccessType.None}
            };

        /// <summary>
        /// The five decimal values, the unit and 2u are passed by position, so their meaning comes
        /// from the order of BaseParameterByte's constructor parameters.
        /// </summary>
        public ParamChangeInDirectionPause() : base(DataIdentifierType.ChangeInDirectionPause, paramAccessTypes,
            0.5m,                           0.05m,          0.0m,            0.05m,      1.0m,              ParameterUnits.ParamChangeInDirectionPause, 2u)
        {
        }
    }
}
