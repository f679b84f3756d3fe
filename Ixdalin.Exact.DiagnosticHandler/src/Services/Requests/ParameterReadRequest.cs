using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This class holds all information of a parameter read request.
    /// </summary>
    public class ParameterReadRequest: BaseRequest
    {
        #region constructor
        /// <summary>
        /// Creates a parameter read request.
        /// </summary>
        /// <param name="parameter"></param>
        public ParameterReadRequest(BaseParameter parameter): base(ServiceIdentifierType.ParameterRead, IdentifierManager.GetDid(ServiceIdentifierType.ParameterRead, parameter.DataIdentifier))
        {
            // The DID comes from parameter.DataIdentifier, so a null parameter throws in the base
            // call.
            Parameter = parameter;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the the parameter containing the states.
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion
        /// <summary>
        /// A read adds no user data; the DID selects the parameter.
        /// </summary>
        protected override void UpdateUserData()
        {
        }
    }
}
