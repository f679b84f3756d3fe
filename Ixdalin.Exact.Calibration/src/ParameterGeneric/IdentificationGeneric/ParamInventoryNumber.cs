/*
 * Declares the inventory number as a string parameter with no logic of its own, handing the base
 * class the inventory-number identifier, an access table, an empty initial string and the numbers
 * 25 and 0.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric
{
    using Ixdalin.Exact.Calibration.Parameter.Base;
    using Ixdalin.Exact.DiagnosticHandler.Services;
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System.Collections.Generic;

    public class ParamInventoryNumber : BaseParameterString
    {
        public ParamInventoryNumber()
            : base(
                DataIdentifierType.InventoryNumber,
                paramAccessTypes,
                string.Empty,
                25,
                0)
        {
        }

        /// <summary>
        /// User and Admin may only read this value, unlike the serial number, which both can write;
        /// None gets no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None, ParameterAccessType.None },
            { ParameterAccessLevel.User, ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly },
        };
    }
}
