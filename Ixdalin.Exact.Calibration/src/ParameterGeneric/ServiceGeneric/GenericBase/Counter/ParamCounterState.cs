/*
 * Provides an abstract byte parameter for counter state with a fixed access table and unit text.
 * Subclasses choose the identifier and the physical default, scaling, offset and limits.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.GenericBase.Counter
{
    public abstract class ParamCounterState : BaseParameterByte
    {
        /// <summary>
        /// Shared by every subclass, so changing it alters access for all counter-state parameters
        /// at once.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None,    ParameterAccessType.None},
            {ParameterAccessLevel.User,       ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin,     ParameterAccessType.ReadWrite},
        };
        
        /// <summary>
        /// Forwards each physical value unchanged, adding the access table,
        /// ParamCoverageRotationAngle as the unit and a trailing 0.
        /// </summary>
        protected ParamCounterState(DataIdentifierType dataIdentifier,  decimal physicalDefaultValue, decimal scaling,
                                    decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset,
                    physicalMinimum, physicalMaximum, ParameterUnits.ParamCoverageRotationAngle, 0)
        {
        }
    }
}
