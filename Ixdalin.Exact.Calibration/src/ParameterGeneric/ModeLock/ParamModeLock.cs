/*
 * Defines the mode-lock setting as a byte parameter for DataIdentifierType.ModeLock that accepts
 * one of three listed values, each paired with a localized label. It hands a fixed value table and
 * an access table to the shared base class.
 */
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ModeLock
{
    public class ParamModeLock : BaseParameterByteValue
    {
        /// <summary>
        /// Keys 0, 1 and 2 are the byte values this parameter lists as valid; each maps to its
        /// localized text.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems =
            new Dictionary<byte, string>()
                {
                    {0, ParamModeLockValues.AllowBothModes},
                    {1, ParamModeLockValues.AllowScrewProgramOnly},
                    {2, ParamModeLockValues.AllowLooseningScrewsOnly}
                };
        
        /// <summary>
        /// User and Admin levels both get ReadWrite here, while level None gets access type None.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = 
                new Dictionary<ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.None},
                {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
            };
        
        /// <summary>
        /// Takes no arguments; the trailing 0 passed to the base is a key present in validItems.
        /// </summary>
        public ParamModeLock()
            : base(DataIdentifierType.ModeLock, paramAccessTypes, validItems, 0)
        {
        }
    }
}
