/*
 * Represents a positive parameter read answer. Received payload bytes are handed to the attached
 * parameter, which decodes them and reports whether that succeeded.
 */
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses
{
    public class ParameterReadResponse: BaseResponse
    {
        /// <summary>
        /// Leaves Parameter null, so it must be assigned before UpdateUserData is called.
        /// </summary>
        public ParameterReadResponse()
            : base(ServiceIdentifierType.ParameterReadPositive, IdentifierManager.GetDid(ServiceIdentifierType.ParameterReadPositive, DataIdentifierType.None))
        {
        }

        /// <summary>
        /// Takes the data identifier from the parameter, so the response is matched to the
        /// parameter being read.
        /// </summary>
        public ParameterReadResponse(BaseParameter parameter)
            : base(ServiceIdentifierType.ParameterReadPositive, IdentifierManager.GetDid(ServiceIdentifierType.ParameterReadPositive, parameter.DataIdentifier))
        {
            Parameter = parameter;
        }

        /// <summary>
        ///  Gives access to the response of the parameter read request and all information belonging to it.
        /// </summary>
        public BaseParameter Parameter { get; set; }

        public override bool UpdateUserData(System.Collections.Generic.List<byte> userData)
        {
            System.Console.WriteLine("UpdateuserData:::" + userData.ToString());
            // The result depends entirely on the parameter's own decoding; this class stores no
            // copy of the bytes.
            return Parameter.UpdateParameterValue(userData);
        }
    }
}
