/*
 * Defines the error counter as an integer parameter with no unit text, whose preset is simply its
 * default value. RestoreDuringRestoreAll is cleared in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.ServiceGeneric
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamErrorCounter : BaseParameterInt
    {
        #region Own

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        /// <summary>
        /// 2147483647M is the value of Int32.MaxValue.
        /// </summary>
        public ParamErrorCounter()
            : base(DataIdentifierType.ErrorCounter, paramAccessTypes, 0M, 1.0M, 0.0M, 0M, 2147483647M, string.Empty, false, 0)
        {
            RestoreDuringRestoreAll = false;
        }

        /// <summary>
        /// Unlike the device-dependent parameters in this document, no device type is requested:
        /// the preset is always DefaultValue.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                return DefaultValue;
            }
        }
        #endregion
    }
}
