using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

    /// <summary>
    /// This Class holds all information of data vales.
    /// </summary>
namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// Software update request for the MCU; the service and DID alone make up the message.
    /// </summary>
    public class McuUpdateMessageRequest : BaseRequest
    {
        #region constructor
        public McuUpdateMessageRequest()
            : base(ServiceIdentifierType.SoftwareUpdateRequestMcu, IdentifierManager.Getdid(ServiceIdentifierType.SoftwareUpdateRequestMcu, DataIdentifierType.SoftwareUpdateRequestMcu))
        {
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gives access to certain properties of the specified parameter.
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion
        /// <summary>
        /// Adds nothing to the user data.
        /// </summary>
        protected override void UpdateUserData()
        {
        }
    }
}
