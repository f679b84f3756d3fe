/*
 * Defines the error counter as an integer parameter that users and admins may only read. It is
 * left out of restore-all. Its predefined value is simply the base default, so no device table
 * lookup takes place, unlike the device-driven parameters.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric
{
    /// <summary>
    /// Message Counter
    /// </summary>
    public class ParamErrorCounter : BaseParameterInt
    {
        /// <summary>
        /// The largest numeric argument is int.MaxValue, 2147483647, which converts exactly to
        /// decimal. The string slot, which holds a unit name in ParamRuntimeCounter, is empty here.
        /// </summary>
        public ParamErrorCounter()
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.ErrorCounter, paramAccessTypes, decimal.Zero, (decimal)1.0, decimal.Zero, decimal.Zero, (decimal)int.MaxValue, string.Empty, false, 0)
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
                // DefaultValue is cast to decimal to match the return type of the override.
                return (decimal)DefaultValue;
            }
        }


        /// <summary>
        /// Users and admins get ReadOnly, and the None level gets no access.
        /// </summary>
        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadOnly},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadOnly}
        };
    }
}
