/*
 * Drives the Sequencer over a UsbTransportProtocol on the mock devices, one service at a time, and
 * checks the parsing and password rules the protocol relies on. Each exchange goes through Run: it
 * subscribes to OnSequenceProgress, queues a request with the response object to fill, and blocks
 * until a Success or RetryCounterReached event arrives or ten seconds pass. Connect,
 * ReadIdentification and Login build on Run and are called in that order, since a login is
 * expected to work only after connecting and reading the OEM code and device type.
 * ParameterAccessLevelHandler holds static level, key and password state, so each test sets what
 * it needs, and the state carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The diagnostic protocol (002 Sequencer over 006 UsbTransportProtocol) talking to the simulated
    /// tools, with the requests and responses ScrewDriverLib queues for each job.
    /// </summary>
    public class ProtocolTests
    {
        [Fact]
        public void ConnectIsAnsweredPositively()
        {
            var sequencer = new Sequencer(new UsbTransportProtocol(new MockDeviceGeneric()));

            SequencerEventArgs args = Run(sequencer, new ConnectRequest(), new ConnectResponse());

            sequencer.Stop();
            Assert.Equal(SequencerState.Success, args.State);
            Assert.IsType<ConnectResponse>(args.CurrentService.Response);
            // A positive connect reply is recognised by the data identifier that IdentifierManager
            // gives for ConnectPositive with Connect.
            Assert.Equal(IdentifierManager.GetDid(ServiceIdentifierType.ConnectPositive, ConnectIdentifierType.Connect), args.CurrentService.Response.DataIdentifier);
            // Started again once its loop has ended, the sequencer takes the replies again.
            Thread.Sleep(500);
            sequencer.Start();
            SequencerEventArgs again = Run(sequencer, new ConnectRequest(), new ConnectResponse());
            sequencer.Stop();
            Assert.Equal(SequencerState.Success, again.State);
        }

        [Fact]
        public void OemCodeAndDeviceTypeAreRead()
        {
            var sequencer = Connect(new MockDeviceGeneric());
            var oemCode = new ParamOemCode { CheckForValidValue = false };
            var deviceType = new ParamDeviceType { CheckForValidValue = false };

            Run(sequencer, new ParameterReadRequest(oemCode), new ParameterReadResponse(oemCode));
            Run(sequencer, new ParameterReadRequest(deviceType), new ParameterReadResponse(deviceType));

            sequencer.Stop();
            Assert.Equal(ParamOemCodeType.Ixdalin, oemCode.EnumValue);
            Assert.Equal("ANGLE EXACT 12V-12-400", deviceType.Value);
        }

        [Fact]
        public void GenericToolLogsInAtUserLevel()
        {
            var sequencer = Connect(new MockDeviceGeneric());
            ReadIdentification(sequencer);
            // The sign-in test expects a valid password to set the static access level, and Login
            // sends the key of that current level.
            Assert.True(ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", ""));
            // ScrewDriverLib's key for an EXACT 12V tool at User level.
            ParameterAccessLevelHandler.SecurityKey = -889278466;

            SequencerEventArgs key = Login(sequencer);

            sequencer.Stop();
            Assert.IsType<KeyResponse>(key.CurrentService.Response);
        }

        [Fact]
        public void OldToolLogsInAtAdminLevel()
        {
            var sequencer = Connect(new MockDevice());
            // The old mock reports its own device type, which confirms that the identification
            // reads reached it before the login.
            Assert.Equal("ANGLE EXACT ION 8-1100", ReadIdentification(sequencer));
            Assert.True(ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", ""));
            // ScrewDriverLib logs in to an older tool at Admin level with its own key.
            ParameterAccessLevelHandler.SecurityKey = 587536777;
            // The level is set directly after the user sign-in, so the key request is made at
            // Admin. The reply is then expected to carry the KeyAdmin identifier.
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.Admin;

            SequencerEventArgs key = Login(sequencer);

            sequencer.Stop();
            Assert.IsType<KeyResponse>(key.CurrentService.Response);
            Assert.Equal(IdentifierManager.GetDid(ServiceIdentifierType.SeedKeyRequest, SeedKeyIdentifier.KeyAdmin), key.CurrentService.Response.DataIdentifier);
        }

        [Fact]
        public void SeedRequestBeforeReadingTheToolIsAnsweredNegatively()
        {
            var sequencer = Connect(new MockDeviceGeneric());
            // The password is accepted here, yet the seed is refused with ConditionsNotCorrect,
            // because the OEM code and device type have not been read.
            Assert.True(ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", ""));

            SequencerEventArgs args = Run(sequencer, new SeedRequest(), new SeedResponse());

            sequencer.Stop();
            var negativeResponse = Assert.IsType<NegativeResponse>(args.CurrentService.Response);
            Assert.Equal(NegativeResponseCode.ConditionsNotCorrect, negativeResponse.NegativeResponseCode);
        }

        [Fact]
        public void DisconnectIsAnsweredPositively()
        {
            var sequencer = Connect(new MockDeviceGeneric());

            SequencerEventArgs args = Run(sequencer, new DisconnectRequest(), new DisconnectResponse());

            sequencer.Stop();
            Assert.IsType<DisconnectResponse>(args.CurrentService.Response);
        }

        [Fact]
        public void RequestToRemovedToolEndsWithRetryCounterReached()
        {
            var device = new MockDeviceGeneric();
            var sequencer = new Sequencer(new UsbTransportProtocol(device));
            // The device is removed before the first request, so the sequencer gets no answers.
            // Run ends on RetryCounterReached, and the event still names the ConnectRequest it
            // gave up on.
            device.Remove();

            SequencerEventArgs args = Run(sequencer, new ConnectRequest(), new ConnectResponse());

            sequencer.Stop();
            Assert.Equal(SequencerState.RetryCounterReached, args.State);
            Assert.IsType<ConnectRequest>(args.CurrentService.Request);
        }

        [Fact]
        public void SignInAcceptsOnlyThePasswordOfTheLevelAndSetsTheLevel()
        {
            string userHash = Hash("SECRET");
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.None;
            int changes = 0;
            EventHandler counter = (sender, e) => changes++;
            ParameterAccessLevelHandler.AccessLevelChanged += counter;

            // This default user password differs only in letter case from the one accepted
            // elsewhere, and it is rejected.
            bool wrongDefault = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "cafeaffe", "", "", "", "");
            // Once a user hash is passed in, the default password no longer works, even in the
            // right case.
            bool defaultOnceChanged = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", userHash, "", "", "");
            ParameterAccessLevel levelAfterFailures = ParameterAccessLevelHandler.AccessLevel;
            // A lower-case entry is expected to match the hash made from the upper-case word,
            // unlike the default password, which must match exactly.
            bool custom = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "secret", userHash, "", "", "");
            // The None level is expected to accept no password, not even the default one.
            bool noneLevel = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.None, "CAFEAFFE", "", "", "", "");

            // The handler is removed from the static event before asserting, so no later test
            // increments this local counter.
            ParameterAccessLevelHandler.AccessLevelChanged -= counter;
            Assert.False(wrongDefault);
            Assert.False(defaultOnceChanged);
            Assert.Equal(ParameterAccessLevel.None, levelAfterFailures);
            Assert.True(custom);
            Assert.False(noneLevel);
            Assert.Equal(ParameterAccessLevel.User, ParameterAccessLevelHandler.AccessLevel);
            // Only the one successful sign-in is expected to raise AccessLevelChanged. The failed
            // checks neither change the level nor fire the event.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void AdminSignsInWithTheServicePasswordOnlyUntilAnAdminPasswordIsStored()
        {
            string service = Hash("service"), admin = Hash("admin");

            // CheckDefaultLogin takes the admin hash in its fourth place and the service hash in
            // its fifth. With no admin hash, the service password is accepted for Admin but not
            // for User.
            bool defaultLogin = ParameterAccessLevelHandler.CheckDefaultLogin(ParameterAccessLevel.Admin, "service", "", "", service);
            bool userDefaultLogin = ParameterAccessLevelHandler.CheckDefaultLogin(ParameterAccessLevel.User, "CAFEAFFE", "", "", service);
            // Once an admin hash is present, the service password fails both as a default login
            // and through IsValidPassword, and only the admin password signs in.
            bool defaultAfterChange = ParameterAccessLevelHandler.CheckDefaultLogin(ParameterAccessLevel.Admin, "service", "", admin, service);
            bool serviceAfterChange = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.Admin, "service", "", "", admin, service);
            bool adminAfterChange = ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.Admin, "admin", "", "", admin, service);

            Assert.True(defaultLogin);
            Assert.False(userDefaultLogin);
            Assert.False(defaultAfterChange);
            Assert.False(serviceAfterChange);
            Assert.True(adminAfterChange);
            // The successful admin sign-in leaves the static level at Admin for the tests that
            // follow.
            Assert.Equal(ParameterAccessLevel.Admin, ParameterAccessLevelHandler.AccessLevel);
        }

        [Fact]
        public void MalformedRepliesParseAsUnknownAndDoNotBreakTheTrace()
        {
            // The first three cases are expected to fail for different reasons: three bytes are
            // too few, a leading byte of 6 comes with only five bytes, and the service byte 0x55
            // is unknown.
            var tooShort = (UnknownResponse)BaseResponse.FromProtocolData(new List<byte> { 0x03, 0x00, 0x50 });
            var wrongLength = (UnknownResponse)BaseResponse.FromProtocolData(new List<byte> { 0x06, 0x00, 0x50, 0x00, 0xA9 });
            var unknownService = (UnknownResponse)BaseResponse.FromProtocolData(new List<byte> { 0x05, 0x00, 0x55, 0x00, 0xA5 });
            // A reply with service byte 0x7F, whose leading byte of 6 matches its six bytes, is
            // still rejected on payload length.
            var longNegative = (UnknownResponse)BaseResponse.FromProtocolData(new List<byte> { 0x06, 0x00, 0x7F, 0x22, 0x00, 0x00 });

            Assert.Equal(UnknownResponseReason.NotEnoughData, tooShort.Reason);
            Assert.Equal(UnknownResponseReason.InvalidPayloadLength, wrongLength.Reason);
            Assert.Equal(UnknownResponseReason.InvalidServiceIdentifier, unknownService.Reason);
            Assert.Equal(UnknownResponseReason.InvalidPayloadLength, longNegative.Reason);
            // An unknown reply prints Unknown as its service and an empty data identifier.
            Assert.Equal("Message: UnknownResponse (SID: Unknown, DID: )", unknownService.ToString());
        }

        [Fact]
        public void McuProgressReplyCarriesItsValueAndTheRequestKeepsItsLength()
        {
            var request = new McuUpdateProgressRequest();
            // Preparing the same request for a second attempt is expected to give the same nine
            // bytes as the first attempt.
            int firstLength = request.PrepareForTransmission(1).Count;
            int retryLength = request.PrepareForTransmission(2).Count;

            // The byte 0x64 after the identifier bytes is 100, and the test reads it back from the
            // static BaseResponse.datavalue.
            BaseResponse response = BaseResponse.FromProtocolData(new List<byte> { 0x09, 0x02, 0xDF, 0xB1, 0x64, 0x00, 0x00, 0x00, 0x00 });

            Assert.Equal(9, firstLength);
            Assert.Equal(9, retryLength);
            Assert.Equal(100, BaseResponse.datavalue);
            Assert.Equal("Message: McuUpdateMessageResponse (SID: SoftwareUpdateRequestMcuPositive, DID: SoftwareUpdatePercentageCompletionMcu)", response.ToString());
        }

        /// <summary>
        /// Connects and leaves the sequencer running so the caller can queue further services; each
        /// caller stops the sequencer itself.
        /// </summary>
        private static Sequencer Connect(IHidDevice device)
        {
            var sequencer = new Sequencer(new UsbTransportProtocol(device));
            Run(sequencer, new ConnectRequest(), new ConnectResponse());
            return sequencer;
        }

        /// <summary>
        /// Reads OEM code and device type, which the tool expects before a login, and returns the
        /// device type.
        /// </summary>
        private static string ReadIdentification(Sequencer sequencer)
        {
            var oemCode = new ParamOemCode { CheckForValidValue = false };
            var deviceType = new ParamDeviceType { CheckForValidValue = false };
            Run(sequencer, new ParameterReadRequest(oemCode), new ParameterReadResponse(oemCode));
            Run(sequencer, new ParameterReadRequest(deviceType), new ParameterReadResponse(deviceType));
            return deviceType.Value;
        }

        /// <summary>
        /// Requests a seed and answers it with the key of the current access level.
        /// </summary>
        private static SequencerEventArgs Login(Sequencer sequencer)
        {
            SequencerEventArgs seed = Run(sequencer, new SeedRequest(), new SeedResponse());
            var seedResponse = Assert.IsType<SeedResponse>(seed.CurrentService.Response);
            // The key request is built from the seed just received. SecurityKey and AccessLevel
            // are set beforehand by each calling test.
            return Run(sequencer, new KeyRequest(seedResponse.Seed), new KeyResponse(0));
        }

        /// <summary>
        /// Queues one service and returns the progress event that ends it.
        /// </summary>
        private static SequencerEventArgs Run(Sequencer sequencer, BaseRequest request, BaseResponse response)
        {
            SequencerEventArgs result = null;
            var done = new ManualResetEvent(false);
            // Intermediate progress events are ignored, and only Success or RetryCounterReached
            // ends the wait. A failed exchange therefore still returns its event instead of timing
            // out.
            SequenceProgressEventHandler handler = (sender, args) =>
            {
                if (args.State == SequencerState.Success || args.State == SequencerState.RetryCounterReached)
                {
                    result = args;
                    done.Set();
                }
            };
            sequencer.OnSequenceProgress += handler;
            sequencer.AddService(request, response);
            // The wait is bounded at ten seconds; a timeout fails the test with the request's text
            // in the message.
            Assert.True(done.WaitOne(10000), "no answer to " + request);
            // The handler is removed so that a later Run on the same sequencer does not overwrite
            // this call's result.
            sequencer.OnSequenceProgress -= handler;
            return result;
        }

        private static string Hash(string password)
        {
            // Hashes the ASCII bytes with SHA-512 and Base64-encodes the result, giving the kind
            // of hash string these tests pass in as stored passwords.
            return Convert.ToBase64String(new SHA512Managed().ComputeHash(Encoding.ASCII.GetBytes(password)));
        }
    }
}
