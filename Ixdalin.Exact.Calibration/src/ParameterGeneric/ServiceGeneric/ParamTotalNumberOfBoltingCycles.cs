/*
 * Defines the total bolting cycle count as an integer parameter that users and admins can only
 * read. It is excluded from restore-all. The predefined value used after a factory reset is just
 * the base default, with no device lookup.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric
{
    /// <summary>
    /// Total Number Of Bolting Cycles
    /// </summary>
    public class ParamTotalNumberOfBoltingCycles : BaseParameterInt
    {
        /// <summary>
        /// The arguments match ParamErrorCounter: the largest numeric value is int.MaxValue
        /// (2147483647), and the unit string is empty.
        /// </summary>
        public ParamTotalNumberOfBoltingCycles()
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.TotalNumberOfBoltingCycles, paramAccessTypes, decimal.Zero, (decimal)1.0, decimal.Zero, decimal.Zero, (decimal)int.MaxValue, string.Empty, false, 0)
        {
            //don't restore from bac up during restore all - information only
            RestoreDuringRestoreAll = false;
        }

        /// <summary>
        /// Value after factory reset, backup not available
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                // DefaultValue is cast to decimal to satisfy the override's return type.
                return (decimal)DefaultValue;
            }
        }

        #region Access

        /// <summary>
        /// ReadOnly for User and Admin, and None for the None level.
        /// </summary>
        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadOnly},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadOnly}
        };

        #endregion
        
    }
}
