/*
 * Declares the serial number as a string parameter whose constructor gives the base class its
 * identifier, an access table, the initial text "1234567890" and the numbers 10 and 1; that text
 * has exactly 10 characters.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    using Ixdalin.Exact.Calibration.Parameter.Base;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System.Collections.Generic;

    public class ParamSerialNumber : BaseParameterString
    {
        public ParamSerialNumber()
            : base(
                DataIdentifierType.SerialNumber,
                paramAccessTypes,
                "1234567890",
                10,
                1)
        {
        }

        /// <summary>
        /// Unlike the inventory number, both User and Admin get read-write access here, while None
        /// gets no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite },
        };
    }
}
