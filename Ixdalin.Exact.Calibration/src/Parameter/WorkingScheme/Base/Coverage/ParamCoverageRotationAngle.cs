/*
 * Abstract base for byte-stored coverage angle parameters: a subclass supplies the identifier and
 * its numeric range, while the access table and the units text are fixed here.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage
{
    /// <summary>
    /// Byte-based coverage angle, hidden at Presentation level and editable at Teaching and
    /// Manufacturing.
    /// </summary>
    public abstract class ParamCoverageRotationAngle : BaseParameterByte
    {
        #region constructor
        /// <summary>
        /// Static and shared by every subclass, since the same dictionary is handed to the base for
        /// each instance.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};

        /// <summary>
        /// Differs from ParamCoverageTime only in the units text and the trailing argument, 0 here
        /// against 1 there.
        /// </summary>
        protected ParamCoverageRotationAngle(DataIdentifierType dataIdentifier, decimal physicalDefaultValue, decimal scaling, decimal physicalOffset, decimal physicalMinimum, decimal physicalMaximum)
            : base(dataIdentifier, paramAccessTypes, physicalDefaultValue, scaling, physicalOffset, physicalMinimum, physicalMaximum, ParameterUnits.ParamCoverageRotationAngle, 0)
		{
		}
		#endregion constructor
    }
}
