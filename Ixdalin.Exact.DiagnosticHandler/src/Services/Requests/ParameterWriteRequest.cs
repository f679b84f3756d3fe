using System;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This class holds all information of a parameter write request. This request can be used for writing all types of parameters (Enum, Gauge, Complex, etc).
    /// </summary>
    public class ParameterWriteRequest: BaseRequest
    {
        #region constructors
        /// <summary>
        /// Creates a parameter write request.
        /// </summary>
        /// <param name="parameter"></param>
        public ParameterWriteRequest(BaseParameter parameter): base(ServiceIdentifierType.ParameterWrite, IdentifierManager.GetDid(ServiceIdentifierType.ParameterWrite, parameter.DataIdentifier))
        {
            Parameter = parameter;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the parameter 
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion

        /// <summary>
        /// Rebuilt on every PrepareForTransmission from the parameter's current value, so changes
        /// made after construction are sent.
        /// </summary>
        protected override void UpdateUserData()
        {
            // Clearing first keeps repeated preparations from appending the value twice.
            UserData.Clear();

            UserData.AddRange(Parameter.ToByteArray());
        }
    }
}
