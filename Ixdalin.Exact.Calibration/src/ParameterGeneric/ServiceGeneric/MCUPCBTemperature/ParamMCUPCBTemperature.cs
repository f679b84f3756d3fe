/*
 * Defines the parameter for the MCBPCBTemperature data identifier on top of
 * BaseParameterMCUPCBTemp. It has no named items, no access at any level, and a default of 0. The
 * constructor hands both static tables and that default to the base, then excludes the parameter
 * from restore-all.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MCUPCBTemperature
{
    /// <summary>
    /// MCUPCBTemperature
    /// </summary>
    public class ParamMCUPCBTemperature : BaseParameterMCUPCBTemp
    {
        /// <summary>
        /// The static tables are passed in the base call. C# initializes static readonly fields
        /// before the first instance is built, so the base constructor receives them filled even
        /// though they are declared further down.
        /// </summary>
        public ParamMCUPCBTemperature()
            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.MCBPCBTemperature, paramAccessTypes, validItems, 0)
        {
            //don't restore from backup at restore all
             RestoreDuringRestoreAll = false;
        }

        #region Access

        
         private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
        };
         
        /// <summary>
        /// Every level, including Admin, maps to None.
        /// </summary>
        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
            new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.None}
        };

        #endregion


        
    }
}
