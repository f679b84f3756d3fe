using System.Threading;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;

namespace Ixdalin.Exact.DiagnosticHandler.Services
{
    /// <summary>
    /// A request queued in the sequencer together with the response expected for it.
    /// </summary>
    public class Service
    {
        #region constructor
        public Service(BaseRequest request, BaseResponse response)
        {
            Request = request;
            Response = response;
            WaitSemaphore = new Semaphore(0, 1);
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the request to transmit.
        /// </summary>
        public BaseRequest Request { get; private set; }

        /// <summary>
        /// Gets/sets the response; the sequencer replaces it by the response received.
        /// </summary>
        public BaseResponse Response { get; set; }

        /// <summary>
        /// Released once a response to the request has been received.
        /// </summary>
        public Semaphore WaitSemaphore { get; private set; }
        #endregion
    }
}
