/*
 * Declares the buzzer setting as a byte parameter with no logic of its own; the constructor hands
 * the base class the buzzer identifier, an access table and a table of accepted bytes with
 * localized labels.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.Buzzer
{
    using Ixdalin.Exact.Calibration.Localization;
    using Ixdalin.Exact.Calibration.Parameter.Base;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System.Collections.Generic;

    public class ParamBuzzerUsed : BaseParameterByteValue
    {
        public ParamBuzzerUsed()
            : base(
                DataIdentifierType.Buzzer,
                paramAccessTypes,
                validItems,
                0)
        {
        }

        /// <summary>
        /// Only 0x00 and 0x01 are listed, with 0x00 labelled as the buzzer being used and 0x01 as
        /// not used.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamBuzzerUsedValues.BuzzerIsUsed },
            { 0x01, ParamBuzzerUsedValues.BuzzerIsNotUsed },
        };

        /// <summary>
        /// No access level listed here gets write access to the buzzer setting.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly },
        };

    }
}
