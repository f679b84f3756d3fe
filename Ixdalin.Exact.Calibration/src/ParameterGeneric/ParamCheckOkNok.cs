using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    /// <summary>
    /// OK/NOK state of the last bolting as the tool reports it. The codes are the entries of the
    /// OK/NOK box in the main window; 0x02 (no status) is the default.
    /// </summary>
    public class ParamCheckOkNok : BaseParameterByteValue
    {
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly}
        };

        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, "OK" },
            { 0x01, "NOK" },
            { 0x02, "No status" },
            { 0x03, "Error" }
        };

        public ParamCheckOkNok()
            : base(DataIdentifierType.CheckOkNok, paramAccessTypes, validItems, 2)
        {
        }
    }
}
