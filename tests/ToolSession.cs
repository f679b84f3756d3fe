using System;
using System.Collections.Generic;
using System.Threading;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.UsbLibrary.Devices;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// A simulated tool connected and signed in at the user level as ScrewDriverLib does it, for the
    /// calibration library's jobs.
    /// </summary>
    internal abstract class ToolSession : IDisposable
    {
        private readonly AutoResetEvent replied = new AutoResetEvent(false);
        private Service reply;

        protected ToolSession(IHidDevice device)
        {
            this.Sequencer = new Sequencer(new UsbTransportProtocol(device));
            this.Sequencer.OnSequenceProgress += this.SequencerOnSequenceProgress;
            this.Transact(new ConnectRequest(), new ConnectResponse());
            var oemCode = new ParamOemCode();
            this.Transact(new ParameterReadRequest(oemCode), new ParameterReadResponse(oemCode));
            var deviceType = new ParamDeviceType { CheckForValidValue = false };
            this.Transact(new ParameterReadRequest(deviceType), new ParameterReadResponse(deviceType));
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
            ParameterAccessLevelHandler.SecurityKey = -889278466;
            var seed = (SeedResponse)this.Transact(new SeedRequest(), new SeedResponse()).Response;
            Assert.IsType<KeyResponse>(this.Transact(new KeyRequest(seed.Seed), new KeyResponse(0)).Response);
        }

        public CalibrationLib Calibration { get; protected set; }

        protected Sequencer Sequencer { get; private set; }

        public Service Transact(BaseRequest request, BaseResponse response)
        {
            this.Sequencer.AddService(request, response);
            Assert.True(this.replied.WaitOne(5000), "The tool did not answer.");
            return this.reply;
        }

        public virtual void Dispose()
        {
            this.Sequencer.Stop();
        }

        /// <summary>
        /// Keeps this thread's messages flowing and confirms the result boxes the library shows until the job is done.
        /// </summary>
        protected static void PumpUntil(Func<bool> done)
        {
            Assert.True(TestSetup.PumpUntil(done, 60000, new List<string>()), "The job did not finish.");
        }

        /// <summary>
        /// While the library reads or writes, the replies go to it, as ScrewDriverLib hands them
        /// on; the other replies answer Transact.
        /// </summary>
        private void SequencerOnSequenceProgress(object sender, SequencerEventArgs args)
        {
            if (args.Action != SequencerAction.Receive || args.State != SequencerState.Success)
            {
                return;
            }
            if (this.Calibration != null && this.Calibration.State != CalibrationState.Idle)
            {
                this.Calibration.EvaluateService(args.CurrentService);
            }
            else
            {
                this.reply = args.CurrentService;
                this.replied.Set();
            }
        }
    }
}
