/*
 * Abstract base for integer-stored coverage angle parameters, the BaseParameterInt counterpart of
 * ParamCoverageRotationAngle with the same units text. Subclasses choose identifier, default,
 * scaling, offset and range, and PreDefinedValue is pinned to the constructor default.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage
{
    /// <summary>
    /// Integer-based coverage angle with the same access rules as the byte-based
    /// ParamCoverageRotationAngle.
    /// </summary>
    public abstract class ParamGenericCoverageRotationAngle : BaseParameterInt
    {
        /// <summary>
        /// Kept separate from the byte-based class's table, though its entries are the same.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};

        #region constructor
        /// <summary>
        /// Passes false as the predefined-value flag, in line with PreDefinedValue below, and 0 as
        /// the last argument.
        /// </summary>
        protected ParamGenericCoverageRotationAngle(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, ParameterUnits.ParamCoverageRotationAngle, false, 0)
		{
		}
		#endregion constructor

        /// <summary>
        /// Always the constructor default; nothing else is consulted, unlike
        /// ParamWorkAreaLightIntensity.
        /// </summary>
        public override decimal PreDefinedValue {
            get
            {
                // No event is raised and no table is read, so the value is the same before and
                // after AllParametersAvailableNow.
                return DefaultValue;
            }
        }
    }
}
