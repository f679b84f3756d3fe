/*
 * Simulates a HID tool that answers framed requests. SendData checks each request for a pending
 * reply and a valid checksum, then maps its service id and DID to a MockCommand through
 * commandEntires. It looks that command up for currentState in stateEntries, whose handler reads
 * or writes Settings, builds the reply and picks the next state. The reply waits in responseData
 * until the ResponseDelay timer frames it and raises OnDataReceived. A session must pass Connect,
 * an OEM code read, a device type read and a seed and key exchange before a logged-in table
 * applies, and entering the bootloader or finishing an MCU update ends in a simulated restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Ixdalin.UsbLibrary.Devices.Mock
{
    /// <summary>
    /// One instance stands for one plugged-in tool. Requests arrive on the caller's thread through
    /// SendData, while normal replies leave on a thread-pool thread raised by the timer. The two
    /// sides meet in responseData, currentState, restartAfterReply and the timer's Enabled flag.
    /// The busy check and the elapsed handler both read that flag while holding a lock on the
    /// ResponseDelay object.
    /// </summary>
    public class MockDeviceGeneric : IHidDevice
    {
        /// <summary>
        /// Window that CloeseMockWindow closes when a Disconnect request is accepted. The null
        /// check in that method lets the call pass when no window is held.
        /// </summary>
        private readonly MockWindow mockWindow;
        /// <summary>
        /// Second byte of every negative reply built by GenerateNegativeResponse.
        /// IsNegativeResponse looks for it at index 1, and the result decides which next state
        /// SendData takes from the matched entry.
        /// </summary>
        private const int ServiceIdNegativeResponse = 0x7F;
        /// <summary>
        /// Interval of ResponseDelay in milliseconds, so a reply comes about 10 ms after the
        /// request that caused it. Any request sent inside that window is answered at once with the
        /// busy reply instead of being processed.
        /// </summary>
        private const int DefaultResponseDelay = 10;
        /// <summary>
        /// Milliseconds from the reply before a restart until the tool leaves, and until it is back.
        /// </summary>
        private const int RestartLeaveDelay = 500;
        /// <summary>
        /// Restart sleeps this long after Remove before it adds the new instance. A restarted tool
        /// is therefore gone for 2000 ms and reappears about 2500 ms after the reply that armed the
        /// restart was raised.
        /// </summary>
        private const int RestartBootTime = 2000;
        /// <summary>
        /// Index of the service id in a request frame. Byte 0 holds the frame length and byte 1 is
        /// echoed to the front of every reply, so the service id is the third byte.
        /// </summary>
        private const int MessageReqResIdPosition = 2;
        /// <summary>
        /// Index of the DID, right after the service id. Payload bytes start at index 4 and run up
        /// to the checksum, which is always the last byte of the frame.
        /// </summary>
        private const int MessageDidPosition = 3;
        /// <summary>
        /// Last seed handed out by RequestSeed, kept so that RequestKey can check the following key
        /// against it. It is 0 until the first seed request, and each later seed request overwrites
        /// it.
        /// </summary>
        private int seedValue = 0;

        /// <summary>
        /// Raised by ReceiveData with a complete reply frame, length byte and checksum included.
        /// For normal replies it fires on the timer's thread. For the busy reply it fires
        /// synchronously on the caller's thread, inside SendData.
        /// </summary>
        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        /// <summary>
        /// Raised first thing in SendData with the raw request, before any check. A subscriber
        /// therefore sees every frame that was sent, including frames later refused as busy or for
        /// a bad checksum.
        /// </summary>
        public event EventHandler<DataSentEventArgs> OnDataSent;

        /// <summary>
        /// Raised by Disconnect after DeviceManager has been asked to drop this instance, both for
        /// a direct call and for the Remove that Restart makes.
        /// </summary>
        public event EventHandler OnDeviceRemoved;

        /// <summary>
        /// Timer to enable a simulation of the time delay beween request and response
        /// </summary>
        public System.Timers.Timer ResponseDelay { get; set; }

        /// <summary>
        /// Gets the name of the manufacturer.
        /// </summary>
        public string ManufacturerName { get; private set; }

        /// <summary>
        /// Gets the product name.
        /// </summary>
        public string ProductName { get; private set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number. May be zero or even null, depending on the device and the operating system.</value>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets the simulated device settings.
        /// </summary>
        public MockSettingsGeneric Settings { get; private set; }

        /// <summary>
        /// Gets the output report ID and size that will be used to address all output reports of this HID.
        /// </summary>
        public byte OutputReportId { get; private set; }

        /// <summary>
        /// Gets the input report ID and size that will be used to address all input reports of this HID.
        /// </summary>
        public byte InputReportId { get; private set; }

        /// <summary>
        /// The simulated tool never reports itself as absent. Leaving is signalled only through
        /// Disconnect and OnDeviceRemoved, and a restart brings in a new instance rather than
        /// clearing this flag.
        /// </summary>
        public bool IsDevicePresent
        {
            get { return true; }
        }

        /// <summary>
        /// State that the next request is judged against in stateEntries. The constructor does not
        /// set it, so it starts as the default value of MockState. Only SendData changes it, and
        /// only after a handler has built a reply for a request whose length passed the check.
        /// </summary>
        private MockState currentState;
        /// <summary>
        /// Transition table built by InitStateEntries. Each entry pairs a state and a command with
        /// an expected request length, a handler and the next states. SendData walks the list in
        /// order and uses the first entry that matches.
        /// </summary>
        private List<MockStateEntry> stateEntries;

        /// <summary>
        /// Progress of the MCU programming after an update request, in percent.
        /// </summary>
        private int mcuUpdatePercentage;
        /// <summary>
        /// Set when the pending reply is the last before a restart.
        /// </summary>
        private bool restartAfterReply;
        /// <summary>
        /// Service id and DID pairs, each mapped to a MockCommand. InitCommandEntries builds the
        /// list, and only GetCommandFromData reads it, scanning it linearly for each request.
        /// </summary>
        private List<MockCommandEntry> commandEntires;
        /// <summary>
        /// Reply built by SendData and raised later by ResponseDelayElapsed. ReceiveData adds the
        /// length byte and checksum to this same list in place, so the list is framed when it is
        /// sent and stays framed until the next accepted request replaces it.
        /// </summary>
        private List<byte> responseData;

        /// <summary>
        /// Settings is created first because the handlers bound in InitStateEntries read and write
        /// it whenever requests arrive. The restart path creates an instance with an object
        /// initializer and replaces Settings only after this constructor has run.
        /// </summary>
        public MockDeviceGeneric()
        {
            Settings = new MockSettingsGeneric();

            // Created disabled. Enabled becomes true only when SendData has a reply ready, and the
            // elapsed handler turns it off again before it raises that reply. While it is on,
            // CheckForFinishedTransmission treats the device as busy.
            ResponseDelay = new System.Timers.Timer(DefaultResponseDelay) { Enabled = false };
            // Elapsed runs on a thread-pool thread, not on the caller's thread. That is why the
            // handler and the busy check take the same lock on this timer object.
            ResponseDelay.Elapsed += ResponseDelayElapsed;

            ManufacturerName = "Vector";
            ProductName = "MockDevice V2";
            // Both report ids stay 0 for the simulated device. No other code in this class changes
            // them.
            InputReportId = 0;
            OutputReportId = 0;

            // The two tables do not depend on each other, so their order here does not matter.
            // Both must be built before the first SendData, which reads them without null checks.
            InitStateEntries();
            InitCommandEntries();
        }

        /// <summary>
        /// Leaves the present tools (a restarted tool is plugged in for one connection) and raises
        /// OnDeviceRemoved. currentState, Settings and any pending reply are kept, so a
        /// queued reply still arrives and the next request is judged against the old state.
        /// </summary>
        public void Disconnect()
        {
            // The instance is removed from DeviceManager before the event is raised, so
            // subscribers are told only after the manager has been asked to drop it.
            DeviceManager.Instance.RemoveSimulatedDevice(this);
            // The handler is read straight from the event field. With no subscriber the removal
            // above still happens, but nobody is told.
            if (OnDeviceRemoved != null)
                OnDeviceRemoved(this, new EventArgs());
        }

        public void Remove()
        {
            // Remove is the call Restart makes on a leaving tool. For this class it does exactly
            // what Disconnect does.
            Disconnect();
        }

        /// <summary>
        /// Sends the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SendData(List<byte> data)
        {
            // Set only when an entry for currentState and the command is found, whether or not the
            // entry's length check then passes. After the loop it decides whether the
            // conditions-not-correct reply replaces responseData.
            bool stateMatchFound = false;

            // Raised before the busy check, so even a request that is refused because a reply is
            // pending is still reported as sent.
            SimulateSuccesFulTransmission(data);

            // While a reply is still waiting on the timer, the request is answered at once with
            // the busy reply and then dropped. It gets no checksum test and no handler call, and
            // it causes no state change. The pending reply is unaffected and still arrives.
            if (!CheckForFinishedTransmission(data))
            {
                return;
            }

            // A fresh list for each accepted request. ReceiveData changed the previous reply in
            // place when it framed it, so that list is never reused.
            this.responseData = new List<byte>();

            //verify the checksum of the received message
            if (!VerifyChecksum(data))
            {
                // A bad checksum ends the request here with the reply from
                // NegativeResponseIncorrectMessageChecksum. The command is never looked up and
                // currentState stays as it was.
                responseData = NegativeResponseIncorrectMessageChecksum(data);
                // The timer is started on this early path too, because every reply except the busy
                // reply leaves through ResponseDelayElapsed.
                ResponseDelay.Enabled = true;
                return;
            }

            //Get the command out of the command service id and did
            MockCommand command = GetCommandFromData(data);

            if (command == MockCommand.UnknownService)
            {
                responseData = NegativeResponseServiceNotSupported(data);
            }
            else if (command == MockCommand.UnknownDid)
            {
                responseData = NegativeResponseDidNotSupported(data);
            }
            else
            {
                //Find command in stateEntries
                foreach (MockStateEntry stateEntry in stateEntries)
                {
                    // Both the state and the command must match. An entry for the same command
                    // under another state does not count, and this is how the login steps and
                    // access levels restrict which commands they answer.
                    if(stateEntry.CurrentState == currentState && stateEntry.Command == command)
                    {
                        // A value of -1 turns the length check off, for requests such as
                        // WriteSerialNumber that carry text of any length. Otherwise the whole
                        // frame count must match, length byte and checksum included. A 5-byte
                        // ReadOemCode passes, while a 6-byte one gets
                        // NegativeResponseDataCorrupted and leaves currentState unchanged.
                        if (stateEntry.ExpectedRequestLength != -1 && data.Count != stateEntry.ExpectedRequestLength)
                        {
                            // The handler is not called on a length mismatch, so Settings,
                            // seedValue and the MCU progress are left untouched by a request of
                            // the wrong size.
                            responseData = NegativeResponseDataCorrupted(data);
                        }
                        else
                        {
                            // The handler receives the whole request frame and returns the reply
                            // without length byte or checksum. As a side effect it may also change
                            // Settings, seedValue, mcuUpdatePercentage or restartAfterReply.
                            this.responseData = stateEntry.CreateMessageDelegate(data);
                            // The shape of the reply picks the branch. A handler that returns a
                            // negative reply sends the state to NextStateNegative, for example
                            // RequestKey with a wrong key or ReadStoredParameter for a DID it does
                            // not hold.
                            if (IsNegativeResponse(responseData)) 
                            {
                                // For the key entries this is the matching RequestedSeed state, so
                                // a wrong key can be sent again against the same seed without a
                                // new seed request.
                                currentState = stateEntry.NextStateNegative;   
                            }
                            else
                            {
                                // For example, a correct admin key moves RequestedSeedAdmin to
                                // LoggedInAdmin, and a positive StartBootloader reply moves a
                                // logged-in state to Disconnected.
                                currentState = stateEntry.NextStatePositive;
                                // The OR-assignment keeps a restart that is already pending. A
                                // positive StartBootloader reply arms one, and
                                // ResponseDelayElapsed carries it out once it has raised the
                                // reply.
                                restartAfterReply |= command == MockCommand.StartBootloader;
                            }
                            
                        }
                        // Also set when the length check failed, so the corrupted-data reply built
                        // above is kept rather than replaced after the loop.
                        stateMatchFound = true;
                        // The first matching entry wins. Any later entry with the same state and
                        // command would never be reached.
                        break;  
                    }
                }
            }

            if (!stateMatchFound)
            {
                // When no entry matched, the reply is NegativeResponseConditionsNotCorrect and
                // currentState is left as it was. An example is a ReadSerialNumber sent in
                // Connected, before the OEM code read of the login sequence.
                responseData = NegativeResponseConditionsNotCorrect(data);
            }

            // Starting the timer is what schedules the reply. About DefaultResponseDelay
            // milliseconds later ResponseDelayElapsed raises the contents of responseData.
            ResponseDelay.Enabled = true;
        }

        public override string ToString()
        {
            // Uses the serial number held in Settings, which WriteSerialNumber updates, not the
            // SerialNumber property of this class.
            return Settings.SerialNumber + ": " + ManufacturerName + ", " + ProductName;
        }

        /// <summary>
        /// The last byte must equal the bitwise complement of the sum of all earlier bytes, taken
        /// modulo 256. For 05 01 10 00 the sum is 0x16 and its complement is 0xE9, so the frame 05
        /// 01 10 00 E9 passes.
        /// </summary>
        private static bool VerifyChecksum(List<byte> data)
        {
            byte checkSum = 0;

            // The sum is kept in a byte and wraps modulo 256 in the default unchecked context, so
            // long frames cannot overflow it. The length byte at index 0 is summed like any other
            // byte.
            for (int i = 0; i < data.Count-1; i++)
            {
                checkSum += data[i];
            }

            // The cast back to byte is needed because ~ on a byte yields an int. For a sum of
            // 0x16, ~ gives 0xFFFFFFE9, and the cast keeps 0xE9.
            checkSum = (byte)~checkSum;

            // With an empty list the loop does nothing and this index becomes -1, so List throws
            // ArgumentOutOfRangeException.
            if (data[data.Count-1] != checkSum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the three-byte header of every positive reply: the echoed byte 1, the service id
        /// with bit 0x40 set, and the DID. A ReadOemCode request 05 01 22 0F plus checksum gives 01
        /// 62 0F. Handlers append their data, and ReceiveData later adds the length and checksum.
        /// </summary>
        private static List<byte> GenerateBasicPositiveResponse(List<byte> receivedData)
        {
            List<byte> responseMessage = new List<byte>();
            // Byte 0 of the request is its length and is not copied, because the reply gets its
            // own length when it is framed.
            responseMessage.Add(receivedData[1]);
            // OR with 0x40 marks the reply as positive: 0x22 becomes 0x62, 0x2E becomes 0x6E, 0x27
            // becomes 0x67 and 0x10 becomes 0x50.
            responseMessage.Add((byte)(receivedData[2] | 0x40));
            responseMessage.Add(receivedData[3]);

            return responseMessage;
        }

        /// <summary>
        /// The four payload bytes of a write request as a number; MockDevice decodes its writes
        /// with it too. GetRange copies them into a new
        /// list, so reversing it leaves receivedData intact for the reply header. On the wire the
        /// most significant byte comes first, while BitConverter uses the machine's little-endian
        /// order. Example: 00 00 01 F4 becomes 500. A first byte of 0x80 or more gives a negative
        /// value.
        /// </summary>
        internal static int GetPayloadInt32(List<byte> receivedData)
        {
            // Reads indices 4 to 7, so the request must have at least 8 bytes. The table gives
            // these writes a length of 9, the fourth payload byte being followed by the checksum.
            List<byte> payload = receivedData.GetRange(4, 4);
            payload.Reverse();
            return BitConverter.ToInt32(payload.ToArray(), 0);
        }

        /// <summary>
        /// Used to generate the positive response to a write MCU message
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated positive response</returns>
        private static List<byte> GenerateMcuPositiveResponse(List<byte> receivedData)
        {
            // Like the basic header, but with the four payload bytes of the request echoed after
            // the DID, giving seven bytes. McuProgressMessage uses it for its 9-byte requests and
            // may replace the echo afterwards.
            List<byte> responseMessage = new List<byte>();
            responseMessage.Add(receivedData[1]);
            responseMessage.Add((byte)(receivedData[2] | 0x40));
            responseMessage.Add(receivedData[3]);
            // Indices 4 to 7 must exist. Every table entry that reaches this method through
            // McuProgressMessage demands a 9-byte request, so they are always present when the
            // handler runs.
            responseMessage.Add(receivedData[4]);
            responseMessage.Add(receivedData[5]);
            responseMessage.Add(receivedData[6]);
            responseMessage.Add(receivedData[7]);

            return responseMessage;
        }

        /// <summary>
        /// Negative replies have a fixed three-byte shape: echoed byte 1, 0x7F, and the code.
        /// Unlike positive replies they carry neither service id nor DID. A busy reply to 05 01 22
        /// 0F is 01 7F 21, framed as 05 01 7F 21 59.
        /// </summary>
        private static List<byte> GenerateNegativeResponse(List<byte> receivedData, byte negativeResponseCode)
        {
            List<byte> responseMessage = new List<byte>();
            responseMessage.Add(receivedData[1]);
            responseMessage.Add(ServiceIdNegativeResponse);
            responseMessage.Add(negativeResponseCode);
            return responseMessage;
        }

        /// <summary>
        /// Index 1 holds 0x7F in negative replies and the service id with 0x40 set in positive
        /// ones. None of the service ids in commandEntires becomes 0x7F when 0x40 is added, so this
        /// byte tells the two kinds apart. Every reply built here has at least three bytes.
        /// </summary>
        private static bool IsNegativeResponse(List<byte> data)
        {
            return data[1] == ServiceIdNegativeResponse;
        }

        /// <summary>
        /// Code 0x21. CheckForFinishedTransmission sends it at once, outside the timer, while a
        /// reply is still pending.
        /// </summary>
        private static List<byte> NegativeResponseBusyRepeatRequest(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x21);
        }

        /// <summary>
        /// Code 0x13, sent for a frame whose last byte does not satisfy VerifyChecksum.
        /// </summary>
        private static List<byte> NegativeResponseIncorrectMessageChecksum(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x13);
        }


        /// <summary>
        /// Code 0x81, sent when a request's length differs from the ExpectedRequestLength of the
        /// matched entry.
        /// </summary>
        private static List<byte> NegativeResponseDataCorrupted(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x81);
        }

        /// <summary>
        /// Built with the same code, 0x81, as NegativeResponseDataCorrupted. ReadStoredParameter
        /// returns it for a DID missing from StoredParameters.
        /// </summary>
        private static List<byte> NegativeResponseDidNotSupported(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x81);
        }

        /// <summary>
        /// Code 0x35, returned by RequestKey when the key does not match. The key entries then move
        /// to their RequestedSeed state.
        /// </summary>
        private static List<byte> NegativeResponseInvalidKey(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x35);
        }

        /// <summary>
        /// Code 0x11, built on the branch where commandEntires lists no pair with the request's
        /// service id.
        /// </summary>
        private static List<byte> NegativeResponseServiceNotSupported(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x11);
        }

        /// <summary>
        /// Code 0x22, the reply when currentState has no entry for the command.
        /// </summary>
        private static List<byte> NegativeResponseConditionsNotCorrect(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x22);
        }

        /// <summary>
        /// Frames a reply in place. It inserts the total length at the front, counting the length
        /// byte itself and the checksum, then appends the complement of the byte sum, the same rule
        /// VerifyChecksum applies to requests. The reply 01 62 0F 03 becomes 06 01 62 0F 03 84,
        /// since the sum 0x7B complements to 0x84.
        /// </summary>
        private static List<byte> AddPayloadAndCheckSumField(List<byte> data)
        {
            byte checkSum = 0;
            // Count plus 2 is taken before the insert, so a 4-byte reply gets the length 6. The
            // cast keeps only the low byte, so a reply of 254 bytes or more would wrap around.
            data.Insert(0, (byte)(data.Count + 2));
            // The checksum covers the new length byte as well.
            foreach (byte singleByte in data)
            {
                checkSum += singleByte;
            }

            checkSum = (byte)~checkSum;

            // The list passed in is changed and returned, not copied, and ReceiveData hands the
            // same object to subscribers.
            data.Add(checkSum);   
            return data;
        }

        /// <summary>
        /// Reply to a Connect, which has an entry only in Disconnected. ShowMockWindow starts a
        /// separate thread, and then the plain positive header is returned.
        /// </summary>
        private List<byte> AcceptConnectCommand(List<byte> receivedData)
        {
            ShowMockWindow();
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            return responseMessage;
        }

        /// <summary>
        /// Builds by hand the same three-byte header that GenerateBasicPositiveResponse makes.
        /// Every state that the table lists past Disconnected has a Disconnect entry that leads
        /// back to Disconnected, so a client can always end a session.
        /// </summary>
        private List<byte> AcceptDisconnectCommand(List<byte> data)
        {
            // The window is closed before the reply is built. CloeseMockWindow returns at once
            // when no window is held.
            CloeseMockWindow();
            List<byte> response = new List<byte>();
            response.Add(data[1]);
            response.Add((byte)(data[2] | 0x40));
            response.Add(data[3]);
            return response;
        }

        /// <summary>
        /// Linear scan of commandEntires. A matching service id alone lowers the result to
        /// UnknownDid and the scan goes on; only a match on both service id and DID ends it with
        /// that entry's command. So 0x22 0xFF yields UnknownDid, 0x23 0x00 yields UnknownService
        /// and 0x22 0x0F yields ReadOemCode.
        /// </summary>
        private MockCommand GetCommandFromData(List<byte> data)
        {

            // Stays UnknownService only if no entry has the request's service id.
            MockCommand mockCommand = MockCommand.UnknownService;

            foreach (MockCommandEntry item in this.commandEntires)
            {
                // Reads indices 2 and 3, so a frame shorter than four bytes throws
                // ArgumentOutOfRangeException here once it has passed the checksum test.
                if (item.ServiceId == data[MessageReqResIdPosition])
                {
                    mockCommand = MockCommand.UnknownDid;
                    // The first pair in list order that matches both bytes decides the command.
                    // Pairs that share a command, such as the stored-parameter DIDs, all resolve
                    // to the same entry.
                    if (item.Did == data[MessageDidPosition])
                    {
                        mockCommand = item.Command;
                        break;
                    }
                }
            }

            return mockCommand;

        }

        /// <summary>
        /// Returns true when no reply is pending, so SendData may continue. Otherwise it raises the
        /// busy reply synchronously, on the caller's thread and inside the lock, and returns false.
        /// The pending reply is left alone and still arrives later.
        /// </summary>
        private bool CheckForFinishedTransmission(List<byte> data)
        {
            // Locks the timer object, the same monitor ResponseDelayElapsed takes. This test
            // therefore cannot interleave with the handler clearing Enabled and raising a reply.
            Monitor.Enter(ResponseDelay);
            try
            {

                if (ResponseDelay.Enabled)
                {
                    List<byte> response = NegativeResponseBusyRepeatRequest(data);
                    // ReceiveData frames and raises the busy reply immediately. Unlike every other
                    // reply, it neither waits for the timer nor passes through responseData, so
                    // the pending reply in responseData is kept.
                    this.ReceiveData(response);
                    return false;
                }
            }
            finally
            {
                // Exit in finally releases the monitor even if a subscriber to OnDataReceived
                // throws while handling the busy reply.
                Monitor.Exit(ResponseDelay);
            }
            return true;
        }

        /// <summary>
        /// Reports the request back as sent. There is no real transport, so raising OnDataSent is
        /// the whole transmission.
        /// </summary>
        private void SimulateSuccesFulTransmission(List<byte> data)
        {
            if (OnDataSent != null)
            {
                OnDataSent(this, new DataSentEventArgs(data));
            }
        }

        /// <summary>
        /// Invoke re-enters this method on the window's UI thread, where InvokeRequired is false
        /// and Close runs. The first call comes from SendData on the caller's thread.
        /// </summary>
        private void CloeseMockWindow()
        {
            if (mockWindow != null)
            {
                if (mockWindow.InvokeRequired)
                {
                    mockWindow.Invoke(new Action(CloeseMockWindow));
                }
                else
                {
                    mockWindow.Close();
                }
            }
        }

        /// <summary>
        /// Each accepted Connect starts a new foreground thread on MockWidowThread and returns
        /// without waiting for it.
        /// </summary>
        private void ShowMockWindow()
        {
            Thread th = new Thread(MockWidowThread);
            th.Start();
        }

        private void MockWidowThread()
        {
        }

        /// <summary>
        /// Timer tick that delivers the pending reply and, if one was armed, starts the simulated
        /// restart. The restart starts only after the reply has been raised, so the program
        /// receives the reply to StartBootloader, or to the final progress request, before the tool
        /// leaves.
        /// </summary>
        private void ResponseDelayElapsed(Object sender, ElapsedEventArgs e)
        {
            Monitor.Enter(ResponseDelay);
            try
            {
                // Enabled is cleared before the reply is raised, and the order matters. A
                // subscriber that sends the next request from inside OnDataReceived then passes
                // the busy check and starts a new delay instead of getting a busy reply. AutoReset
                // is left at its default, so ticks that queued behind the lock find it cleared and
                // send nothing.
                if (!ResponseDelay.Enabled)
                    return;
                ResponseDelay.Enabled = false;
                // Runs inside the lock. A SendData started on another thread meanwhile therefore
                // waits at the busy check until the subscribers of this reply have returned.
                ReceiveData(responseData);
                if (restartAfterReply)
                {
                    // Cleared before Restart, so a later tick of this instance cannot start a
                    // second restart for the same reply.
                    restartAfterReply = false;
                    // The new instance gets this instance's Settings object through the
                    // initializer, replacing the one its own constructor created. Values written
                    // before the restart are therefore still read after it, while the new instance
                    // begins from its own currentState.
                    Restart(this, () => new MockDeviceGeneric { Settings = this.Settings });
                }
            }
            finally
            {
                Monitor.Exit(ResponseDelay);
            }
        }

        /// <summary>
        /// A tool restarts after entering its bootloader or completing an MCU update: a moment after that
        /// reply it leaves USB (Remove, the program sees it disconnected), and once it has booted it
        /// arrives again as the new device that restarted makes, with the stored settings. MockDevice
        /// restarts this way too.
        /// </summary>
        internal static void Restart(IHidDevice tool, Func<IHidDevice> restarted)
        {
            // The delays run on a background thread, so the timer thread returns at once, and a
            // pending restart does not keep the process alive when it ends.
            new Thread(() =>
            {
                // Gives the program 500 ms to handle the final reply before the tool leaves.
                Thread.Sleep(RestartLeaveDelay);
                // For this class Remove is Disconnect, so the old instance raises its
                // OnDeviceRemoved. It still holds the Settings object that the new instance will
                // share.
                tool.Remove();
                Thread.Sleep(RestartBootTime);
                // restarted is invoked only now, after the boot time, so the new device is built
                // 2500 ms after the restart began.
                DeviceManager.Instance.AddSimulatedDevice(restarted());
            }) { IsBackground = true }.Start();
        }
         
        /// <summary>
        /// Frames userData in place with AddPayloadAndCheckSumField and raises the result. It is
        /// called from the timer thread for normal replies and from SendData for the busy reply.
        /// </summary>
        private void ReceiveData(List<byte> userData)
        {
            List<byte> data = AddPayloadAndCheckSumField(userData);
            // With no subscriber the framed reply is dropped. responseData still holds it until
            // the next accepted request replaces it.
            if (this.OnDataReceived != null)
            {
                this.OnDataReceived(this, new DataReceivedEventArgs(data));
            }

        }

        #region static mock configuration

        /// <summary>
        /// This function initializes the mapping of service ids and DIDs to commands.
        /// </summary>
        private void InitCommandEntries()
        {
            // Maps a service id and DID pair to a MockCommand. PTID and UUID are listed under both
            // 0x22 and 0x2E and come back as the same MockCommand. The state table therefore sees
            // a read and a write of these as one command, with one handler and one length. The DIDs that the tool only stores (the
            // Ls step, maintenance, HMI battery intensity, WAL fade-out and the EOL tool status)
            // are read back by ReadStoredParameter. Seed and key requests share service 0x27 and
            // differ only in the DID.
            this.commandEntires = new List<MockCommandEntry>()
            {
                new MockCommandEntry(0x10, 0x00, MockCommand.Connect),
                new MockCommandEntry(0x10, 0x02, MockCommand.StartBootloader),
                new MockCommandEntry(0x20, 0x00, MockCommand.Disconnect),
                new MockCommandEntry(0x9F, 0xA7, MockCommand.SoftwareUpdateRequestMcu),
                new MockCommandEntry(0x9F, 0xA8, MockCommand.SoftwareDataMcu),
                new MockCommandEntry(0x9F, 0xA9, MockCommand.SoftwareLastDataMcu),
                new MockCommandEntry(0x9F, 0xB1, MockCommand.SoftwareUpdatePercentageCompletionMcu),
                new MockCommandEntry(0x9F, 0xB6, MockCommand.SoftwareUpdateErrorMessage),
                new MockCommandEntry(0x9E, 0xCC, MockCommand.StartEMCTesting),
                new MockCommandEntry(0x22, 0x08, MockCommand.ReadUIVersion),
                new MockCommandEntry(0x22, 0xB7, MockCommand.BootloaderForIFU),
                new MockCommandEntry(0x22, 0xB8, MockCommand.BootloaderForMCU),
                new MockCommandEntry(0x22, 0x01, MockCommand.ReadDeviceType),
                new MockCommandEntry(0x22, 0x02, MockCommand.ReadOrderCode),
                new MockCommandEntry(0x22, 0x03, MockCommand.ReadSerialNumber),
                new MockCommandEntry(0x22, 0x04, MockCommand.ReadInventoryNumber),
                new MockCommandEntry(0x22, 0x05, MockCommand.ReadGearRatio),
                new MockCommandEntry(0x22, 0x06, MockCommand.ReadBldcHardwareVersion),
                new MockCommandEntry(0x22, 0xD6, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0x07, MockCommand.ReadBldcSoftwareVersion),
                new MockCommandEntry(0x22, 0xC2, MockCommand.ReadIFUSoftwareVersion),
                new MockCommandEntry(0x22, 0xC3, MockCommand.ReadIFUHardwareVersion),
                new MockCommandEntry(0x22, 0x10, MockCommand.ReadRestartProtection),
                new MockCommandEntry(0x22, 0x0F, MockCommand.ReadOemCode),
                new MockCommandEntry(0x22, 0x11, MockCommand.ReadInterpretationLeftRightSwitch),
                new MockCommandEntry(0x22, 0x12, MockCommand.ReadBuzzer),
                new MockCommandEntry(0x22, 0x13, MockCommand.ReadBatteryRecognition),
                new MockCommandEntry(0x22, 0x14, MockCommand.ReadWorkAreaLight),
                new MockCommandEntry(0x22, 0x15, MockCommand.ReadModeLock),
                new MockCommandEntry(0x22, 0x16, MockCommand.ReadErgoStopValue),
                new MockCommandEntry(0x22, 0x17, MockCommand.ReadErgoStopMode),
                new MockCommandEntry(0x22, 0xD7, MockCommand.HardwareInternalError),
                new MockCommandEntry(0x22, 0xD8, MockCommand.ErrorListsecond),
                new MockCommandEntry(0x22, 0x20, MockCommand.ReadImsActivation),
                new MockCommandEntry(0x22, 0x21, MockCommand.ReadImsRotatingDirection),
                new MockCommandEntry(0x22, 0x22, MockCommand.ReadImsMotorSpeed),
                new MockCommandEntry(0x22, 0x23, MockCommand.ReadImsCoverageUnit),
                new MockCommandEntry(0x22, 0x24, MockCommand.ReadImsCoverageRotationAngle),
                new MockCommandEntry(0x22, 0x25, MockCommand.ReadImsCoverageTime),
                new MockCommandEntry(0x22, 0x30, MockCommand.ReadFbsActivation),
                new MockCommandEntry(0x22, 0x31, MockCommand.ReadFbsRotatingDirection),
                new MockCommandEntry(0x22, 0x32, MockCommand.ReadFbsMotorSpeed),
                new MockCommandEntry(0x22, 0x33, MockCommand.ReadFbsCoverageUnit),
                new MockCommandEntry(0x22, 0x34, MockCommand.ReadFbsCoverageRotationAngle),
                new MockCommandEntry(0x22, 0x35, MockCommand.ReadFbsCoverageTime),
                new MockCommandEntry(0x22, 0x40, MockCommand.ReadFtsActivation),
                new MockCommandEntry(0x22, 0x41, MockCommand.ReadFtsRotatingDirection),
                new MockCommandEntry(0x22, 0x42, MockCommand.ReadFtsMotorSpeed),
                new MockCommandEntry(0x22, 0x43, MockCommand.ReadFtsCoverageUnit),
                new MockCommandEntry(0x22, 0x44, MockCommand.ReadFtsCoverageRotationAngle),
                new MockCommandEntry(0x22, 0x45, MockCommand.ReadFtsCoverageTime),
                new MockCommandEntry(0x22, 0x50, MockCommand.ReadUsActivation),
                new MockCommandEntry(0x22, 0x51, MockCommand.ReadUsRotatingDirection),
                new MockCommandEntry(0x22, 0x52, MockCommand.ReadUsMotorSpeed),
                new MockCommandEntry(0x22, 0x53, MockCommand.ReadUsCoverageUnit),
                new MockCommandEntry(0x22, 0x54, MockCommand.ReadUsCoverageRotationAngle),
                new MockCommandEntry(0x22, 0x55, MockCommand.ReadUsCoverageTime),
                new MockCommandEntry(0x22, 0x60, MockCommand.ReadG4Activation),
                new MockCommandEntry(0x22, 0x61, MockCommand.ReadG4RotatingDirection),
                new MockCommandEntry(0x22, 0x62, MockCommand.ReadG4MotorSpeed),
                new MockCommandEntry(0x22, 0x63, MockCommand.ReadG4CoverageUnit),
                new MockCommandEntry(0x22, 0x64, MockCommand.ReadG4CoverageRotationAngle),
                new MockCommandEntry(0x22, 0x65, MockCommand.ReadG4CoverageTime),
                new MockCommandEntry(0x22, 0xEC, MockCommand.PowerBoost),
                new MockCommandEntry(0x22, 0xF6, MockCommand.LPackAllowedStatus),
                new MockCommandEntry(0x22, 0xF7, MockCommand.EmptyBatteryLevel),
                new MockCommandEntry(0x22, 0xF8, MockCommand.LowBatteryLevel),
                new MockCommandEntry(0x22, 0xF9, MockCommand.ImsPowerStepBoost),
                new MockCommandEntry(0x22, 0xFA, MockCommand.FbsPowerStepBoost),
                new MockCommandEntry(0x22, 0xFB, MockCommand.FtsPowerStepBoost),
                new MockCommandEntry(0x22, 0xFC, MockCommand.UsPowerStepBoost),
                new MockCommandEntry(0x22, 0xFD, MockCommand.G4PowerStepBoost),
                new MockCommandEntry(0x22, 0xFE, MockCommand.G5PowerStepBoost),
                new MockCommandEntry(0x22, 0x91, MockCommand.LsMPowerStepBoost),
                new MockCommandEntry(0x22, 0x70, MockCommand.ReadG5Activation),
                new MockCommandEntry(0x22, 0x71, MockCommand.ReadG5RotatingDirection),
                new MockCommandEntry(0x22, 0x72, MockCommand.ReadG5MotorSpeed),
                new MockCommandEntry(0x22, 0x73, MockCommand.ReadG5CoverageUnit),
                new MockCommandEntry(0x22, 0x74, MockCommand.ReadG5CoverageRotationAngle),
                new MockCommandEntry(0x22, 0x75, MockCommand.ReadG5CoverageTime),
                new MockCommandEntry(0x22, 0x80, MockCommand.ReadTotalNumberOfBoltingCycles),
                new MockCommandEntry(0x22, 0x81, MockCommand.ReadErrorCounter),
                new MockCommandEntry(0x22, 0x82, MockCommand.ReadRuntimeCounter),
                new MockCommandEntry(0x22, 0x83, MockCommand.ReadRampOfRegulation),
                new MockCommandEntry(0x22, 0x84, MockCommand.ReadChangeInDirectionPause),
                new MockCommandEntry(0x22, 0x85, MockCommand.ReadPreferredDirection),
                new MockCommandEntry(0x22, 0x86, MockCommand.ReadCauseOfErrorList),
                new MockCommandEntry(0x22, 0x87, MockCommand.ReadServiceText),
                new MockCommandEntry(0x22, 0xA5, MockCommand.ReadBoltingTimeHistogram),
                new MockCommandEntry(0x22, 0xB2, MockCommand.ReadMotorCurrentTorque),
                new MockCommandEntry(0x22, 0xB3, MockCommand.ReadMotorTemperature),
                new MockCommandEntry(0x22, 0xB4, MockCommand.ReadMCBPCBTemperature),
                new MockCommandEntry(0x22, 0xB5, MockCommand.ReadBatteryTemperature),
                new MockCommandEntry(0x22, 0xA6, MockCommand.LastAttachmentsPlugged),
                new MockCommandEntry(0x22, 0xD9, MockCommand.HighestMotorCurrentBeforeCLutchActivated),
                new MockCommandEntry(0x22, 0x92, MockCommand.PTID),
                new MockCommandEntry(0x22, 0x93, MockCommand.UUID),
                new MockCommandEntry(0x22, 0x90, MockCommand.ReadLsMotorSpeed),
                new MockCommandEntry(0x22, 0xA0, MockCommand.ReadHmiLight),
                new MockCommandEntry(0x22, 0xA1, MockCommand.ReadBuzzerUsedIntensity),
                new MockCommandEntry(0x22, 0xA2, MockCommand.ReadWorkAreaLightIntensity),
                new MockCommandEntry(0x22, 0xA3, MockCommand.ReadMcuHardwareVersion),
                new MockCommandEntry(0x22, 0xA4, MockCommand.ReadMcuSoftwareVersion),
                new MockCommandEntry(0x22, 0x95, MockCommand.ReadCheckOkNok),
                new MockCommandEntry(0x22, 0xBB, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xBD, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xBE, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xC0, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xC4, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xC5, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xCF, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xD0, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xD1, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xD2, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xD3, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x22, 0xD4, MockCommand.ReadStoredParameter),
                new MockCommandEntry(0x2E, 0x01, MockCommand.WriteDeviceType),
                new MockCommandEntry(0x2E, 0x02, MockCommand.WriteOrderCode),
                new MockCommandEntry(0x2E, 0x03, MockCommand.WriteSerialNumber),
                new MockCommandEntry(0x2E, 0x04, MockCommand.WriteInventoryNumber),
                new MockCommandEntry(0x2E, 0x05, MockCommand.WriteGearRatio),
                new MockCommandEntry(0x2E, 0x10, MockCommand.WriteRestartProtection),
                new MockCommandEntry(0x2E, 0x0F, MockCommand.WriteOemCode),
                new MockCommandEntry(0x2E, 0x11, MockCommand.WriteInterpretationLeftRightSwitch),
                new MockCommandEntry(0x2E, 0x12, MockCommand.WriteBuzzer),
                new MockCommandEntry(0x2E, 0x13, MockCommand.WriteBatteryRecognition),
                new MockCommandEntry(0x2E, 0x14, MockCommand.WriteWorkAreaLight),
                new MockCommandEntry(0x2E, 0x15, MockCommand.WriteModeLock),
                new MockCommandEntry(0x2E, 0x16, MockCommand.WriteErgoStopValue),
                new MockCommandEntry(0x2E, 0x17, MockCommand.WriteErgoStopMode),
                new MockCommandEntry(0x2E, 0xEC, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xF6, MockCommand.WriteLPackAllowedStatus),
                new MockCommandEntry(0x2E, 0xF7, MockCommand.WriteEmptyBatteryLevel),
                new MockCommandEntry(0x2E, 0xF8, MockCommand.WriteLowBatteryLevel),
                new MockCommandEntry(0x2E, 0xF9, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xFA, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xFB, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xFC, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xFD, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0xFE, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0x91, MockCommand.WritePowerBoost),
                new MockCommandEntry(0x2E, 0x20, MockCommand.WriteImsActivation),
                new MockCommandEntry(0x2E, 0x21, MockCommand.WriteImsRotatingDirection),
                new MockCommandEntry(0x2E, 0x22, MockCommand.WriteImsMotorSpeed),
                new MockCommandEntry(0x2E, 0x23, MockCommand.WriteImsCoverageUnit),
                new MockCommandEntry(0x2E, 0x24, MockCommand.WriteImsCoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x25, MockCommand.WriteImsCoverageTime),
                new MockCommandEntry(0x2E, 0x30, MockCommand.WriteFbsActivation),
                new MockCommandEntry(0x2E, 0x31, MockCommand.WriteFbsRotatingDirection),
                new MockCommandEntry(0x2E, 0x32, MockCommand.WriteFbsMotorSpeed),
                new MockCommandEntry(0x2E, 0x33, MockCommand.WriteFbsCoverageUnit),
                new MockCommandEntry(0x2E, 0x34, MockCommand.WriteFbsCoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x35, MockCommand.WriteFbsCoverageTime),
                new MockCommandEntry(0x2E, 0x40, MockCommand.WriteFtsActivation),
                new MockCommandEntry(0x2E, 0x41, MockCommand.WriteFtsRotatingDirection),
                new MockCommandEntry(0x2E, 0x42, MockCommand.WriteFtsMotorSpeed),
                new MockCommandEntry(0x2E, 0x43, MockCommand.WriteFtsCoverageUnit),
                new MockCommandEntry(0x2E, 0x44, MockCommand.WriteFtsCoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x45, MockCommand.WriteFtsCoverageTime),
                new MockCommandEntry(0x2E, 0x50, MockCommand.WriteUsActivation),
                new MockCommandEntry(0x2E, 0x51, MockCommand.WriteUsRotatingDirection),
                new MockCommandEntry(0x2E, 0x52, MockCommand.WriteUsMotorSpeed),
                new MockCommandEntry(0x2E, 0x53, MockCommand.WriteUsCoverageUnit),
                new MockCommandEntry(0x2E, 0x54, MockCommand.WriteUsCoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x55, MockCommand.WriteUsCoverageTime),
                new MockCommandEntry(0x2E, 0x60, MockCommand.WriteG4Activation),
                new MockCommandEntry(0x2E, 0x61, MockCommand.WriteG4RotatingDirection),
                new MockCommandEntry(0x2E, 0x62, MockCommand.WriteG4MotorSpeed),
                new MockCommandEntry(0x2E, 0x63, MockCommand.WriteG4CoverageUnit),
                new MockCommandEntry(0x2E, 0x64, MockCommand.WriteG4CoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x65, MockCommand.WriteG4CoverageTime),
                new MockCommandEntry(0x2E, 0x70, MockCommand.WriteG5Activation),
                new MockCommandEntry(0x2E, 0x71, MockCommand.WriteG5RotatingDirection),
                new MockCommandEntry(0x2E, 0x72, MockCommand.WriteG5MotorSpeed),
                new MockCommandEntry(0x2E, 0x73, MockCommand.WriteG5CoverageUnit),
                new MockCommandEntry(0x2E, 0x74, MockCommand.WriteG5CoverageRotationAngle),
                new MockCommandEntry(0x2E, 0x75, MockCommand.WriteG5CoverageTime),
                new MockCommandEntry(0x2E, 0x83, MockCommand.WriteRampOfRegulation),
                new MockCommandEntry(0x2E, 0x84, MockCommand.WriteChangeInDirectionPause),
                new MockCommandEntry(0x2E, 0x85, MockCommand.WritePreferredDirection),
                new MockCommandEntry(0x2E, 0x87, MockCommand.WriteServiceText),
                new MockCommandEntry(0x2E, 0xA5, MockCommand.WriteBoltingTimeHistogram),
                new MockCommandEntry(0x2E, 0x90, MockCommand.WriteLsMotorSpeed),
                new MockCommandEntry(0x2E, 0xD5, MockCommand.WriteCheckFlashWrite),
                new MockCommandEntry(0x2E, 0xA0, MockCommand.WriteHmiLight),
                new MockCommandEntry(0x2E, 0xA1, MockCommand.WriteBuzzerUsedIntensity),
                new MockCommandEntry(0x2E, 0xA2, MockCommand.WriteWorkAreaLightIntensity),
                new MockCommandEntry(0x2E, 0xDA, MockCommand.WriteLockTool),
                new MockCommandEntry(0x2E, 0x92, MockCommand.PTID),
                new MockCommandEntry(0x2E, 0x93, MockCommand.UUID),
                new MockCommandEntry(0x2E, 0xBB, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xBD, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xBE, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xC0, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xC4, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xC5, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xCF, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xD0, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xD1, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xD2, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xD3, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x2E, 0xD4, MockCommand.WriteStoredParameter),
                new MockCommandEntry(0x27, 0x10, MockCommand.ReqeustSeedUser),
                new MockCommandEntry(0x27, 0x40, MockCommand.ReqeustSeedAdmin),
                new MockCommandEntry(0x27, 0x50, MockCommand.ReqeustSeedDevelopment),
                new MockCommandEntry(0x27, 0x60, MockCommand.ReqeustSeedService),
                new MockCommandEntry(0x27, 0x11, MockCommand.ReqeustKeyUser),
                new MockCommandEntry(0x27, 0x41, MockCommand.ReqeustKeyAdmin),
                new MockCommandEntry(0x27, 0x51, MockCommand.ReqeustKeyDevelopment),
                new MockCommandEntry(0x27, 0x61, MockCommand.ReqeustKeyService),
            };
        }

        /// <summary>
        /// This function initializes all transitions between the states
        /// </summary>
        private void InitStateEntries()
        {
            // SendData matches entries in this order. The first number is the request length, with
            // -1 meaning no check; the second is the reply length on the wire. A 5-byte request is
            // a bare read: length, byte 1, service id, DID and checksum. A 6-byte request carries
            // one payload byte, a 9-byte request four. For a one-byte read such as OemCode, 6
            // equals the framed reply: three header bytes, the value, the length byte and the
            // checksum.
            List<MockStateEntry> doc = new List<MockStateEntry>();


            // Connect is accepted only in Disconnected, so every session starts here. A Connect
            // sent in any other state gets the conditions-not-correct reply.
            doc.Add(new MockStateEntry(MockState.Disconnected, MockCommand.Connect, 5, 5, AcceptConnectCommand, MockState.Connected));
            doc.Add(new MockStateEntry(MockState.Connected, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // The login sequence is fixed. After Connect, the OEM code read advances to the next
            // step, then the device type read, then one of four seed requests. At each step a
            // command without an entry for that state gets conditions-not-correct.
            doc.Add(new MockStateEntry(MockState.Connected, MockCommand.ReadOemCode, 5, 6, ReadOemCode, MockState.OemCodeReadAfterConnect));
            // Besides the OEM code read and Disconnect, ReadUIVersion is the only command answered
            // in Connected. A reply of 8 on the wire leaves three characters of version text.
            doc.Add(new MockStateEntry(MockState.Connected, MockCommand.ReadUIVersion, 5, 8, ReadUIVersion));

            // The device type read here skips the length check with -1, whereas the same read
            // after login is held to a 5-byte request.
            doc.Add(new MockStateEntry(MockState.OemCodeReadAfterConnect, MockCommand.ReadDeviceType, 5, -1, ReadDeviceType, MockState.DeviceTypeReadAfterConnect));
            // A Disconnect is accepted at every step of the login and returns the session to
            // Disconnected.
            doc.Add(new MockStateEntry(MockState.OemCodeReadAfterConnect, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // Each seed request leads to its own RequestedSeed state, where only the matching key
            // request or a Disconnect is accepted. A second seed request there is refused, so
            // seedValue stays the value that the key is checked against.
            doc.Add(new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedAdmin, 5, 9, RequestSeedAdmin, MockState.RequestedSeedAdmin));
            doc.Add(new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedService, 5, 9, RequestSeedService, MockState.RequestedSeedService));
            doc.Add(new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedDevelopment, 5, 9, RequestSeedDevelopment, MockState.RequestedSeedDevelopment));
            doc.Add(new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedUser, 5, 9, RequestSeedUser, MockState.RequestedSeedUser));
            doc.Add(new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // A correct key logs in at that level. A wrong key gets the invalid-key reply and,
            // through the last argument, keeps the RequestedSeed state so that the key can be sent
            // again.
            doc.Add(new MockStateEntry(MockState.RequestedSeedAdmin, MockCommand.ReqeustKeyAdmin, 9, 5, RequestKeyAdmin, MockState.LoggedInAdmin, MockState.RequestedSeedAdmin));
            doc.Add(new MockStateEntry(MockState.RequestedSeedAdmin, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // Each key entry names its RequestedSeed state twice: once as the state it runs in and
            // once as the state a wrong key returns to.
            doc.Add(new MockStateEntry(MockState.RequestedSeedService, MockCommand.ReqeustKeyService, 9, 5, ReqeustKeyService, MockState.LoggedInService, MockState.RequestedSeedService));
            doc.Add(new MockStateEntry(MockState.RequestedSeedService, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            doc.Add(new MockStateEntry(MockState.RequestedSeedDevelopment, MockCommand.ReqeustKeyDevelopment, 9, 5, RequestKeyDevelopment, MockState.LoggedInDevelopment, MockState.RequestedSeedDevelopment));
            doc.Add(new MockStateEntry(MockState.RequestedSeedDevelopment, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            doc.Add(new MockStateEntry(MockState.RequestedSeedUser, MockCommand.ReqeustKeyUser, 9, 5, RequestKeyUser, MockState.LoggedInUser, MockState.RequestedSeedUser));
            doc.Add(new MockStateEntry(MockState.RequestedSeedUser, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));
            
            // Development answers the widest set. Only here are the motor temperature and motor
            // current reads answered.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUIVersion, 5, 8, ReadUIVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadParamFirmwareVersion, 5, 6,  ReadFirmwareVersion));
            // The two bootloader version reads append raw bytes from Settings.BootLoaderIFU and
            // Settings.BootLoaderMCU.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.BootloaderForIFU, 5, 6, ReadVersionNumberIFU));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.BootloaderForMCU, 5, 6, ReadVersionNumberMCU));
            // Bootloader commands and the MCU error message are answered only in Development and
            // Service, the other software update commands also in Admin and User.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.SoftwareUpdateRequestMcu, 5, 6, McuUpdateMessage));
            // The error message request 0x9FB6 is handled by McuProgressMessage, which echoes the
            // four payload bytes. Only 0x9FB1 replaces that echo with the progress value.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.SoftwareUpdateErrorMessage, 9, 7, McuProgressMessage));
            // Data blocks have fixed frame sizes: 64 bytes for each block and 31 for the last one.
            // Any other size gets the corrupted-data reply. McuUpdateMessage only acknowledges the
            // blocks and does not keep their data.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.SoftwareDataMcu, 64, 64, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.SoftwareLastDataMcu, 31, 31, McuUpdateMessage));
            // Each progress request raises mcuUpdatePercentage by 10. The tenth request after an
            // update request reaches 100 and arms the restart.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.SoftwareUpdatePercentageCompletionMcu, 9, 7, McuProgressMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBldcHardwareVersion, 5, 6, ReadBldcHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBldcSoftwareVersion, 5, 6, ReadBldcSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadIFUSoftwareVersion, 5, 6, ReadIFUSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadIFUHardwareVersion, 5, 6, ReadIFUHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBatteryRecognition, 5, 6, ReadBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBuzzer, 5, 6, ReadBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadCauseOfErrorList, 5, 6, ReadCauseOfErrorList));
            // HardwareInternalError and ErrorListsecond return the raw byte lists
            // Settings.HardwareError and Settings.HardwareError2.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.HardwareInternalError, 5, 6, ReadHardwareErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ErrorListsecond, 5, 6, ReadHardwareErrorList2));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadChangeInDirectionPause, 5, 6, ReadChangeInDirectionPause));
            // Once logged in, the device type read must be a 5-byte request.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadDeviceType, 5, 6, ReadDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErgoStopValue, 5, 6, ReadErgoStopValue));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErgoStopMode, 5, 6, ReadErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErrorCounter, 5, 6, ReadErrorCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsActivation, 5, 6, ReadFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, ReadFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageTime, 5, 6, ReadFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageUnit, 5, 6, ReadFbsCoverageUnit));
            // Motor speed reads reply with four value bytes, so their frames are 9 bytes instead
            // of 6.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsMotorSpeed, 5, 9, ReadFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsRotatingDirection, 5, 6, ReadFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.PowerBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.LPackAllowedStatus, 5, 6, ReadLPackState));
            // The seven power step boosts follow the main power boost: their reads take a 5-byte
            // request and all return the one Settings.PowerBoost byte.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ImsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.FbsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.FtsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.UsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.G4PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.G5PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.LsMPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsActivation, 5, 6, ReadFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsCoverageRotationAngle, 5, 6, ReadFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsCoverageTime, 5, 6, ReadFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsCoverageUnit, 5, 6, ReadFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsMotorSpeed, 5, 9, ReadFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsRotatingDirection, 5, 6, ReadFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadGearRatio, 5, 6, ReadGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsActivation, 5, 6, ReadImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageRotationAngle, 5, 6, ReadImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageTime, 5, 6, ReadImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageUnit, 5, 6, ReadImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsMotorSpeed, 5, 9, ReadImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsRotatingDirection, 5, 6, ReadImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, ReadInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadInventoryNumber, 5, 6, ReadInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadModeLock, 5, 6, ReadModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadOemCode, 5, 6, ReadOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadOrderCode, 5, 6, ReadOrderCode));
            // LastAttachmentsPlugged sends text from Settings. The error lists, temperatures and
            // motor current reads send byte lists exactly as Settings holds them.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.LastAttachmentsPlugged, 5, 6, ReadLastAttachment));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadPreferredDirection, 5, 6, ReadPreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRampOfRegulation, 5, 6, ReadRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRestartProtection, 5, 6, ReadRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRuntimeCounter, 5, 6, ReadRuntimeCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.EmptyBatteryLevel, 5, 6, ReadEMptyBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.LowBatteryLevel, 5, 6, ReadLowBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadSerialNumber, 5, 6, ReadSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, ReadTotalNumberOfBoltingCycles));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsActivation, 5, 6, ReadUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageRotationAngle, 5, 6, ReadUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageTime, 5, 6, ReadUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageUnit, 5, 6, ReadUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsMotorSpeed, 5, 9, ReadUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsRotatingDirection, 5, 6, ReadUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadWorkAreaLight, 5, 6, ReadWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBoltingTimeHistogram, 5, 6, ReadBoltingTimeHistogram));
            // PTID and UUID reads append the Settings.PTID and Settings.UUID byte lists unchanged.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.PTID, 5, 6, ReadPTID));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.UUID, 5, 6, ReadUUID));
            // The motor current and temperature reads each append one byte list from Settings
            // without padding.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMotorCurrentTorque, 5, 6, ReadMotorCurrentTorque));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMotorTemperature, 5, 6, ReadMotorTemperature));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMCBPCBTemperature, 5, 6, ReadMCBPCBTemperature));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBatteryTemperature, 5, 6, ReadBatteryTemperature));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.HighestMotorCurrentBeforeCLutchActivated, 5, 6, ReadHighestMotorCurrentafterClutchActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadWorkAreaLightIntensity, 5, 6, ReadWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadHmiLight, 5, 6, ReadHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBuzzerUsedIntensity, 5, 6, ReadBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMcuHardwareVersion, 5, 6, ReadMcuHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMcuSoftwareVersion, 5, 6, ReadMcuSoftwareVersion));
            // Service text replies carry 20 text bytes: 3 header bytes, 20 text bytes, a length
            // byte and a checksum make 25.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadServiceText, 5, 25, ReadServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4Activation, 5, 6, ReadG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4CoverageRotationAngle, 5, 6, ReadG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4CoverageTime, 5, 6, ReadG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4CoverageUnit, 5, 6, ReadG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4MotorSpeed, 5, 9, ReadG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG4RotatingDirection, 5, 6, ReadG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5Activation, 5, 6, ReadG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5CoverageRotationAngle, 5, 6, ReadG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5CoverageTime, 5, 6, ReadG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5CoverageUnit, 5, 6, ReadG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5MotorSpeed, 5, 9, ReadG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadG5RotatingDirection, 5, 6, ReadG5RotatingDirection));
            // LsMotorSpeed is read like the other motor speeds, as four bytes.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadLsMotorSpeed, 5, 9, ReadLsMotorSpeed));
            // Writes carry one payload byte (a 6-byte frame) or four (a 9-byte frame). They are
            // acknowledged with the bare 5-byte header.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBatteryRecognition, 6, 5, WriteBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBuzzer, 6, 5, WriteBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteChangeInDirectionPause, 6, 5, WriteChangeInDirectionPause));
            // The text writes for device type, inventory number, order code and serial number
            // accept any length. The handler takes everything between the DID and the checksum.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteDeviceType, -1, 5, WriteDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteErgoStopValue, 6, 5, WriteErgoStopValue));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteErgoStopMode, 6, 5, WriteErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsActivation, 6, 5, WriteFbsActivation));
            // Rotation angle writes carry four bytes that GetPayloadInt32 reads most significant
            // first, while coverage time and coverage unit take one byte each.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, WriteFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageTime, 6, 5, WriteFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageUnit, 6, 5, WriteFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsMotorSpeed, 9, 5, WriteFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsRotatingDirection, 6, 5, WriteFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsActivation, 6, 5, WriteFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsCoverageRotationAngle, 9, 5, WriteFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsCoverageTime, 6, 5, WriteFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsCoverageUnit, 6, 5, WriteFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsMotorSpeed, 9, 5, WriteFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsRotatingDirection, 6, 5, WriteFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteGearRatio, 9, 5, WriteGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsActivation, 6, 5, WriteImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageRotationAngle, 9, 5, WriteImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageTime, 6, 5, WriteImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageUnit, 6, 5, WriteImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsMotorSpeed, 9, 5, WriteImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsRotatingDirection, 6, 5, WriteImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, WriteInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteInventoryNumber, -1, 5, WriteInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteModeLock, 6, 5, WriteModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteOemCode, 6, 5, WriteOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteOrderCode, -1, 5, WriteOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WritePreferredDirection, 6, 5, WritePreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteRampOfRegulation, 6, 5, WriteRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteRestartProtection, 6, 6, WriteRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteSerialNumber, -1, 5, WriteSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsActivation, 6, 5, WriteUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageRotationAngle, 9, 5, WriteUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageTime, 6, 5, WriteUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageUnit, 6, 5, WriteUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsMotorSpeed, 9, 5, WriteUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsRotatingDirection, 6, 5, WriteUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteWorkAreaLight, 6, 5, WriteWorkAreaLight));
            // Intensity and HMI light writes carry four bytes, whereas WorkAreaLight carries a
            // single byte.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteWorkAreaLightIntensity, 9, 5, WriteWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteHmiLight, 9, 5, WriteHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBuzzerUsedIntensity, 9, 5, WriteBuzzerUsedIntensity));
            // The write must carry exactly 20 text bytes: 4 header bytes, 20 text bytes and the
            // checksum make 25.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteServiceText, 25, 5, WriteServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4Activation, 6, 5, WriteG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4CoverageRotationAngle, 9, 5, WriteG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4CoverageTime, 6, 5, WriteG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4CoverageUnit, 6, 5, WriteG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4MotorSpeed, 9, 5, WriteG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG4RotatingDirection, 6, 5, WriteG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5Activation, 6, 5, WriteG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5CoverageRotationAngle, 9, 5, WriteG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5CoverageTime, 6, 5, WriteG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5CoverageUnit, 6, 5, WriteG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5MotorSpeed, 9, 5, WriteG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteG5RotatingDirection, 6, 5, WriteG5RotatingDirection));
            // StartEMCTesting comes under service 0x9E and is accepted in Development and User. Its
            // nine-byte request is echoed back by GenerateMcuPositiveResponse.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.StartEMCTesting, 9, 9, McuProgressMessage));
            // The LsMotorSpeed write takes four bytes, like the other speed writes.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteLsMotorSpeed, 9, 5, WriteLsMotorSpeed));
            // WriteCheckFlashWrite is acknowledged with the header alone and leaves Settings
            // untouched.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteCheckFlashWrite, 5, 5, GenerateBasicPositiveResponse));
            // StartBootloader leads to Disconnected on its positive reply, and SendData also arms
            // the restart. After the reply this instance leaves and a new one appears with the
            // same Settings.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.StartBootloader, 5, 5, GenerateBasicPositiveResponse, MockState.Disconnected));
            // A Disconnect from a logged-in state drops the login. The next session has to go
            // through the seed and key exchange again.
            doc.Add(new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // Service answers a subset of Development's entries: the same writes and update
            // commands, but no StartEMCTesting and fewer reads, among them no power boost, PTID,
            // UUID or temperature reads.
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUIVersion, 5, 8, ReadUIVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadParamFirmwareVersion, 5, 6, ReadFirmwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.BootloaderForIFU, 5, 6, ReadVersionNumberIFU));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.BootloaderForMCU, 5, 6, ReadVersionNumberMCU));
            // Service, like Development, accepts the full MCU update sequence, including the error
            // message request.
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.SoftwareUpdateRequestMcu, 5, 6, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.SoftwareUpdateErrorMessage, 9, 7, McuProgressMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.SoftwareDataMcu, 64, 64, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.SoftwareLastDataMcu, 31, 31, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.SoftwareUpdatePercentageCompletionMcu, 9, 7, McuProgressMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadBldcHardwareVersion, 5, 6, ReadBldcHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadBldcSoftwareVersion, 5, 6, ReadBldcSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadIFUSoftwareVersion, 5, 6, ReadIFUSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadIFUHardwareVersion, 5, 6, ReadIFUHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadBatteryRecognition, 5, 6, ReadBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadBuzzer, 5, 6, ReadBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.HardwareInternalError, 5, 6, ReadHardwareErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ErrorListsecond, 5, 6, ReadHardwareErrorList2));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadCauseOfErrorList, 5, 6, ReadCauseOfErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadChangeInDirectionPause, 5, 6, ReadChangeInDirectionPause));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadDeviceType, 5, 6, ReadDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.EmptyBatteryLevel, 5, 6, ReadEMptyBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadErgoStopValue, 5, 6, ReadErgoStopValue));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadErgoStopMode, 5, 6, ReadErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadErrorCounter, 5, 6, ReadErrorCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsActivation, 5, 6, ReadFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, ReadFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsCoverageTime, 5, 6, ReadFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsCoverageUnit, 5, 6, ReadFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsMotorSpeed, 5, 9, ReadFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFbsRotatingDirection, 5, 6, ReadFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsActivation, 5, 6, ReadFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsCoverageRotationAngle, 5, 6, ReadFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsCoverageTime, 5, 6, ReadFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsCoverageUnit, 5, 6, ReadFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsMotorSpeed, 5, 9, ReadFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadFtsRotatingDirection, 5, 6, ReadFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadGearRatio, 5, 6, ReadGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsActivation, 5, 6, ReadImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsCoverageRotationAngle, 5, 6, ReadImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsCoverageTime, 5, 6, ReadImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsCoverageUnit, 5, 6, ReadImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsMotorSpeed, 5, 9, ReadImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadImsRotatingDirection, 5, 6, ReadImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, ReadInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadInventoryNumber, 5, 6, ReadInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadModeLock, 5, 6, ReadModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadOemCode, 5, 6, ReadOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadOrderCode, 5, 6, ReadOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadPreferredDirection, 5, 6, ReadPreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadRampOfRegulation, 5, 6, ReadRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadRestartProtection, 5, 6, ReadRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadRuntimeCounter, 5, 6, ReadRuntimeCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadSerialNumber, 5, 6, ReadSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, ReadTotalNumberOfBoltingCycles));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsActivation, 5, 6, ReadUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsCoverageRotationAngle, 5, 6, ReadUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsCoverageTime, 5, 6, ReadUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsCoverageUnit, 5, 6, ReadUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsMotorSpeed, 5, 9, ReadUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadUsRotatingDirection, 5, 6, ReadUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadWorkAreaLight, 5, 6, ReadWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadWorkAreaLightIntensity, 5, 6, ReadWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadHmiLight, 5, 6, ReadHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadBuzzerUsedIntensity, 5, 6, ReadBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadMcuHardwareVersion, 5, 6, ReadMcuHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadMcuSoftwareVersion, 5, 6, ReadMcuSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadServiceText, 5, 25, ReadServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4Activation, 5, 6, ReadG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4CoverageRotationAngle, 5, 6, ReadG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4CoverageTime, 5, 6, ReadG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4CoverageUnit, 5, 6, ReadG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4MotorSpeed, 5, 9, ReadG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG4RotatingDirection, 5, 6, ReadG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5Activation, 5, 6, ReadG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5CoverageRotationAngle, 5, 6, ReadG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5CoverageTime, 5, 6, ReadG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5CoverageUnit, 5, 6, ReadG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5MotorSpeed, 5, 9, ReadG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadG5RotatingDirection, 5, 6, ReadG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.ReadLsMotorSpeed, 5, 9, ReadLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteBatteryRecognition, 6, 5, WriteBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteBuzzer, 6, 5, WriteBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteChangeInDirectionPause, 6, 5, WriteChangeInDirectionPause));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteDeviceType, -1, 5, WriteDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteErgoStopValue, 6, 5, WriteErgoStopValue));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteErgoStopMode, 6, 5, WriteErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsActivation, 6, 5, WriteFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, WriteFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsCoverageTime, 6, 5, WriteFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsCoverageUnit, 6, 5, WriteFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsMotorSpeed, 9, 5, WriteFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFbsRotatingDirection, 6, 5, WriteFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsActivation, 6, 5, WriteFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsCoverageRotationAngle, 9, 5, WriteFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsCoverageTime, 6, 5, WriteFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsCoverageUnit, 6, 5, WriteFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsMotorSpeed, 9, 5, WriteFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteFtsRotatingDirection, 6, 5, WriteFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteGearRatio, 9, 5, WriteGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsActivation, 6, 5, WriteImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsCoverageRotationAngle, 9, 5, WriteImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsCoverageTime, 6, 5, WriteImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsCoverageUnit, 6, 5, WriteImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsMotorSpeed, 9, 5, WriteImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteImsRotatingDirection, 6, 5, WriteImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, WriteInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteInventoryNumber, -1, 5, WriteInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteModeLock, 6, 5, WriteModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteOemCode, 6, 5, WriteOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteOrderCode, -1, 5, WriteOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WritePreferredDirection, 6, 5, WritePreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteRampOfRegulation, 6, 5, WriteRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteRestartProtection, 6, 6, WriteRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteSerialNumber, -1, 5, WriteSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsActivation, 6, 5, WriteUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsCoverageRotationAngle, 9, 5, WriteUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsCoverageTime, 6, 5, WriteUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsCoverageUnit, 6, 5, WriteUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsMotorSpeed, 9, 5, WriteUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteUsRotatingDirection, 6, 5, WriteUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteWorkAreaLight, 6, 5, WriteWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteWorkAreaLightIntensity, 9, 5, WriteWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteHmiLight, 9, 5, WriteHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteBuzzerUsedIntensity, 9, 5, WriteBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteServiceText, 25, 5, WriteServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4Activation, 6, 5, WriteG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4CoverageRotationAngle, 9, 5, WriteG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4CoverageTime, 6, 5, WriteG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4CoverageUnit, 6, 5, WriteG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4MotorSpeed, 9, 5, WriteG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG4RotatingDirection, 6, 5, WriteG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5Activation, 6, 5, WriteG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5CoverageRotationAngle, 9, 5, WriteG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5CoverageTime, 6, 5, WriteG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5CoverageUnit, 6, 5, WriteG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5MotorSpeed, 9, 5, WriteG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteG5RotatingDirection, 6, 5, WriteG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteLsMotorSpeed, 9, 5, WriteLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.WriteCheckFlashWrite, 5, 5, GenerateBasicPositiveResponse));
            // StartBootloader is accepted at every logged-in level and always ends in Disconnected
            // followed by a restart.
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.StartBootloader, 5, 5, GenerateBasicPositiveResponse, MockState.Disconnected));
            doc.Add(new MockStateEntry(MockState.LoggedInService, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // Compared with Service, Admin has no bootloader, IFU software version or
            // ErgoStopValue reads. Its writes lack ErgoStopValue, ChangeInDirectionPause and
            // RampOfRegulation. It answers every parameter that the Admin level reads.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUIVersion, 5, 8, ReadUIVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadParamFirmwareVersion, 5, 6, ReadFirmwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBatteryRecognition, 5, 6, ReadBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBldcHardwareVersion, 5, 6, ReadBldcHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBldcSoftwareVersion, 5, 6, ReadBldcSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBuzzer, 5, 6, ReadBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadCauseOfErrorList, 5, 6, ReadCauseOfErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadChangeInDirectionPause, 5, 6, ReadChangeInDirectionPause));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadDeviceType, 5, 6, ReadDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadErgoStopMode, 5, 6, ReadErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.HardwareInternalError, 5, 6, ReadHardwareErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ErrorListsecond, 5, 6, ReadHardwareErrorList2));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadErrorCounter, 5, 6, ReadErrorCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsActivation, 5, 6, ReadFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, ReadFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsCoverageTime, 5, 6, ReadFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsCoverageUnit, 5, 6, ReadFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsMotorSpeed, 5, 9, ReadFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsRotatingDirection, 5, 6, ReadFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsActivation, 5, 6, ReadFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsCoverageRotationAngle, 5, 6, ReadFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsCoverageTime, 5, 6, ReadFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsCoverageUnit, 5, 6, ReadFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsMotorSpeed, 5, 9, ReadFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsRotatingDirection, 5, 6, ReadFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadGearRatio, 5, 6, ReadGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsActivation, 5, 6, ReadImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageRotationAngle, 5, 6, ReadImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageTime, 5, 6, ReadImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageUnit, 5, 6, ReadImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsMotorSpeed, 5, 9, ReadImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsRotatingDirection, 5, 6, ReadImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, ReadInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadInventoryNumber, 5, 6, ReadInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadModeLock, 5, 6, ReadModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.EmptyBatteryLevel, 5, 6, ReadEMptyBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadOemCode, 5, 6, ReadOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadOrderCode, 5, 6, ReadOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadPreferredDirection, 5, 6, ReadPreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRampOfRegulation, 5, 6, ReadRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRestartProtection, 5, 6, ReadRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRuntimeCounter, 5, 6, ReadRuntimeCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadSerialNumber, 5, 6, ReadSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, ReadTotalNumberOfBoltingCycles));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsActivation, 5, 6, ReadUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageRotationAngle, 5, 6, ReadUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageTime, 5, 6, ReadUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageUnit, 5, 6, ReadUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsMotorSpeed, 5, 9, ReadUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsRotatingDirection, 5, 6, ReadUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadWorkAreaLight, 5, 6, ReadWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadWorkAreaLightIntensity, 5, 6, ReadWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadHmiLight, 5, 6, ReadHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBuzzerUsedIntensity, 5, 6, ReadBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadMcuHardwareVersion, 5, 6, ReadMcuHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadMcuSoftwareVersion, 5, 6, ReadMcuSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadServiceText, 5, 25, ReadServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4Activation, 5, 6, ReadG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4CoverageRotationAngle, 5, 6, ReadG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4CoverageTime, 5, 6, ReadG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4CoverageUnit, 5, 6, ReadG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4MotorSpeed, 5, 9, ReadG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG4RotatingDirection, 5, 6, ReadG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5Activation, 5, 6, ReadG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5CoverageRotationAngle, 5, 6, ReadG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5CoverageTime, 5, 6, ReadG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5CoverageUnit, 5, 6, ReadG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5MotorSpeed, 5, 9, ReadG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadG5RotatingDirection, 5, 6, ReadG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadLsMotorSpeed, 5, 9, ReadLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.LowBatteryLevel, 5, 6, ReadLowBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ImsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.FbsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.FtsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.UsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.G4PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.G5PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.LsMPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.PowerBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.LPackAllowedStatus, 5, 6, ReadLPackState));
            // PTID and UUID reads need 5-byte requests here, as at the other levels that answer
            // them.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.PTID, 5, 6, ReadPTID));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.UUID, 5, 6, ReadUUID));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.LastAttachmentsPlugged, 5, 6, ReadLastAttachment));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBatteryTemperature, 5, 6, ReadBatteryTemperature));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBoltingTimeHistogram, 5, 6, ReadBoltingTimeHistogram));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadIFUHardwareVersion, 5, 6, ReadIFUHardwareVersion));
            // Admin and User are the only levels with stored-parameter entries. The write accepts
            // any length, and the read returns whatever is held for the DID.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadStoredParameter, 5, 6, ReadStoredParameter));
            // All eight DIDs that map to WritePowerBoost in commandEntires land on this one entry.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WritePowerBoost, 6, 5, WritePowerBoost));
            // The L-pack write is one byte, which ReadLPackState returns.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteLPackAllowedStatus, 6, 5, WriteLPackState));
            // -1 lets each stored parameter keep its own size.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteStoredParameter, -1, 5, WriteStoredParameter));
            // Only Admin has entries for the battery level writes. They carry two payload bytes,
            // most significant first: 4 header bytes, 2 payload bytes and a checksum make 7.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteEmptyBatteryLevel, 7, 5, WriteEmptyBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteLowBatteryLevel, 7, 5, WriteLowBatteryValue));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBatteryRecognition, 6, 5, WriteBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBuzzer, 6, 5, WriteBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteDeviceType, -1, 5, WriteDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteErgoStopMode, 6, 5, WriteErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsActivation, 6, 5, WriteFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, WriteFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageTime, 6, 5, WriteFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageUnit, 6, 5, WriteFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsMotorSpeed, 9, 5, WriteFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsRotatingDirection, 6, 5, WriteFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsActivation, 6, 5, WriteFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsCoverageRotationAngle, 9, 5, WriteFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsCoverageTime, 6, 5, WriteFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsCoverageUnit, 6, 5, WriteFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsMotorSpeed, 9, 5, WriteFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsRotatingDirection, 6, 5, WriteFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteGearRatio, 9, 5, WriteGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsActivation, 6, 5, WriteImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageRotationAngle, 9, 5, WriteImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageTime, 6, 5, WriteImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageUnit, 6, 5, WriteImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsMotorSpeed, 9, 5, WriteImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsRotatingDirection, 6, 5, WriteImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, WriteInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteInventoryNumber, -1, 5, WriteInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteModeLock, 6, 5, WriteModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteOemCode, 6, 5, WriteOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteOrderCode, -1, 5, WriteOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WritePreferredDirection, 6, 5, WritePreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteRestartProtection, 6, 6, WriteRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteSerialNumber, -1, 5, WriteSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsActivation, 6, 5, WriteUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageRotationAngle, 9, 5, WriteUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageTime, 6, 5, WriteUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageUnit, 6, 5, WriteUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsMotorSpeed, 9, 5, WriteUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsRotatingDirection, 6, 5, WriteUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteWorkAreaLight, 6, 5, WriteWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteWorkAreaLightIntensity, 9, 5, WriteWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteHmiLight, 9, 5, WriteHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBuzzerUsedIntensity, 9, 5, WriteBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteServiceText, 25, 5, WriteServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4Activation, 6, 5, WriteG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4CoverageRotationAngle, 9, 5, WriteG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4CoverageTime, 6, 5, WriteG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4CoverageUnit, 6, 5, WriteG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4MotorSpeed, 9, 5, WriteG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG4RotatingDirection, 6, 5, WriteG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5Activation, 6, 5, WriteG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5CoverageRotationAngle, 9, 5, WriteG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5CoverageTime, 6, 5, WriteG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5CoverageUnit, 6, 5, WriteG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5MotorSpeed, 9, 5, WriteG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteG5RotatingDirection, 6, 5, WriteG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteLsMotorSpeed, 9, 5, WriteLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteCheckFlashWrite, 5, 5, GenerateBasicPositiveResponse));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.SoftwareUpdateRequestMcu, 5, 6, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.SoftwareDataMcu, 64, 64, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.SoftwareLastDataMcu, 31, 31, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.SoftwareUpdatePercentageCompletionMcu, 9, 7, McuProgressMessage));
            // Admin can start the bootloader, like every logged-in level.
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.StartBootloader, 5, 5, GenerateBasicPositiveResponse, MockState.Disconnected));
            doc.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // User accepts the Admin set except the battery levels and WriteOemCode, and answers
            // every parameter that the User level reads. It adds StartEMCTesting, the lock tool
            // and OK/NOK commands of the endurance test, and the further writes of an EOL
            // parameter set.
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUIVersion, 5, 8, ReadUIVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadParamFirmwareVersion, 5, 6, ReadFirmwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBatteryRecognition, 5, 6, ReadBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBldcHardwareVersion, 5, 6, ReadBldcHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBldcSoftwareVersion, 5, 6, ReadBldcSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBuzzer, 5, 6, ReadBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadCauseOfErrorList, 5, 6, ReadCauseOfErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadChangeInDirectionPause, 5, 6, ReadChangeInDirectionPause));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadDeviceType, 5, 6, ReadDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadErgoStopMode, 5, 6, ReadErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.HardwareInternalError, 5, 6, ReadHardwareErrorList));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ErrorListsecond, 5, 6, ReadHardwareErrorList2));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadErrorCounter, 5, 6, ReadErrorCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsActivation, 5, 6, ReadFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, ReadFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageTime, 5, 6, ReadFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageUnit, 5, 6, ReadFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsMotorSpeed, 5, 9, ReadFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsRotatingDirection, 5, 6, ReadFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsActivation, 5, 6, ReadFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsCoverageRotationAngle, 5, 6, ReadFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsCoverageTime, 5, 6, ReadFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsCoverageUnit, 5, 6, ReadFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsMotorSpeed, 5, 9, ReadFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsRotatingDirection, 5, 6, ReadFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadGearRatio, 5, 6, ReadGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsActivation, 5, 6, ReadImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageRotationAngle, 5, 6, ReadImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageTime, 5, 6, ReadImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageUnit, 5, 6, ReadImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsMotorSpeed, 5, 9, ReadImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsRotatingDirection, 5, 6, ReadImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, ReadInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadInventoryNumber, 5, 6, ReadInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadModeLock, 5, 6, ReadModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadOemCode, 5, 6, ReadOemCode));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadOrderCode, 5, 6, ReadOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadPreferredDirection, 5, 6, ReadPreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRampOfRegulation, 5, 6, ReadRampOfRegulation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRestartProtection, 5, 6, ReadRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRuntimeCounter, 5, 6, ReadRuntimeCounter));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadSerialNumber, 5, 6, ReadSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, ReadTotalNumberOfBoltingCycles));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsActivation, 5, 6, ReadUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageRotationAngle, 5, 6, ReadUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageTime, 5, 6, ReadUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageUnit, 5, 6, ReadUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsMotorSpeed, 5, 9, ReadUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsRotatingDirection, 5, 6, ReadUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadWorkAreaLight, 5, 6, ReadWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ImsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.FbsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.FtsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.UsPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.G4PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.G5PowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.LsMPowerStepBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadServiceText, 5, 25, ReadServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.PowerBoost, 5, 6, ReadPowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.LPackAllowedStatus, 5, 6, ReadLPackState));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.PTID, 5, 6, ReadPTID));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.UUID, 5, 6, ReadUUID));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.LastAttachmentsPlugged, 5, 6, ReadLastAttachment));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBatteryTemperature, 5, 6, ReadBatteryTemperature));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBoltingTimeHistogram, 5, 6, ReadBoltingTimeHistogram));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadIFUHardwareVersion, 5, 6, ReadIFUHardwareVersion));
            // User has the stored-parameter read and write as well. Both levels use the same
            // Settings.StoredParameters, so a value written at either level reads back at both.
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadStoredParameter, 5, 6, ReadStoredParameter));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadWorkAreaLightIntensity, 5, 6, ReadWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadHmiLight, 5, 6, ReadHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBuzzerUsedIntensity, 5, 6, ReadBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadMcuHardwareVersion, 5, 6, ReadMcuHardwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadMcuSoftwareVersion, 5, 6, ReadMcuSoftwareVersion));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4Activation, 5, 6, ReadG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4CoverageRotationAngle, 5, 6, ReadG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4CoverageTime, 5, 6, ReadG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4CoverageUnit, 5, 6, ReadG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4MotorSpeed, 5, 9, ReadG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG4RotatingDirection, 5, 6, ReadG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5Activation, 5, 6, ReadG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5CoverageRotationAngle, 5, 6, ReadG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5CoverageTime, 5, 6, ReadG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5CoverageUnit, 5, 6, ReadG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5MotorSpeed, 5, 9, ReadG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadG5RotatingDirection, 5, 6, ReadG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadLsMotorSpeed, 5, 9, ReadLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBatteryRecognition, 6, 5, WriteBatteryRecognition));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBuzzer, 6, 5, WriteBuzzer));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteDeviceType, -1, 5, WriteDeviceType));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteErgoStopMode, 6, 5, WriteErgoStopMode));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsActivation, 6, 5, WriteFbsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, WriteFbsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageTime, 6, 5, WriteFbsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageUnit, 6, 5, WriteFbsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsMotorSpeed, 9, 5, WriteFbsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsRotatingDirection, 6, 5, WriteFbsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsActivation, 6, 5, WriteFtsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsCoverageRotationAngle, 9, 5, WriteFtsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsCoverageTime, 6, 5, WriteFtsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsCoverageUnit, 6, 5, WriteFtsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsMotorSpeed, 9, 5, WriteFtsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsRotatingDirection, 6, 5, WriteFtsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteGearRatio, 9, 5, WriteGearRatio));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsActivation, 6, 5, WriteImsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageRotationAngle, 9, 5, WriteImsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageTime, 6, 5, WriteImsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageUnit, 6, 5, WriteImsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsMotorSpeed, 9, 5, WriteImsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsRotatingDirection, 6, 5, WriteImsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, WriteInterpretationLeftRightSwitch));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteInventoryNumber, -1, 5, WriteInventoryNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteModeLock, 6, 5, WriteModeLock));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteOrderCode, -1, 5, WriteOrderCode));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WritePreferredDirection, 6, 5, WritePreferredDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteRestartProtection, 6, 6, WriteRestartProtection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteSerialNumber, -1, 5, WriteSerialNumber));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsActivation, 6, 5, WriteUsActivation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageRotationAngle, 9, 5, WriteUsCoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageTime, 6, 5, WriteUsCoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageUnit, 6, 5, WriteUsCoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsMotorSpeed, 9, 5, WriteUsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsRotatingDirection, 6, 5, WriteUsRotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteWorkAreaLight, 6, 5, WriteWorkAreaLight));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteWorkAreaLightIntensity, 9, 5, WriteWorkAreaLightIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteHmiLight, 9, 5, WriteHmiLight));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBuzzerUsedIntensity, 9, 5, WriteBuzzerUsedIntensity));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4Activation, 6, 5, WriteG4Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4CoverageRotationAngle, 9, 5, WriteG4CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4CoverageTime, 6, 5, WriteG4CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4CoverageUnit, 6, 5, WriteG4CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4MotorSpeed, 9, 5, WriteG4MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG4RotatingDirection, 6, 5, WriteG4RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5Activation, 6, 5, WriteG5Activation));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5CoverageRotationAngle, 9, 5, WriteG5CoverageRotationAngle));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5CoverageTime, 6, 5, WriteG5CoverageTime));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5CoverageUnit, 6, 5, WriteG5CoverageUnit));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5MotorSpeed, 9, 5, WriteG5MotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteG5RotatingDirection, 6, 5, WriteG5RotatingDirection));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteLsMotorSpeed, 9, 5, WriteLsMotorSpeed));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteCheckFlashWrite, 5, 5, GenerateBasicPositiveResponse));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.SoftwareUpdateRequestMcu, 5, 6, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.SoftwareDataMcu, 64, 64, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.SoftwareLastDataMcu, 31, 31, McuUpdateMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.SoftwareUpdatePercentageCompletionMcu, 9, 7, McuProgressMessage));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.StartEMCTesting, 9, 9, McuProgressMessage));
            // WriteLockTool has an entry only in User. It stores one payload byte.
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteLockTool, 6, 5, WriteLockTool));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteServiceText, 25, 5, WriteServiceText));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WritePowerBoost, 6, 5, WritePowerBoost));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteLPackAllowedStatus, 6, 5, WriteLPackState));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteStoredParameter, -1, 5, WriteStoredParameter));
            // ReadCheckOkNok has an entry only in User and returns one byte.
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadCheckOkNok, 5, 6, ReadCheckOkNok));
            // In User too, a positive StartBootloader reply ends in Disconnected and a restart.
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.StartBootloader, 5, 5, GenerateBasicPositiveResponse, MockState.Disconnected));
            doc.Add(new MockStateEntry(MockState.LoggedInUser, MockCommand.Disconnect, 5, 5, AcceptDisconnectCommand, MockState.Disconnected));

            // The list is assigned only once it is complete, so stateEntries is either null or the
            // full table.
            this.stateEntries = doc;
        }

        #endregion static mock configuration

        #region messageHandling

        /// <summary>
        /// Used to create the response message for a 0x22B7
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadVersionNumberIFU(List<byte> receivedData)
        {
             // Appends Settings.BootLoaderIFU as it stands, with no padding, so the length of the
             // reply follows the stored bytes.
             List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.AddRange(this.Settings.BootLoaderIFU);
            return responseMessage;
        }

                /// <summary>
        /// Used to create the response message for a 0x22B8
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadVersionNumberMCU(List<byte> receivedData)
        {
            // Same shape as ReadVersionNumberIFU, but from Settings.BootLoaderMCU.
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.AddRange(this.Settings.BootLoaderMCU);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2E14
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteWorkAreaLight(List<byte> receivedData)
        {
            // Byte 4 is the single payload byte of a 6-byte request. ReadWorkAreaLight returns it
            // unchanged.
            this.Settings.WorkAreaLight = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x9FA7, 0x9FA8, 0x9FA9
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> McuUpdateMessage(List<byte> receivedData)
        {
            // An update request starts the MCU programming over.
            if (receivedData[MessageDidPosition] == 0xA7)
            {
                // Reset only by 0x9FA7, so progress counts from 0 again and the ten progress
                // requests that follow reach 100. The data blocks 0x9FA8 and 0x9FA9 leave it as it
                // is.
                this.mcuUpdatePercentage = 0;
            }
            // Update request and data blocks alike are acknowledged with the header alone; no
            // block content is kept.
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x9FB1, 0x9FB6, 0x9ECC
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> McuProgressMessage(List<byte> receivedData)
        {
            // For 0x9FB6 and 0x9ECC the reply is this seven-byte echo: the header plus the four
            // payload bytes of the request.
            List<byte> responseMessage = GenerateMcuPositiveResponse(receivedData);
            // The percentage request (0x9FB1) gets the MCU's programming progress, which advances by
            // 10 % with each request, as a little-endian int instead of the echo.
            if (receivedData[MessageDidPosition] == 0xB1)
            {
                // Min caps the progress at 100. The steps are 10, 20 and so on up to 100, and
                // further requests stay at 100.
                this.mcuUpdatePercentage = Math.Min(100, this.mcuUpdatePercentage + 10);
                // Assigned, not OR-ed, so the restart is armed exactly when this reply reports
                // 100.
                this.restartAfterReply = this.mcuUpdatePercentage == 100;
                // Removes indices 3 to 6, the echoed payload, leaving only the three-byte header.
                responseMessage.RemoveRange(3, 4);
                // BitConverter gives the machine's byte order, so 30 % goes out as 1E 00 00 00.
                // The read handlers instead reverse their bytes so that the most significant byte
                // comes first.
                responseMessage.AddRange(BitConverter.GetBytes(this.mcuUpdatePercentage));
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2EA2
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteWorkAreaLightIntensity(List<byte> receivedData)
        {
            // Four-byte payload read most significant first: 00 00 00 64 stores 100.
            // ReadWorkAreaLightIntensity sends the value back in the same order.
            this.Settings.WorkAreaLightIntensity = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2EA0
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteHmiLight(List<byte> receivedData)
        {
            // Stored as a number decoded from four payload bytes. The 9-byte table entries
            // guarantee that bytes 4 to 7 exist.
            this.Settings.HmiLight = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2EA1
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteBuzzerUsedIntensity(List<byte> receivedData)
        {
            // Same layout as the other intensity writes. ReadBuzzerUsedIntensity returns the
            // stored value.
            this.Settings.BuzzerUsedIntensity = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E51
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsRotatingDirection(List<byte> receivedData)
        {
            // Us settings live in the G3 fields of Settings; every Us write and read uses G3
            // properties.
            this.Settings.G3RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E52
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsMotorSpeed(List<byte> receivedData)
        {
            // Motor speed takes four bytes: 00 00 0B B8 stores 3000 in G3MotorSpeed.
            this.Settings.G3MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E55
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsCoverageTime(List<byte> receivedData)
        {
            // Coverage time and coverage unit are single bytes and are stored exactly as sent.
            this.Settings.G3CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E53
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsCoverageUnit(List<byte> receivedData)
        {
            // One byte from index 4 goes into G3CoverageUnit, which ReadUsCoverageUnit returns.
            this.Settings.G3CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E54
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsCoverageRotationAngle(List<byte> receivedData)
        {
            // A first payload byte of 0x80 or more stores a negative angle. The read then returns
            // the same four bytes.
            this.Settings.G3CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E50
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteUsActivation(List<byte> receivedData)
        {
            // G3Activation takes the single payload byte.
            this.Settings.G3Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E03
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteSerialNumber(List<byte> receivedData)
        {
            // Takes everything from index 4 up to, but not including, the checksum, so a 13-byte
            // request carries 8 characters. The table skips the length check, so a 5-byte request
            // stores an empty string.
            List<byte> serialNumber = receivedData.GetRange(4, receivedData.Count - 4 - 1);

            // ASCII decoding turns every byte above 0x7F into '?'.
            this.Settings.SerialNumber = new ASCIIEncoding().GetString(serialNumber.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E87
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteServiceText(List<byte> receivedData)
        {
            // Sliced like the serial number. The 25-byte table entries fix the service text at 20
            // characters.
            List<byte> serialNumber = receivedData.GetRange(4, receivedData.Count - 4 - 1);

            // ReadServiceText encodes the string as ASCII again, so a pure ASCII text reads back
            // byte for byte.
            this.Settings.ServiceText = new ASCIIEncoding().GetString(serialNumber.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E10
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteRestartProtection(List<byte> receivedData)
        {
            // One byte goes into RestartProtection, which ReadRestartProtection returns.
            this.Settings.RestartProtection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E83
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteRampOfRegulation(List<byte> receivedData)
        {
            // Only Development and Service have an entry for this write.
            this.Settings.RampOfRegulation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E85
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WritePreferredDirection(List<byte> receivedData)
        {
            // One byte. Every logged-in level accepts this write.
            this.Settings.PreferredDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E02
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteOrderCode(List<byte> receivedData)
        {
            // Same slicing as WriteSerialNumber. The stored string is what ReadOrderCode sends
            // back.
            List<byte> orderCode = receivedData.GetRange(4, receivedData.Count - 4 - 1);

            this.Settings.OrderCode = new ASCIIEncoding().GetString(orderCode.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E0F
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteOemCode(List<byte> receivedData)
        {
            // The stored code is what the first read of the login sequence returns while the
            // session is in Connected.
            this.Settings.OemCode = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E15
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteModeLock(List<byte> receivedData)
        {
            // One byte goes into ModeLock, which ReadModeLock returns.
            this.Settings.ModeLock = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E04
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteInventoryNumber(List<byte> receivedData)
        {
            // Sliced like the other text writes. The table skips the length check for it at every
            // level.
            List<byte> inventoryNumber = receivedData.GetRange(4, receivedData.Count - 4 - 1);

            this.Settings.InventoryNumber = new ASCIIEncoding().GetString(inventoryNumber.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E11
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteInterpretationLeftRightSwitch(List<byte> receivedData)
        {
            // One byte goes into InterpretationLeftRightSwitch and comes back from the 0x22 0x11
            // read.
            this.Settings.InterpretationLeftRightSwitch = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E21
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsRotatingDirection(List<byte> receivedData)
        {
            // Ims settings live in the G0 fields of Settings.
            this.Settings.G0RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E22
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsMotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into G0MotorSpeed. ReadImsMotorSpeed sends them back most significant
            // first.
            this.Settings.G0MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E25
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsCoverageTime(List<byte> receivedData)
        {
            // One byte goes into G0CoverageTime.
            this.Settings.G0CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E23
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsCoverageUnit(List<byte> receivedData)
        {
            // One byte goes into G0CoverageUnit.
            this.Settings.G0CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E24
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsCoverageRotationAngle(List<byte> receivedData)
        {
            // The big-endian angle goes into G0CoverageRotationAngle.
            this.Settings.G0CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E20
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteImsActivation(List<byte> receivedData)
        {
            // One byte goes into G0Activation.
            this.Settings.G0Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E05
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteGearRatio(List<byte> receivedData)
        {
            // The table requires a 9-byte request: 00 00 00 2A stores 42.
            this.Settings.GearRatio = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E41
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsRotatingDirection(List<byte> receivedData)
        {
            // Fts settings live in the G2 fields of Settings.
            this.Settings.G2RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E42
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsMotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into G2MotorSpeed.
            this.Settings.G2MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E45
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsCoverageTime(List<byte> receivedData)
        {
            // One byte goes into G2CoverageTime.
            this.Settings.G2CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E43
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsCoverageUnit(List<byte> receivedData)
        {
            // One byte goes into G2CoverageUnit.
            this.Settings.G2CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E44
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsCoverageRotationAngle(List<byte> receivedData)
        {
            // The big-endian angle goes into G2CoverageRotationAngle.
            this.Settings.G2CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E40
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFtsActivation(List<byte> receivedData)
        {
            // One byte goes into G2Activation.
            this.Settings.G2Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E61
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4RotatingDirection(List<byte> receivedData)
        {
            // The G4 writes use the G4 fields of Settings directly.
            this.Settings.G4RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E62
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4MotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into G4MotorSpeed, read most significant first.
            this.Settings.G4MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E65
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4CoverageTime(List<byte> receivedData)
        {
            // One byte goes into G4CoverageTime.
            this.Settings.G4CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E63
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4CoverageUnit(List<byte> receivedData)
        {
            // One byte goes into G4CoverageUnit.
            this.Settings.G4CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E64
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4CoverageRotationAngle(List<byte> receivedData)
        {
            // The big-endian angle goes into G4CoverageRotationAngle.
            this.Settings.G4CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E60
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG4Activation(List<byte> receivedData)
        {
            // One byte goes into G4Activation.
            this.Settings.G4Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E71
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5RotatingDirection(List<byte> receivedData)
        {
            // The G5 writes likewise use the G5 fields of Settings.
            this.Settings.G5RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E72
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5MotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into G5MotorSpeed.
            this.Settings.G5MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E75
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5CoverageTime(List<byte> receivedData)
        {
            // One byte goes into G5CoverageTime.
            this.Settings.G5CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E73
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5CoverageUnit(List<byte> receivedData)
        {
            // One byte goes into G5CoverageUnit.
            this.Settings.G5CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E74
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5CoverageRotationAngle(List<byte> receivedData)
        {
            // The big-endian angle goes into G5CoverageRotationAngle.
            this.Settings.G5CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E70
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteG5Activation(List<byte> receivedData)
        {
            // One byte goes into G5Activation.
            this.Settings.G5Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E31
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsRotatingDirection(List<byte> receivedData)
        {
            // Fbs settings live in the G1 fields of Settings.
            this.Settings.G1RotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E32
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsMotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into G1MotorSpeed.
            this.Settings.G1MotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E35
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsCoverageTime(List<byte> receivedData)
        {
            // One byte goes into G1CoverageTime.
            this.Settings.G1CoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E33
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsCoverageUnit(List<byte> receivedData)
        {
            // One byte goes into G1CoverageUnit.
            this.Settings.G1CoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E34
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsCoverageRotationAngle(List<byte> receivedData)
        {
            // The big-endian angle goes into G1CoverageRotationAngle.
            this.Settings.G1CoverageRotationAngle = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E30
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteFbsActivation(List<byte> receivedData)
        {
            // One byte goes into G1Activation.
            this.Settings.G1Activation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E16
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteErgoStopValue(List<byte> receivedData)
        {
            // One byte goes into ErgoStopValue. The read sends back BitConverter's bytes for the
            // property's type, most significant first.
            this.Settings.ErgoStopValue = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E17
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteErgoStopMode(List<byte> receivedData)
        {
            // One byte goes into ErgoStopMode, which ReadErgoStopMode returns as one byte.
            this.Settings.ErgoStopMode = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E01
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteDeviceType(List<byte> receivedData)
        {
            // The device type text is sliced like the serial number, and ReadDeviceType later pads
            // it with zeros.
            List<byte> deviceType = receivedData.GetRange(4, receivedData.Count - 4 - 1);

            this.Settings.DeviceType = new ASCIIEncoding().GetString(deviceType.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E84
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteChangeInDirectionPause(List<byte> receivedData)
        {
            // One byte goes into ChangeInDirectionPause.
            this.Settings.ChangeInDirectionPause = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E12
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteBuzzer(List<byte> receivedData)
        {
            // Stored in BuzzerUsed, which ReadBuzzer returns.
            this.Settings.BuzzerUsed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E13
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteBatteryRecognition(List<byte> receivedData)
        {
            // One byte goes into BatteryRecognition.
            this.Settings.BatteryRecognition = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2E90
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteLsMotorSpeed(List<byte> receivedData)
        {
            // Four bytes go into LsMotorSpeed.
            this.Settings.LsMotorSpeed = GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2290
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadLsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Enumerable.Reverse turns BitConverter's little-endian bytes into wire order, so 1500
            // goes out as 00 00 05 DC.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.LsMotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2214
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadWorkAreaLight(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte after the header, which makes a 6-byte frame.
            responseMessage.Add(this.Settings.WorkAreaLight);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A2
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadWorkAreaLightIntensity(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The bytes are copied into a List so that List.Reverse can turn them in place. The
            // result is the same as with the Enumerable.Reverse form used by the motor speed
            // reads.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.WorkAreaLightIntensity));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A3
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadMcuHardwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // McuHardwareVersion is appended exactly as stored, without padding.
            responseMessage.AddRange(this.Settings.McuHardwareVersion);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A4
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadMcuSoftwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // McuSoftwareVersion is appended exactly as stored, without padding.
            responseMessage.AddRange(this.Settings.McuSoftwareVersion);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A1
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBuzzerUsedIntensity(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Reversed into wire order, most significant byte first, as WriteBuzzerUsedIntensity
            // expects it.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.BuzzerUsedIntensity));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A0
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadHmiLight(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Reversed like the other intensity reads, so a stored 100 goes out as 00 00 00 64.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.HmiLight));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2251
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G3RotationDirection.
            responseMessage.Add(this.Settings.G3RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2252
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // G3MotorSpeed, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G3MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2255
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // One byte, from G3CoverageTime.
            responseMessage.Add(this.Settings.G3CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2253
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G3CoverageUnit.
            responseMessage.Add(this.Settings.G3CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2254
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // G3CoverageRotationAngle, most significant byte first. A negative angle starts with a
            // byte of 0x80 or more.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G3CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2250
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUsActivation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G3Activation.
            responseMessage.Add(this.Settings.G3Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2280
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadTotalNumberOfBoltingCycles(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The counter's bytes for its type, reversed so that the most significant byte comes
            // first.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.TotalNumberOfBoltingCycles));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2203
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadSerialNumber(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The text has no padding: the reply ends where the string ends, and the length byte
            // added by ReceiveData gives its size.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.SerialNumber));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2287
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadServiceText(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Twenty characters give the 25-byte reply that the table lists.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.ServiceText));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2282
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadRuntimeCounter(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The runtime counter's bytes, reversed into wire order.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.RuntimeCounter));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22F8
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadLowBatteryValue(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The bytes for the property's type, most significant first. A two-byte 3200 goes out
            // as 0C 80, which is how WriteLowBatteryValue reads it.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.LowBatteryLevel));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22F7
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadEMptyBatteryValue(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Laid out like the low battery read, so a written value reads back unchanged.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.EmptyBatteryLevel));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2EF7: two payload bytes, the most
        /// significant first, as the read gives them back.
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteEmptyBatteryValue(List<byte> receivedData)
        {
            // Byte 4 is the high byte: 0C 80 gives 0x0C80, which is 3200. The cast to short makes
            // values from 80 00 upward negative.
            this.Settings.EmptyBatteryLevel = (short)((receivedData[4] << 8) | receivedData[5]);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2EF8, laid out as the 0x2EF7 write.
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteLowBatteryValue(List<byte> receivedData)
        {
            // The same two-byte decoding as WriteEmptyBatteryValue, stored into LowBatteryLevel.
            this.Settings.LowBatteryLevel = (short)((receivedData[4] << 8) | receivedData[5]);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2283
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadRampOfRegulation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from RampOfRegulation.
            responseMessage.Add(this.Settings.RampOfRegulation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2285
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadPreferredDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from PreferredDirection.
            responseMessage.Add(this.Settings.PreferredDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2202
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadOrderCode(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The order code as ASCII text, without padding.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.OrderCode));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A6
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadLastAttachment(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // LastAttachmentPlugged as ASCII text.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.LastAttachmentPlugged));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2215
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadModeLock(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from ModeLock.
            responseMessage.Add(this.Settings.ModeLock);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2295
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadCheckOkNok(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from CheckOkNok.
            responseMessage.Add(this.Settings.CheckOkNok);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2EDA
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteLockTool(List<byte> receivedData)
        {
            // One byte goes into LockTool.
            this.Settings.LockTool = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2204
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadInventoryNumber(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The inventory number as ASCII text.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.InventoryNumber));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22D6
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFirmwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // FirmwareVersion as ASCII text, without padding.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.FirmwareVersion));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2211
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadInterpretationLeftRightSwitch(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from InterpretationLeftRightSwitch.
            responseMessage.Add(this.Settings.InterpretationLeftRightSwitch);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2221
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G0RotationDirection.
            responseMessage.Add(this.Settings.G0RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2222
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // G0MotorSpeed, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G0MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2225
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // One byte, from G0CoverageTime.
            responseMessage.Add(this.Settings.G0CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2223
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G0CoverageUnit.
            responseMessage.Add(this.Settings.G0CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2224
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // G0CoverageRotationAngle, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G0CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2220
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadImsActivation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G0Activation.
            responseMessage.Add(this.Settings.G0Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2205
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadGearRatio(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // If GearRatio is four bytes wide, a stored 42 goes back as 00 00 00 2A, as
            // WriteGearRatio reads it.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.GearRatio));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2241
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G2RotationDirection.
            responseMessage.Add(this.Settings.G2RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2242
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // G2MotorSpeed, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G2MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2245
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // One byte, from G2CoverageTime.
            responseMessage.Add(this.Settings.G2CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2243
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G2CoverageUnit.
            responseMessage.Add(this.Settings.G2CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2244
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // G2CoverageRotationAngle, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G2CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2240
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFtsActivation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G2Activation.
            responseMessage.Add(this.Settings.G2Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2261
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4RotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G4RotationDirection.
            responseMessage.Add(this.Settings.G4RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2262
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4MotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // G4MotorSpeed, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G4MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2265
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4CoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // One byte, from G4CoverageTime.
            responseMessage.Add(this.Settings.G4CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2263
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4CoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G4CoverageUnit.
            responseMessage.Add(this.Settings.G4CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2264
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4CoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // G4CoverageRotationAngle, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G4CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2260
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG4Activation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G4Activation.
            responseMessage.Add(this.Settings.G4Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2271
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5RotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G5RotationDirection.
            responseMessage.Add(this.Settings.G5RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2272
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5MotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // G5MotorSpeed, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G5MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2275
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5CoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // One byte, from G5CoverageTime.
            responseMessage.Add(this.Settings.G5CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2273
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5CoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G5CoverageUnit.
            responseMessage.Add(this.Settings.G5CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2274
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5CoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // G5CoverageRotationAngle, most significant byte first.
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G5CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2270
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadG5Activation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G5Activation.
            responseMessage.Add(this.Settings.G5Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2231
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from G1RotationDirection.
            responseMessage.Add(this.Settings.G1RotationDirection);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22EC and the power step boost DIDs
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadPowerBoost(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte. All the power step boost entries use this handler, so their replies differ
            // only in the echoed DID.
            responseMessage.Add(this.Settings.PowerBoost);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2EEC and the power step boost writes, whose
        /// reads all return this value.
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WritePowerBoost(List<byte> receivedData)
        {
            // The one byte that PowerBoost and all seven power step boost reads return, whichever
            // of the eight write DIDs delivered it.
            this.Settings.PowerBoost = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2EF6
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteLPackState(List<byte> receivedData)
        {
            // One byte goes into LPackAllowedStatus.
            this.Settings.LPackAllowedStatus = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for the writes that the tool only stores by DID:
        /// the Ls step, the maintenance parameters, HMI battery intensity and WAL fade-out.
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> WriteStoredParameter(List<byte> receivedData)
        {
            // Keyed by the DID byte: the indexer adds a new DID or replaces the bytes held for a
            // known one. GetRange copies, so the stored value does not share the request list.
            this.Settings.StoredParameters[receivedData[MessageDidPosition]] = receivedData.GetRange(4, receivedData.Count - 4 - 1);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Used to create the response message for the reads of the DIDs that the tool only
        /// stores: the bytes last written, or those Settings starts with. A DID missing from
        /// StoredParameters is one the tool lacks, and its read is refused.
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadStoredParameter(List<byte> receivedData)
        {
            List<byte> stored;
            // TryGetValue separates a DID that was never stored from one stored empty. The first
            // is refused, and the second is answered with the header alone.
            if (!this.Settings.StoredParameters.TryGetValue(receivedData[MessageDidPosition], out stored))
            {
                // Refused with 0x81, after which SendData takes the entry's negative next state.
                return NegativeResponseDidNotSupported(receivedData);
            }
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // AddRange copies the stored list into the reply, so framing the reply does not change
            // what is stored.
            responseMessage.AddRange(stored);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22F6
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadLPackState(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.Add(this.Settings.LPackAllowedStatus);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2232
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G1MotorSpeed)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2235
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            responseMessage.Add(this.Settings.G1CoverageTime);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2233
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.Add(this.Settings.G1CoverageUnit);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2234
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            responseMessage.AddRange(Enumerable.Reverse(BitConverter.GetBytes(this.Settings.G1CoverageRotationAngle)));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2230
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadFbsActivation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.Add(this.Settings.G1Activation);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2281
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadErrorCounter(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The error counter's bytes, reversed into wire order.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.ErrorCounter));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2216
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadErgoStopValue(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The bytes for the property's type, most significant first.
            List<byte> updateRates = new List<byte>(BitConverter.GetBytes(this.Settings.ErgoStopValue));
            updateRates.Reverse();

            responseMessage.AddRange(updateRates);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2217
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadErgoStopMode(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from ErgoStopMode.
            responseMessage.Add(this.Settings.ErgoStopMode);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2201
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadDeviceType(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);

            // Each char is cast to a byte, which keeps only its low eight bits. Zeros then pad the
            // reply to 25 bytes, so "AB" gives the 3-byte header, 41 42 and 20 zeros. A text of
            // more than 22 characters is sent whole.
            string deviceType = this.Settings.DeviceType;
            foreach (char singleByte in deviceType)
            {
                responseMessage.Add((byte)singleByte);
            }
            // The 25 includes the three header bytes, leaving 22 for the text. With the length
            // byte and checksum that ReceiveData adds, the frame is 27 bytes.
            while (responseMessage.Count < 25)
            {
                responseMessage.Add(0x00);
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2284
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadChangeInDirectionPause(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            responseMessage.Add(this.Settings.ChangeInDirectionPause);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2286
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadCauseOfErrorList(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // CauseOfErrorList is appended as raw bytes, exactly as stored.
            responseMessage.AddRange(this.Settings.CauseOfErrorList);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22B2
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadMotorCurrentTorque(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // MotorCurrentTorque is appended as raw bytes.
            responseMessage.AddRange(this.Settings.MotorCurrentTorque);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22B3
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadMotorTemperature(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // MotorTemperature is appended as raw bytes.
            responseMessage.AddRange(this.Settings.MotorTemperature);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22A5
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBoltingTimeHistogram(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // BoltingTimeHistogram is appended as raw bytes, without length or padding.
            responseMessage.AddRange(this.Settings.BoltingTimeHistogram);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2292
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadPTID(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // PTID is appended as raw bytes.
            responseMessage.AddRange(this.Settings.PTID);
            return responseMessage;
        }

        /// <summary>
        /// Used to read the tool UUID
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUUID(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // UUID is appended as raw bytes.
            responseMessage.AddRange(this.Settings.UUID);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22B4
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadMCBPCBTemperature(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // MCBPCBTemperature is appended as raw bytes.
            responseMessage.AddRange(this.Settings.MCBPCBTemperature);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22B5
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBatteryTemperature(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // BatteryTemperature is appended as raw bytes.
            responseMessage.AddRange(this.Settings.BatteryTemperature);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22D9
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadHighestMotorCurrentafterClutchActivation(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // HighestMotorCurrentBeforeCLutchActivated is appended as raw bytes.
            responseMessage.AddRange(this.Settings.HighestMotorCurrentBeforeCLutchActivated);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22D7
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadHardwareErrorList(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // HardwareError is appended as raw bytes.
            responseMessage.AddRange(this.Settings.HardwareError);
            return responseMessage;
        }

                /// <summary>
        /// Used to create the response message for a 0x22D8
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadHardwareErrorList2(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // HardwareError2 is appended as raw bytes.
            responseMessage.AddRange(this.Settings.HardwareError2);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2212
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBuzzer(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from BuzzerUsed.
            responseMessage.Add(this.Settings.BuzzerUsed);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2213
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBatteryRecognition(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from BatteryRecognition.
            responseMessage.Add(this.Settings.BatteryRecognition);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2208
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadUIVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // ASCII text without padding. The table's 8 fits three characters: 3 header bytes, 3
            // characters and 2 framing bytes.
            responseMessage.AddRange(new ASCIIEncoding().GetBytes(this.Settings.UIVersion));
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2206
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBldcHardwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The foreach takes each element as a byte, and the round trip through char leaves
            // that byte unchanged. Zeros are then added only until the reply has 6 entries, three
            // version bytes after the header, so a two-byte version gets one zero.
            foreach (byte singleByte in this.Settings.BldcHardwareVersion)
            {
                char character = (char)singleByte;
                responseMessage.Add((byte)character);
            }
            while (responseMessage.Count < 6)
            {
                responseMessage.Add(0x00);
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2207
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadBldcSoftwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Same conversion and padding as the BLDC hardware version read.
            foreach (byte singleByte in this.Settings.BldcSoftwareVersion)
            {
                char character = (char)singleByte;
                responseMessage.Add((byte)character);
            }
            while (responseMessage.Count < 6)
            {
                responseMessage.Add(0x00);
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22C2
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadIFUSoftwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Same conversion and padding, from IFUSoftwareVersion.
            foreach (byte singleByte in this.Settings.IFUSoftwareVersion)
            {
                char character = (char)singleByte;
                responseMessage.Add((byte)character);
            }
            while (responseMessage.Count < 6)
            {
                responseMessage.Add(0x00);
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x22C3
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadIFUHardwareVersion(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Same conversion and padding, from IFUHardwareVersion.
            foreach (byte singleByte in this.Settings.IFUHardwareVersion)
            {
                char character = (char)singleByte;
                responseMessage.Add((byte)character);
            }
            while (responseMessage.Count < 6)
            {
                responseMessage.Add(0x00);
            }
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x220F
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadOemCode(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The first read of the login sequence. A positive reply moves Connected to
            // OemCodeReadAfterConnect.
            responseMessage.Add(this.Settings.OemCode);
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2210
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReadRestartProtection(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // One byte, from RestartProtection.
            responseMessage.Add(this.Settings.RestartProtection);
            return responseMessage;
        }

        /// <summary>
        /// Generates a random 32 bit number
        /// </summary>
        /// <returns>Seed in a List<byte></returns>
        private List<byte> RequestSeed()
        {
            // Four bytes come from a cryptographic random generator, so each seed request gets a
            // fresh seed.
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(randomBytes);
            }
            // The mask 0x7FFFFFFF clears the sign bit, so the seed lies between 0 and 2147483647
            // and its first wire byte is at most 0x7F.
            seedValue = BitConverter.ToInt32(randomBytes, 0) & 0x7FFFFFFF;
            List<byte> message = new List<byte>(BitConverter.GetBytes(seedValue));
            // Reversed into wire order: the seed 0x12345678 is sent as 12 34 56 78.
            message.Reverse();
            return message;
        }

        /// <summary>
        /// Used to create the response message for a 0x2740
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> RequestSeedAdmin(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // The seed reply is the header followed by four seed bytes, 9 bytes on the wire, as
            // the seed entries list.
            responseMessage.AddRange(RequestSeed());
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2760
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> RequestSeedService(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Every seed handler writes the same seedValue. The state table lets only one seed be
            // requested per login attempt.
            responseMessage.AddRange(RequestSeed());
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2750
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> RequestSeedDevelopment(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Same seed reply, reached from DeviceTypeReadAfterConnect.
            responseMessage.AddRange(RequestSeed());
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x2710
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> RequestSeedUser(List<byte> receivedData)
        {
            List<byte> responseMessage = GenerateBasicPositiveResponse(receivedData);
            // Same seed reply, reached from DeviceTypeReadAfterConnect.
            responseMessage.AddRange(RequestSeed());
            return responseMessage;
        }

        /// <summary>
        /// Used to create the response message for a 0x27 11 -> 61 together with the functions calling it
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> RequestKey(List<byte> receivedData)
        {
            // The key is the four payload bytes read most significant first, the same decoding
            // GetPayloadInt32 uses. It needs a 9-byte request, which the key entries enforce.
            List<byte> keyFromBytes = receivedData.GetRange(4, 4);
            keyFromBytes.Reverse();
            int key = BitConverter.ToInt32(keyFromBytes.ToArray(), 0);
            int rightKey = 0;
 
            // The DID at index 3 chooses the expected key: each case XORs a fixed constant for
            // that DID with the stored seed.
            switch (receivedData[3])
            {
                case 0x11:
                    rightKey = unchecked((int)0xCAFEAFFE) ^ seedValue;
                    break;
                case 0x21:
                    rightKey = unchecked((int)0xDE101A17) ^ seedValue;
                    break;
                case 0x31:
                    rightKey = 0xB05C4 ^ seedValue;
                    break;
                case 0x41:
                    rightKey = 0x23051989 ^ seedValue;
                    break;
                case 0x51:
                    rightKey = unchecked((int)0xDEADBEEF) ^ seedValue;
                    break;
                case 0x61:
                    rightKey = 0x23051970 ^ seedValue;
                    break;
                default:
                    // Any other DID throws NotSupportedException. The state table routes only key
                    // DIDs to this method.
                    throw new NotSupportedException("DID is invalid, should be checked already by SendMessage Method");

            }
             // The comparison covers all 32 bits, including the sign bit that the seed itself
             // never has.
             if (key == rightKey)
            {
                return GenerateBasicPositiveResponse(receivedData);
            }
            else
            {
                return NegativeResponseInvalidKey(receivedData) ;
            }
        }

        /// <summary>
        /// The key wrappers differ only in name. The table decides which state accepts each one,
        /// and RequestKey tells the levels apart by the DID.
        /// </summary>
        private List<byte> RequestKeyUser(List<byte> receivedData)
        {
            return RequestKey(receivedData);
        }

        private List<byte> RequestKeyDevelopment(List<byte> receivedData)
        {
            return RequestKey(receivedData);
        }

        private List<byte> RequestKeyAdmin(List<byte> receivedData)
        {
            return RequestKey(receivedData);
        }

        /// <summary>
        /// Used to create the response message for a 0x2761, together with the functions calling it
        /// </summary>
        /// <param name="receivedData">received request</param>
        /// <returns>generated response message</returns>
        private List<byte> ReqeustKeyService(List<byte> receivedData)
        {
            return RequestKey(receivedData);
        }

        #endregion messageHandling
    }
}
