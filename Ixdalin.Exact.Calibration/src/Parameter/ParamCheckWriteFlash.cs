using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;

namespace Ixdalin.Exact.Calibration.Parameter
{
    /// <summary>
    /// Asks the tool after a write-all whether the written values reached its flash. The request
    /// carries no data; only the kind of the tool's response counts.
    /// </summary>
    public class ParamCheckWriteFlash : BaseParameterByteValue
    {
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
        {
            {0x00, string.Empty}
        };

        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        public ParamCheckWriteFlash()
            : base(DataIdentifierType.CheckFlashWrite, paramAccessTypes, validItems, 0)
        {
        }

        public override List<byte> ToByteArray()
        {
            return new List<byte>();
        }
    }
}
