using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a negative response. The data identifier position
    /// carries the negative response code.
    /// </summary>
    public class NegativeResponse : BaseResponse
    {
        #region constructor
        public NegativeResponse()
            : base(ServiceIdentifierType.NegativeResponse, IdentifierManager.GetDid(ServiceIdentifierType.NegativeResponse, NegativeResponseCode.None))
        {
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the negative response code.
        /// </summary>
        public NegativeResponseCode NegativeResponseCode
        {
            get { return (NegativeResponseCode)DataIdentifier; }
        }
        #endregion

        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
