/*
 * Defines the device type as a string parameter that is writable at every access level, including
 * None.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice
{
    public class ParamDeviceType : BaseParameterString
    {
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };
        /// <summary>
        /// The device-dependent parameters in this document compare against this default,
        /// "_DEFAULT_", to decide whether a device type is set.
        /// </summary>
        public ParamDeviceType() : base(DataIdentifierType.DeviceType, paramAccessTypes, "_DEFAULT_", 25, 0)
        {
        }
    }
}
