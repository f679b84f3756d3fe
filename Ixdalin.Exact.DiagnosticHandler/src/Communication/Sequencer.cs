using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.TransportProtocol.Base;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;

namespace Ixdalin.Exact.DiagnosticHandler.Communication
{
    /// <summary>
    /// Sequencer of services
    /// </summary>
    public class Sequencer
    {
        #region Constructors
        /// <summary>
        /// Holds the most recently parsed protocol response; it is shared by every instance and
        /// written on the receive path without a lock.
        /// </summary>
        public static BaseResponse resp; 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transportProtocol">Transport protocol</param>
        public Sequencer(ITransportProtocol transportProtocol)
        {
            this.transportProtocol = transportProtocol;

            masterSequenceCounter = 0;

            // No handler can be attached yet while the constructor runs, so this Idle notification
            // never reaches a subscriber.
            if (this.OnSequenceProgress != null)
            {
                this.OnSequenceProgress(this, new SequencerEventArgs(SequencerState.Idle, SequencerAction.None));
            }

            handlerThread = new BackgroundWorker();
            handlerThread.WorkerSupportsCancellation = true;
            handlerThread.DoWork += this.SequencerMainLoop;

            // The worker starts right away, so services queued after construction are sent without
            // a separate Start call.
            Start();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Start processing the queue of services
        /// </summary>
        public void Start()
        {
            // The receive handler is attached before the worker starts, so a reply to the first
            // request cannot arrive unobserved, also after Stop has detached it.
            transportProtocol.OnDataReceived += this.UsbOnDataReceived;
            // BackgroundWorker throws InvalidOperationException if it is still busy, so calling
            // Start twice without the loop having ended fails.
            handlerThread.RunWorkerAsync();
        }

        /// <summary>
        /// Stop processing the queue of services
        /// </summary>
        public void Stop()
        {
            // Detaching first stops late replies from releasing a service once the loop has been
            // asked to end.
            transportProtocol.OnDataReceived -= this.UsbOnDataReceived;
            // Cancellation is only checked at the top of the loop, so the current wait of up to
            // 500 ms finishes first.
            handlerThread.CancelAsync();
        }
        #endregion

        /// <summary>
        /// Add service to process
        /// </summary>
        public void AddService(BaseRequest request, BaseResponse response)
        {
            // The queue is shared with the worker loop and the receive handler, so every access
            // takes this lock.
            lock (services)
            {
                services.Enqueue(new Service(request, response));
            }
        }

        /// <summary>
        /// Sequence Progress event
        /// </summary>
        public event SequenceProgressEventHandler OnSequenceProgress;

        /// <summary>
        /// Called when new data is received from the usb device
        /// </summary>
        /// <param name="sender">Transfer protocol sender</param>
        /// <param name="args">EventArgs</param>
        private void UsbOnDataReceived(object sender, TpDataReceivedEventArgs args)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // A reply is only accepted while a request is pending; the head of the queue is the
            // request being answered.
            lock (services)
            {
                if (services.Count == 0)
                {
                    LogManager.Instance.Error(LogMessages.Error_ReceivedMessageWithoutPendingRequest);
                    return;
                }
            }

            // The data is parsed before its checksum is checked, and parsing replaces the pending
            // service's response object.
            BaseResponse receivedResponse = CreateResponseMessage(args.Data);

            // The checksum is the last byte of the frame, so an empty frame would throw here.
            byte receivedChecksum = args.Data[args.Data.Count - 1];


            // An unparsable reply is dropped; the sender then times out and retransmits. The
            // notification carries the pending request with the reply received.
            if (receivedResponse is UnknownResponse)
            {
                InvokeOnSequencerProgress(SequencerState.UnknownResponseReceived, SequencerAction.Receive, new Service(services.Peek().Request, receivedResponse));
                return;
            }

            // Verify checksum of received message
            if (receivedResponse.ChecksumValue != receivedChecksum)
            {
                InvokeOnSequencerProgress(SequencerState.InvalidMessageChecksum, SequencerAction.Receive, new Service(services.Peek().Request, receivedResponse));
                return;
            }
            // Verify sequence counter of received message
            if (receivedResponse.SequenceCounter != masterSequenceCounter)
            {
                InvokeOnSequencerProgress(SequencerState.InvalidSequenceCounter, SequencerAction.Receive);
                return;
            }

            // Yes. we got the correct message. Trigger waiton requested service
            var currentService = services.Peek();

            currentService.Response = receivedResponse;
            LogManager.Instance.Trace(receivedResponse);

            // Releasing the semaphore ends the worker's wait; negative responses also arrive here
            // and count as an answer.
            currentService.WaitSemaphore.Release(); // only OK if we have received: we got a positive or negative response..

        }

        /// <summary>
        /// Transmit the next request
        /// </summary>
        private void SendNextRequest(Service currentService)
        {
            // The current counter is written into the frame so its reply can be matched to this
            // transmission.
            var transmissionData = currentService.Request.PrepareForTransmission(masterSequenceCounter);

            LogManager.Instance.Trace(currentService.Request);


            this.transportProtocol.SendData(transmissionData);


            SequencerEventArgs args = new SequencerEventArgs(SequencerState.Running, SequencerAction.Transmit, currentService);
            if (this.OnSequenceProgress != null)
            {
                this.OnSequenceProgress(this, args);
            }
        }

        /// <summary>
        /// Create the response message from the protocoll data
        /// </summary>
        /// <returns>Filled response message</returns>
        private BaseResponse CreateResponseMessage(List<byte> recievedData)
        {
            // Create the response from the data recieved
            BaseResponse protocolResponse = BaseResponse.FromProtocolData(recievedData);

            // The parsed reply is published in the static field before any comparison with the
            // pending service.
            resp = protocolResponse;

            var pendingService = services.Peek();
            BaseResponse serviceResponse = pendingService.Response;

            // The parsed reply's data goes into the caller's response object only when type, data
            // identifier and service identifier all match; otherwise the parsed object itself is
            // returned.
            if (protocolResponse.GetType() == serviceResponse.GetType())
            {
                // Both are equal so let's update the response from the service with the data from the protocol 
                serviceResponse.UpdateProtocolData(protocolResponse);

                // A matching type with a different identifier means the reply belongs to another
                // request, so the parsed object is returned in its place.
                if (protocolResponse.DataIdentifier != serviceResponse.DataIdentifier || protocolResponse.ServiceIdentifier != serviceResponse.ServiceIdentifier)
                {
                    serviceResponse = protocolResponse;
                }
                else
                {

                    // User data needs verification -> Seedkey response can not be verified: Length is not known
                    serviceResponse.LoadUserData(protocolResponse.UserData);
                }
            }
            else
            {
                // Overwrite response with protocol data
                serviceResponse = protocolResponse;
            }

            return serviceResponse;
        }

        /// <summary>
        /// Main loop of the sequencer handler
        /// </summary>
        /// <param name="sender">Sender of the DoEvent</param>
        /// <param name="doWorkEventArgs">DoEvents-Arguments</param>
        private void SequencerMainLoop(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            LanguageManager.ApplyLanguageToCurrentThread();


            BackgroundWorker worker = sender as BackgroundWorker;

            if (worker == null)
            {
                throw new ArgumentOutOfRangeException("sender");
            }

            // Each pass sends the queue head once and then waits for its reply or a timeout.
            while (!worker.CancellationPending)
            {
                Service ser = null;
                int count;

                // Check if there are services that need to be send
                lock (services)
                {
                    count = services.Count;
                }

                if (count == 0)
                {
                    // Polls an empty queue every 100 ms instead of blocking on a signal.
                    Thread.Sleep(100);


                    continue;
                }

                // Take the next service
                lock (services)
                {
                    // The service stays queued while it is in flight so the receive handler can
                    // Peek it; it is dequeued only after a reply or a final failure.
                    ser = services.Peek();
                }

                // Send next request
                SendNextRequest(ser);


                // Wait for response
                if (ser.WaitSemaphore.WaitOne(500))
                {
                    lock (services)
                    {
                        ser = services.Dequeue();
                    }

                    InvokeOnSequencerProgress(SequencerState.Success, SequencerAction.Receive, ser);
                    System.Console.WriteLine("Alex::" +ser.Response);
                }
                else
                {
                    ser.Request.RetryCounter++;

                    // RetryCounter reaches 4 on the fourth timeout, which is when the transmission
                    // is cancelled.
                    if (ser.Request.RetryCounter > MaxNumberOfRetries)
                    {
                        LogManager.Instance.Error(string.Format(LogMessages.Error_CancelledTransmissionOfMessage, ser.Request));

                        // Parameter reads and writes are dropped from the queue and reported as
                        // Success; any other request is dropped and reported as RetryCounterReached.
                        if (ser.Request is ParameterReadRequest || ser.Request is ParameterWriteRequest)
                        {
                            lock (services)
                            {
                                ser = services.Dequeue();
                            }
                            // A dropped parameter request is still reported as Success, so
                            // subscribers must check the response to tell it from a real answer.
                            InvokeOnSequencerProgress(SequencerState.Success, SequencerAction.Receive, ser);
                        }
                        else
                        {
                            lock (services)
                            {
                                ser = services.Dequeue();
                            }
                            InvokeOnSequencerProgress(SequencerState.RetryCounterReached, SequencerAction.Receive, ser);
                        }
                    }
                    else
                    {
                        string data = string.Format(LogMessages.Info_MessageRetransmission, ser.Request, ser.Request.RetryCounter);
                        LogManager.Instance.Output(data);
                    }
                }

                // The counter advances after every transmission, including retries, and wraps from
                // 255 to 0 because it is a byte.
                masterSequenceCounter++;
            }
        }

        /// <summary>
        /// Invoked when sequencer progress is updated
        /// </summary>
        /// <param name="state">Current state</param>
        /// <param name="action">Current action</param>
        private void InvokeOnSequencerProgress(SequencerState state, SequencerAction action)
        {
            if (this.OnSequenceProgress != null)
            {
                SequencerEventArgs e = new SequencerEventArgs(state, action);
                this.OnSequenceProgress(this, e);
            }           
        }

        /// <summary>
        /// Invoked when sequencer progress is updated
        /// </summary>
        /// <param name="state">Current state</param>
        /// <param name="action">Current action</param>
        /// <param name="service">Current service</param>
        private void InvokeOnSequencerProgress(SequencerState state, SequencerAction action, Service service)
        {
            if (this.OnSequenceProgress != null)
            {
                SequencerEventArgs e = new SequencerEventArgs(state, action, service);
                this.OnSequenceProgress(this, e);
            }
        }

        /// <summary>
        /// Shared between the worker and the receive handler without a lock; a single byte write is
        /// atomic.
        /// </summary>
        private byte masterSequenceCounter;

        private const int MaxNumberOfRetries = 3;

        private readonly Queue<Service> services = new Queue<Service>();

        private readonly ITransportProtocol transportProtocol;

        private readonly BackgroundWorker handlerThread;
    }
}
