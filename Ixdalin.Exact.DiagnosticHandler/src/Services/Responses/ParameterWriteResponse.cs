using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    /// <summary>
    /// This class holds all information of a parameter write response.
    /// </summary>
    public class ParameterWriteResponse : BaseResponse
    {
        public ParameterWriteResponse()
            : base(ServiceIdentifierType.ParameterWritePositive, IdentifierManager.GetDid(ServiceIdentifierType.ParameterWritePositive, DataIdentifierType.None))
        {
        }

        public ParameterWriteResponse(BaseParameter parameter)
            : base(ServiceIdentifierType.ParameterWritePositive, IdentifierManager.GetDid(ServiceIdentifierType.ParameterWritePositive, parameter.DataIdentifier))
        {
            Parameter = parameter;
        }

        /// <summary>
        /// Gets the parameter that was written.
        /// </summary>
        public BaseParameter Parameter { get; private set; }

        public override bool UpdateUserData(List<byte> userData)
        {
            return true;
        }
    }
}
