/*
 * A byte choice between preferred and non-preferred rotating direction, with no dependent
 * parameters; subclasses supply the identifier and default.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.RotationDirection
{
    public enum ParamRotatingDirectionType : byte
    {
        PreferredDirection = 0,
        NonPreferredDirection = 1
    }

    public abstract class ParamRotatingDirection : BaseParameterByteValue
    {
        #region constructor
        /// <summary>
        /// Display texts keyed by byte value: 0 preferred, 1 non-preferred, matching
        /// ParamRotatingDirectionType.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
		{
		    {0, ParamRotatingDirectionValues.PreferredDirection},
		    {1, ParamRotatingDirectionValues.NonPreferredDirection}
		};
        /// <summary>
        /// Level None gets no access; User and Admin read and write.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes =
            new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};
        /// <summary>
        /// The default is a raw byte rather than the enum; the table above lists 0 and 1.
        /// </summary>
        protected ParamRotatingDirection( DataIdentifierType dataIdentifier, byte defaultValue )
			: base( dataIdentifier, paramAccessTypes, validItems, defaultValue )
		{
		}
		#endregion constructor
	}
}
