/*
 * Defines the maintenance tool lock as a byte parameter with two selectable items, 0 and 1, shown
 * with the default stop and ergo stop texts. Users and admins may read and write it. The default
 * byte passed to the base is 0, which is the default stop entry.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.ToolLock
{
    public class ParamToolLock :BaseParameterByteValue
    {

         /// <summary>
         /// The base receives both static tables. C# fills them before the first instance exists,
         /// so declaring them after the constructor makes no difference.
         /// </summary>
         public ParamToolLock()

            : base(DiagnosticHandler.Services.Identifiers.DataIdentifierType.MaintenanceToolLock,paramAccessTypes,validItems,0)
        {        
        }

        /// <summary>
        /// Only the bytes 0 and 1 have entries; no other value is listed.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
	        {0,ParamErgoStopValues.DefaultStop},
	        {1,ParamErgoStopValues.ErgoStop}
        };

        private static readonly Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType> paramAccessTypes =
          new Dictionary<DiagnosticHandler.Services.ParameterAccessLevel, DiagnosticHandler.Services.ParameterAccessType>()
        {
	        {DiagnosticHandler.Services.ParameterAccessLevel.None, DiagnosticHandler.Services.ParameterAccessType.None},
	        {DiagnosticHandler.Services.ParameterAccessLevel.User, DiagnosticHandler.Services.ParameterAccessType.ReadWrite},
	        {DiagnosticHandler.Services.ParameterAccessLevel.Admin, DiagnosticHandler.Services.ParameterAccessType.ReadWrite}
        };

    }

  
}
