/*
 * Defines the runtime counter as an integer parameter with a localized unit text, whose preset is
 * its default value. RestoreDuringRestoreAll is cleared.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
namespace Ixdalin.Exact.Calibration.Parameter.ServiceGeneric
{
    public class ParamRuntimeCounter : BaseParameterInt
    {
        #region Own

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };
        /// <summary>
        /// Same numeric arguments as the error counter, but with ParameterUnits.ParamRuntimeCounter
        /// in place of the empty unit string.
        /// </summary>
        public ParamRuntimeCounter()
            : base(DataIdentifierType.RuntimeCounter, paramAccessTypes, 0M, 1.0M, 0.0M, 0M, 2147483647M, ParameterUnits.ParamRuntimeCounter, false, 0)
        {
            RestoreDuringRestoreAll = false;
        }

        /// <summary>
        /// No device-type lookup happens here; the preset is DefaultValue.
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
