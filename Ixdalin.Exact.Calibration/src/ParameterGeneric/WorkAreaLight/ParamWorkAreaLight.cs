/*
 * Declares the work-area-light parameter, which builds on the generic unit base with the fade-out
 * parameter as its type argument, and declares that fade-out parameter itself. The fade-out
 * parameter is a byte value limited to an inactive and an active item. It is read-only at access
 * level None, writable for User and Admin, and starts at byte 0.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight.WALUnit;
using Ixdalin.Exact.Calibration.Localization;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight
{
    /// <summary>
    /// Only the WorkAreaLight identifier and a byte 0 reach the unit base; the fade-out type comes
    /// in through the generic argument.
    /// </summary>
    public class ParamWorkAreaLight : ParamWALUnit<ParamWALFadeout>
    {
        private static readonly Dictionary
            <ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary
                                   <ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
            };

        public ParamWorkAreaLight()
            : base(DataIdentifierType.WorkAreaLight, 0)
        {
        }
    }

    public class ParamWALFadeout : BaseParameterByteValue
    {
        /// <summary>
        /// Only these two bytes count as valid, and each is paired with its display text from the
        /// localization values.
        /// </summary>
        private static readonly Dictionary
            <byte, string>
            validItems = new Dictionary
                             <byte, string>
            {
                {(byte) ParamWALFadeoutEnum.WAL_Inactive, ParamWALFadeoutValues.WAL_Inactive},
                {(byte) ParamWALFadeoutEnum.WAL_Active, ParamWALFadeoutValues.WAL_Active}
            };

        private static readonly Dictionary
            <ParameterAccessLevel, ParameterAccessType>
            paramAccessTypes = new Dictionary
                                   <ParameterAccessLevel, ParameterAccessType>
            {
                {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
                {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
                {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
            };

        public ParamWALFadeout() :
            base(DataIdentifierType.WorkAreaLightFadeOut, paramAccessTypes, validItems, 0)
        {
        }
    }
}
