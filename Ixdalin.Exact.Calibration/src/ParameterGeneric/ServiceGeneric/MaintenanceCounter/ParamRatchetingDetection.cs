/*
 * Declares the ratcheting detection switch as a byte parameter with two labelled choices, 0x00 for
 * OFF and 0x01 for ON. The base receives the identifier, the access table and a default of 0x00,
 * so a new instance starts at OFF.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.Calibration.Tools.Journal;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MaintenanceCounter
{
    public class ParamRatchetingDetection : BaseParameterByteValue
    {
        /// <summary>
        /// Labels come from ParamRatchetingValues; ParamRatchetingLock uses the same byte-to-label
        /// pairs.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamRatchetingValues.OFF },
            { 0x01, ParamRatchetingValues.ON }
        };

        /// <summary>
        /// None can only read the switch, while User and Admin may change it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// The default 0x00 matches the OFF entry of validItems.
        /// </summary>
        public ParamRatchetingDetection()
            : base(DataIdentifierType.RatchetingDetection, paramAccessTypes, validItems, 0x00)
        {

        }
    }
}
