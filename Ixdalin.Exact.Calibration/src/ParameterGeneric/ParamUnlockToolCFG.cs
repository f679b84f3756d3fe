/*
 * Declares the lock-tool configuration as a byte parameter bound to DataIdentifierType.LockTool.
 * It accepts only the four codes in validItems, pairs each code with its display text, and is
 * read-write at every access level.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.Calibration.Localization;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamUnlockToolCFG : BaseParameterByteValue
    {
        /// <summary>
        /// Every access level gets ReadWrite, and this static table is shared by all instances.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>() 
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}       
        };

        /// <summary>
        /// Codes 0x00 and 0x01 take their texts from ParamWALFadeoutValues, while 0x02 and 0x03 use
        /// literal English strings.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>() 
        {
            { 0x00, ParamWALFadeoutValues.WAL_Active }, 
            { 0x01, ParamWALFadeoutValues.WAL_Inactive },
            { 0x02, "Lock Tool" },
            { 0x03, "Unlock Tool" }
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public ParamUnlockToolCFG()
            : base(DataIdentifierType.LockTool, paramAccessTypes, validItems, 3)
        {
        }
    }
}
