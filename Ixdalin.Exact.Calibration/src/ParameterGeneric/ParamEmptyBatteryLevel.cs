/*
 * Declares the empty-battery-level parameter as a fixed setup of BaseParamEmptyBattery. The
 * constructor passes the base a data identifier cast from 247, the access table below, five fixed
 * decimal values, the string "mA" and 0, and adds no logic of its own.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    /// <summary>
    /// This parameter stores the empty battery level.
    /// </summary>
    public class ParamEmptyBatteryLevel : BaseParamEmptyBattery
    {
        /// <summary>
        /// Only Admin may read and write; None and User get no access. The table is static, so
        /// every instance shares this one dictionary.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.None},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public ParamEmptyBatteryLevel()
                : base((DataIdentifierType)247, paramAccessTypes, 10400.0M, 100.0M, 0.0M, 9000.0M, 12500.0M, "mA", 0)
        {
        }
    }
}
