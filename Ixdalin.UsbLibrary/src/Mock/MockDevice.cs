/*
 * Simulates a diagnostic tool that implements IHidDevice. SendData takes a complete request frame
 * and checks it. It maps the frame's service id and DID through commandEntires to a command, then
 * looks up that command for the current protocol state in stateEntries, whose handler builds an
 * unframed answer from or into Settings. The answer waits in responseData until the ResponseDelay
 * timer fires on a pool thread, where ResponseDelayElapsed frames it, raises OnDataReceived and,
 * after a bootloader start, passes a factory for a fresh instance to MockDeviceGeneric.Restart. A
 * request that arrives while an answer is pending gets a busy code at once and is otherwise
 * ignored, and the seed and key handlers share seedValue to gate the logged-in states.
 */
namespace Ixdalin.UsbLibrary.Devices.Mock
{
    using Messages;
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Timers;

    /// <summary>
    /// Simulated tool that answers framed diagnostic requests. A request frame is laid out as
    /// length, echo byte, service id, DID, payload, checksum. The answer is built at once but
    /// delivered by ResponseDelay about 10 ms later, and only the (state, command) pairs listed in
    /// InitStateEntries are served.
    /// </summary>
    public class MockDevice : IHidDevice
    {
        private readonly MockWindow mockWindow;
        /// <summary>
        /// The last seed sent, always in 0..0x7FFFFFFF. RequestKey checks keys against it, and each
        /// seed request replaces it.
        /// </summary>
        private int seedValue;
        /// <summary>
        /// Changed only in SendData, according to the state table.
        /// </summary>
        private MockState currentState;
        /// <summary>
        /// SendData scans this list front to back for each accepted request and uses the first
        /// entry whose state and command both match. Entries are appended in InitStateEntries and
        /// never removed, so the list is the full record of what each state accepts; a known
        /// command with no entry for the current state is answered with 0x22 and leaves
        /// currentState as it is.
        /// </summary>
        private List<MockStateEntry> stateEntries;
        /// <summary>
        /// Filled once by InitCommandEntries and read only by GetCommandFromData. A command is
        /// identified by the pair of bytes, because DIDs repeat across services. This table decides
        /// only which command a frame names, while stateEntries decides whether that command is
        /// allowed right now.
        /// </summary>
        private List<MockCommandEntry> commandEntires;
        /// <summary>
        /// Value placed in the service-id slot of every negative answer, and the only thing
        /// IsNegativeResponse tests.
        /// </summary>
        private const int ServiceIdNegativeResponse = 0x7F;
        /// <summary>
        /// The answer waiting for ResponseDelay, kept unframed until ReceiveData frames it in place
        /// on delivery.
        /// </summary>
        private List<byte> responseData;
        private const int DefaultResponseDelay = 10;
        /// <summary>
        /// Set when the pending answer is the last before a restart.
        /// </summary>
        private bool restartAfterReply;
        /// <summary>
        /// Request byte 2 holds the service id and byte 3 the DID. The handlers use these indexes
        /// as literals.
        /// </summary>
        private const int MessageReqResIdPosition = 2;
        private const int MessageDidPosition = 3;
        /// <summary>
        /// Per-level constants for RequestKey, selected by the key DID that follows each name.
        /// </summary>
        private const int SecurityKeyDid11 = unchecked((int)0xCAFEAFFE);
        private const int SecurityKeyDid21 = unchecked((int)0xDE101A17);
        private const int SecurityKeyDid31 = 0x000B05C4;
        private const int SecurityKeyDid41 = 0x23051989;
        private const int SecurityKeyDid51 = unchecked((int)0xDEADBEEF);

        /// <summary>
        /// Raised by ReceiveData with each framed answer. Ordinary answers arrive on the timer's
        /// pool thread after the delay, and busy answers on the thread that called SendData, so one
        /// subscriber may see calls from both kinds of thread.
        /// </summary>
        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        /// <summary>
        /// Raised first thing in SendData for every frame handed in, whether or not that frame is
        /// later refused as busy, for a bad checksum or by the state table.
        /// </summary>
        public event EventHandler<DataSentEventArgs> OnDataSent;

        /// <summary>
        /// Raised only by Disconnect, which Remove also goes through. The protocol-level Disconnect
        /// command (service 0x20) does not raise it; that path only closes the window and changes
        /// currentState.
        /// </summary>
        public event EventHandler OnDeviceRemoved;

        /// <summary>
        /// Sets up the timer, identity strings and both lookup tables. No request is handled before
        /// both tables exist.
        /// </summary>
        public MockDevice()
        {
            // Every read and write handler goes through Settings. After a bootloader restart,
            // ResponseDelayElapsed passes this Settings to the replacement instance instead of
            // letting it keep the one its own constructor made.
            this.Settings = new MockSettings();
            // 10 ms delay per answer. Enabled doubles as the busy flag, and the timer starts
            // disabled so the first request is not treated as busy.
            this.ResponseDelay = new System.Timers.Timer(10.0);
            this.ResponseDelay.Enabled = false;
            // AutoReset keeps its default of true, so once enabled the timer ticks every 10 ms
            // until something clears Enabled; ResponseDelayElapsed does that on the first tick it
            // handles.
            this.ResponseDelay.Elapsed += new ElapsedEventHandler(this.ResponseDelayElapsed);
            this.ManufacturerName = "Vector";
            this.ProductName = "MockDevice";
            // Both report ids stay zero, and nothing in this class adds or strips a report id
            // byte, so index 0 of every request and every answer is the length byte.
            this.InputReportId = 0;
            this.OutputReportId = 0;
            // Neither table build reads the other, so their order does not matter. Both only have
            // to be finished before SendData can be called, and building them here ensures that.
            this.InitStateEntries();
            this.InitCommandEntries();
        }

        /// <summary>
        /// Leaves the present tools (a restarted tool is plugged in for one connection) and raises
        /// OnDeviceRemoved. currentState is left as it is, so a later Connect is only
        /// accepted if the protocol state is already Disconnected.
        /// </summary>
        public void Disconnect()
        {
            // Called before the event is raised, so by the time OnDeviceRemoved handlers run, the
            // DeviceManager singleton has already been told to drop this instance.
            DeviceManager.Instance.RemoveSimulatedDevice(this);
            if (this.OnDeviceRemoved != null)
            {
                this.OnDeviceRemoved(this, new System.EventArgs());
            }
        }

        public void Remove()
        {
            // Neither Remove nor Disconnect stops ResponseDelay, so an answer pending at that
            // moment is still framed and raised about 10 ms later.
            this.Disconnect();
        }

        /// <summary>
        /// Handles one complete request frame. The order is OnDataSent, busy check, checksum,
        /// command lookup, state-table lookup, handler, state change, then starting the delay timer
        /// that sends the answer.
        /// </summary>
        public void SendData(List<byte> data)
        {
            // Stays false unless the table scan below finds an entry for the current state and
            // command; the fallback after the scan depends on it.
            bool hit = false;
            // Raised for every request, including ones later rejected as busy or with a bad
            // checksum.
            this.SimulateSuccesFulTransmission(data);
            // False means a busy answer has already been raised and this request is dropped. No
            // lookup runs, and currentState, responseData and restartAfterReply keep their values
            // for the pending answer.
            if (this.CheckForFinishedTransmission(data))
            {
                // A fresh list for each accepted request. The previous one was already framed and
                // delivered, because an undelivered one would have made this request busy.
                this.responseData = new List<byte>();
                // The checksum is checked before the command is looked up, so a frame with a bad
                // checksum gets 0x13 whatever its service id or DID.
                if (!VerifyChecksum(data))
                {
                    this.responseData = NegativeResponseIncorrectMessageChecksum(data);
                    // Starts the delay and returns before the command and state lookup, so a frame
                    // with a bad checksum never moves currentState. Example: for 05 01 10 00
                    // followed by any byte other than E9, the answer is 01 7F 13, framed as 05 01
                    // 7F 13 67.
                    this.ResponseDelay.Enabled = true;
                    return;
                }
                else
                {
                    // Indexes 2 and 3 are read here, so the frame must be at least four bytes long
                    // by this point.
                    MockCommand receivedCommand = this.GetCommandFromData(data);
                    if (receivedCommand == MockCommand.UnknownService)
                    {
                        this.responseData = NegativeResponseServiceNotSupported(data);
                    }
                    else if (receivedCommand == MockCommand.UnknownDid)
                    {
                        this.responseData = NegativeResponseDidNotSupported(data);
                    }
                    else
                    {
                        foreach (MockStateEntry stateEntry in this.stateEntries)
                        {
                            // Linear scan. The first entry matching both the current state and the
                            // command wins.
                            if ((stateEntry.CurrentState == this.currentState) && (stateEntry.Command == receivedCommand))
                            {
                                // -1 turns the length check off for variable-length text writes. A
                                // length mismatch answers 0x81 and leaves currentState unchanged.
                                if ((stateEntry.ExpectedRequestLength != -1) && (data.Count != stateEntry.ExpectedRequestLength))
                                {
                                    this.responseData = NegativeResponseDataCorrupted(data);
                                }
                                else
                                {
                                    // Handlers return the unframed answer, which ReceiveData
                                    // frames later: echo byte, service id plus 0x40, DID, then any
                                    // value bytes.
                                    this.responseData = stateEntry.CreateMessageDelegate(data);
                                    // The state moves only after the handler has built its answer.
                                    // Which next state applies depends on whether that answer
                                    // carries 0x7F, and it must be tested here, before ReceiveData
                                    // frames the list and shifts every index by one.
                                    if (IsNegativeResponse(this.responseData))
                                    {
                                        // In the key entries the negative next state is the seed
                                        // state itself, so after a framed 01 7F 35 the client may
                                        // send another key for the same seed without asking for a
                                        // new one. Of the handlers in the table, only RequestKey
                                        // can return a negative answer.
                                        this.currentState = stateEntry.NextStateNegative;
                                    }
                                    else
                                    {
                                        // Example: Connect in Disconnected moves to Connected.
                                        // ReadOemCode in Connected moves to
                                        // OemCodeReadAfterConnect, the one state from which
                                        // ReadDeviceType leads on towards the seed requests.
                                        this.currentState = stateEntry.NextStatePositive;
                                        // Reassigned on every positive answer and true only when
                                        // that answer is to StartBootloader; a negative answer
                                        // leaves the flag as it was.
                                        this.restartAfterReply = receivedCommand == MockCommand.StartBootloader;
                                    }
                                }
                                // Set for both the length-mismatch answer and a handled command,
                                // so the 0x22 fallback below applies only when no entry matched.
                                hit = true;
                                // Ends the scan at the first match, so if two entries ever share a
                                // state and a command, the later one is never used.
                                break;
                            }
                        }
                    }
                }
                // A command not allowed in the current state, such as a setting write before
                // login, is answered with 0x22 and does not change the state.
                if (!hit)
                {
                    this.responseData = NegativeResponseConditionsNotCorrect(data);
                }
                // Starts the 10 ms delay. Until ResponseDelayElapsed runs, further requests get
                // 0x21.
                this.ResponseDelay.Enabled = true;
            }
        }

        /// <summary>
        /// Format is "serial: manufacturer, product", using the serial from Settings, not the
        /// SerialNumber property.
        /// </summary>
        public override string ToString()
        {
            return (this.Settings.SerialNumber + ": " + this.ManufacturerName + ", " + this.ProductName);
        }

        /// <summary>
        /// The checksum is the bitwise complement of the byte sum, modulo 256, of every byte except
        /// the last, length byte included. Example: 05 01 10 00 sums to 0x16, so the checksum byte
        /// must be 0xE9.
        /// </summary>
        private static bool VerifyChecksum(List<byte> data)
        {
            // Accumulated in a byte, so the sum wraps modulo 256 as it goes rather than being
            // reduced at the end; both ways give the same result.
            byte expectedChecksum = 0;
            // Stops before the last byte, which holds the checksum itself.
            for (int i = 0; i < (data.Count - 1); i++)
            {
                // Example of the wrap: a running 0xF0 plus 0x27 is 0x117 in int arithmetic, and
                // the cast keeps 0x17.
                expectedChecksum = (byte) (expectedChecksum + data[i]);
            }
            // ~ works on the int promotion of the byte, giving 0xFFFFFFE9 for 0x16; the cast back
            // to byte keeps 0xE9.
            expectedChecksum = (byte) ~expectedChecksum;
            // An empty list throws here because index -1 is read. A one-byte frame is accepted
            // only when that byte is 0xFF.
            if (data[data.Count - 1] != expectedChecksum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The positive answer echoes byte 1 and the DID, and sets bit 0x40 of the service id.
        /// Example: 0x22 becomes 0x62, 0x2E becomes 0x6E, 0x27 becomes 0x67 and 0x10 becomes 0x50.
        /// The request needs at least four bytes.
        /// </summary>
        private static List<byte> GenerateBasicPositiveResponse(List<byte> receivedData) 
        {
            // The request's length byte and checksum are not copied. AddPayloadAndCheckSumField
            // writes new ones on delivery, sized and summed for the answer.
            List<byte> responseData = new List<byte>();
            responseData.Add(receivedData[1]);
            // Uses OR rather than adding 0x40, so a service id that already has that bit comes
            // back unchanged instead of carrying into the next bit.
            responseData.Add((byte)(receivedData[2] | 64));
            responseData.Add(receivedData[3]);
            return responseData;
        }

        /// <summary>
        /// A negative answer keeps the echo byte, puts 0x7F where the service id goes, and puts the
        /// reason code where the DID goes, so it is always three bytes before framing.
        /// </summary>
        private static List<byte> GenerateNegativeResponse(List<byte> receivedData, byte negativeResponseCode)
        {
            // Reads only index 1 of the request, because the busy and bad-checksum answers are
            // built before anything else about the frame is known. A request shorter than two
            // bytes throws ArgumentOutOfRangeException here.
            List<byte> responseData = new List<byte>();
            responseData.Add(receivedData[1]);
            // The reason code takes the DID's place, so a negative answer never repeats which DID
            // was refused; a client can match it to its request only by the echo byte.
            responseData.Add((byte) ServiceIdNegativeResponse);
            responseData.Add(negativeResponseCode);
            return responseData;
        }

        /// <summary>
        /// Only valid on an unframed answer. After framing, index 1 is the echo byte.
        /// </summary>
        private static bool IsNegativeResponse(List<byte> data)
        {
            // When positive, the services in commandEntires give 0x50, 0x60, 0x62, 0x67 or 0x6E at
            // this index, so no positive answer from the table can be read as negative.
            return (data[1] == ServiceIdNegativeResponse);
        }

        private static List<byte> NegativeResponseBusyRepeatRequest(List<byte> receivedData)
        {
            // Used by CheckForFinishedTransmission while ResponseDelay is enabled. For echo byte
            // 01 the framed answer reads 05 01 7F 21 59.
            return GenerateNegativeResponse(receivedData, 0x21);
        }

        private static List<byte> NegativeResponseIncorrectMessageChecksum(List<byte> receivedData)
        {
            // Used only when VerifyChecksum fails, before the command is even looked up.
            return GenerateNegativeResponse(receivedData, 0x13);
        }

        private static List<byte> NegativeResponseDataCorrupted(List<byte> receivedData)
        {
            // Used when an entry matched the state and command but the frame length differs from
            // the entry's expected request length. Example: a single-byte write sent as seven
            // bytes instead of six gets 01 7F 81, framed as 05 01 7F 81 F9.
            return GenerateNegativeResponse(receivedData, 0x81);
        }

        private static List<byte> NegativeResponseDidNotSupported(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x81);
        }

        private static List<byte> NegativeResponseInvalidKey(List<byte> receivedData)
        {
            // Returned only by RequestKey, when the key does not equal the level constant XORed
            // with the last seed.
            return GenerateNegativeResponse(receivedData, 0x35);
        }

        private static List<byte> NegativeResponseServiceNotSupported(List<byte> receivedData)
        {
            return GenerateNegativeResponse(receivedData, 0x11);
        }

        private static List<byte> NegativeResponseConditionsNotCorrect(List<byte> receivedData)
        {
            // The answer for a known command that has no entry under the current state, such as a
            // write before login. For echo byte 01 the framed answer is 05 01 7F 22 58.
            return GenerateNegativeResponse(receivedData, 0x22);
        }

        /// <summary>
        /// Frames an answer in place and returns the same list. A length byte equal to the final
        /// frame size is put in front, and a complemented sum of every byte is appended. Example:
        /// 01 62 0F 07 becomes 06 01 62 0F 07 80, because 6+1+0x62+0x0F+7 = 0x7F and ~0x7F = 0x80.
        /// </summary>
        private static List<byte> AddPayloadAndCheckSumField(List<byte> data)
        {
            byte checksum = 0;
            // The +2 counts this length byte and the checksum added below. The cast wraps, so an
            // unframed answer of 254 or more bytes gets a wrong length byte.
            data.Insert(0, (byte) (data.Count + 2));
            // Example with the length byte counted: the unframed 01 62 14 gets length 5, so the
            // sum is 5+1+0x62+0x14 = 0x7C and the checksum appended below is 0x83.
            foreach (byte element in data)
            {
                // The sum includes the new length byte, matching what VerifyChecksum expects of a
                // request.
                checksum = (byte) (checksum + element);
            }
            checksum = (byte) ~checksum;
            data.Add(checksum);
            // The list the caller passed comes back two bytes longer, so after
            // ResponseDelayElapsed runs, responseData itself holds the framed answer.
            return data;
        }

        /// <summary>
        /// Starts the window thread before the answer is built. Connect is only in the table for
        /// Disconnected, so this runs once per connection.
        /// </summary>
        private List<byte> AcceptConnectCommand(List<byte> receivedData)
        {
            // The thread is started before the answer is built and no reference to it is kept, so
            // Connect builds its answer without waiting for that thread.
            this.ShowMockWindow();
            // Example: Connect sent as 05 01 10 00 E9 yields 01 50 00, delivered as 05 01 50 00 A9
            // once the delay has passed.
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            return responseData;
        }

        /// <summary>
        /// Builds the same three bytes as GenerateBasicPositiveResponse, after the window close has
        /// completed.
        /// </summary>
        private List<byte> AcceptDisconnectCommand(List<byte> data)
        {
            // Runs before the answer is built. When the window belongs to another thread, the
            // close is marshalled there and this request waits for it.
            this.CloeseMockWindow();
            // Example: Disconnect sent as 05 01 20 00 D9 yields 01 60 00, delivered framed as 05
            // 01 60 00 99.
            List<byte> responseData = new List<byte>();
            responseData.Add(data[1]);
            responseData.Add((byte) (data[2] | 64));
            responseData.Add(data[3]);
            return responseData;
        }

        /// <summary>
        /// Returns UnknownService when no entry has the service id, UnknownDid when the service id
        /// exists but no entry for it has this DID, and otherwise the command of the first exact
        /// match.
        /// </summary>
        private MockCommand GetCommandFromData(List<byte> data)
        {
            // Examples: service 0x22 with DID 0x09 matches the service but no DID under it, giving
            // UnknownDid. Service 0x31 matches no entry, giving UnknownService. Service 0x2E with
            // DID 0x14 gives WriteWorkAreaLight.
            MockCommand retVal = MockCommand.UnknownService;
            foreach (MockCommandEntry entry in this.commandEntires)
            {
                // Index 2 is read for every entry but index 3 only after a service match. So a
                // frame of two bytes or fewer throws at once, while a three-byte frame throws only
                // when its service id is in the table.
                if (entry.ServiceId == data[2])
                {
                    // Set as soon as the service matches. A later entry with the same service and
                    // the right DID still replaces it, so entry order does not change the result.
                    retVal = MockCommand.UnknownDid;
                    if (entry.Did == data[3])
                    {
                        retVal = entry.Command;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns false while a previous answer is still pending, meaning ResponseDelay is
        /// enabled. The new request is then answered at once with 0x21 and otherwise ignored, and
        /// the pending answer in responseData stays untouched.
        /// </summary>
        private bool CheckForFinishedTransmission(List<byte> data)
        {
            // Uses the same lock as ResponseDelayElapsed, so this busy check cannot interleave
            // with the timer clearing Enabled and delivering the pending answer.
            lock (this.ResponseDelay)
            {
                // SendData sets Enabled when an answer is parked, and ResponseDelayElapsed clears
                // it just before delivery; a request counts as busy only between those two points.
                if (this.ResponseDelay.Enabled)
                {
                    // Built from the new request, so its echo byte is the new request's byte 1,
                    // which lets a client tell this busy answer apart from the pending one.
                    List<byte> responseData = NegativeResponseBusyRepeatRequest(data);
                    // The busy answer is framed and raised synchronously on the caller's thread,
                    // unlike normal answers, which arrive on the timer's thread.
                    this.ReceiveData(responseData);
                    return false;
                }
            }
            // Reached with the lock released, so SendData builds its answer without holding the
            // timer's lock.
            return true;
        }

        private void SimulateSuccesFulTransmission(List<byte> data)
        {
            // With no subscriber the request is still processed in full; the event is only a
            // notification.
            if (this.OnDataSent != null)
            {
                this.OnDataSent(this, new DataSentEventArgs(data));
            }
        }

        private void CloeseMockWindow()
        {
            if (this.mockWindow != null)
            {
                // Close must run on the window's own thread. Invoke blocks this request until the
                // UI thread has closed the window.
                if (this.mockWindow.InvokeRequired)
                {
                    // Invoke runs this same method again on the window's thread, where
                    // InvokeRequired is false and the else branch closes the window.
                    this.mockWindow.Invoke(new Action(this.CloeseMockWindow), new object[0]);
                }
                else
                {
                    this.mockWindow.Close();
                }
            }
        }

        private void ShowMockWindow()
        {
            Thread thread = new Thread(new ThreadStart(this.MockWidowThread));
            thread.Start();
        }

        private void MockWidowThread()
        {
        }

        /// <summary>
        /// Delivers the pending answer on the timer's thread-pool thread, so OnDataReceived
        /// handlers must not assume the caller's thread.
        /// </summary>
        private void ResponseDelayElapsed(object sender, ElapsedEventArgs e)
        {
            lock (this.ResponseDelay)
            {
                // Clearing Enabled ends the busy period seen by CheckForFinishedTransmission. Ticks
                // of the auto-resetting timer that queued behind the lock find it cleared and
                // deliver nothing.
                if (!this.ResponseDelay.Enabled)
                {
                    return;
                }
                this.ResponseDelay.Enabled = false;
                // ReceiveData frames responseData in place, so the list passed here must not be
                // framed a second time.
                this.ReceiveData(this.responseData);
                // Tested after ReceiveData has returned, so OnDataReceived subscribers have
                // handled the StartBootloader answer before the restart begins.
                if (this.restartAfterReply)
                {
                    // Cleared before calling Restart so the flag cannot trigger a second restart
                    // from this instance.
                    this.restartAfterReply = false;
                    // The tool restarts into its bootloader, where the flasher programs it, and then
                    // into its firmware.
                    MockDeviceGeneric.Restart(this, () => new MockDevice { Settings = this.Settings });
                }
            }
        }

        /// <summary>
        /// Frames the given list in place and then raises OnDataReceived. With no subscriber, the
        /// framed answer is dropped.
        /// </summary>
        private void ReceiveData(List<byte> userData)
        {
            // Both answer paths frame here, the timer's pending answer and the busy answer alike,
            // so handlers always return unframed lists.
            List<byte> data = AddPayloadAndCheckSumField(userData);
            if (this.OnDataReceived != null)
            {
                this.OnDataReceived(this, new DataReceivedEventArgs(data));
            }
        }

        /// <summary>
        /// Maps (service id, DID) to a command. Decimal literals are the same kind of DID as the
        /// hex ones: 20 is 0x14, 50 is 0x32, 80 is 0x50, 130 is 0x82 and 160 is 0xA0. A DID may
        /// repeat under different services; for example 0x50 is a read under 0x22 and a seed
        /// request under 0x27.
        /// </summary>
        private void InitCommandEntries()
        {
            // Only the constructor calls this, before any request, so the list is complete when
            // GetCommandFromData first scans it.
            this.commandEntires = new List<MockCommandEntry>();
            // Connect and StartBootloader share service 0x10 and differ only by DID, 0 against
            // 0x02; both answer with 0x50 in the service slot.
            this.commandEntires.Add(new MockCommandEntry(0x10, 0, MockCommand.Connect));
            this.commandEntires.Add(new MockCommandEntry(0x10, 0x02, MockCommand.StartBootloader));
            // Disconnect has its own service 0x20 with DID 0, so its positive answer carries 0x60.
            this.commandEntires.Add(new MockCommandEntry(0x20, 0, MockCommand.Disconnect));
            // Reads under service 0x22. Where a value can be both read and written, the write
            // under 0x2E below uses the same DID, so the pair differs only in the service byte.
            // DIDs 0x06, 0x07, 0x08 and 0xA3 to 0xA5 have reads only.
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x08, MockCommand.ReadUIVersion));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x01, MockCommand.ReadDeviceType));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x02, MockCommand.ReadOrderCode));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x03, MockCommand.ReadSerialNumber));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x04, MockCommand.ReadInventoryNumber));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x05, MockCommand.ReadGearRatio));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x06, MockCommand.ReadBldcHardwareVersion));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x07, MockCommand.ReadBldcSoftwareVersion));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x10, MockCommand.ReadRestartProtection));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x0F, MockCommand.ReadOemCode));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x11, MockCommand.ReadInterpretationLeftRightSwitch));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x12, MockCommand.ReadBuzzer));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x13, MockCommand.ReadBatteryRecognition));
            this.commandEntires.Add(new MockCommandEntry(0x22, 20, MockCommand.ReadWorkAreaLight));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x15, MockCommand.ReadModeLock));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x16, MockCommand.ReadErgoStopValue));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x17, MockCommand.ReadErgoStopMode));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x20, MockCommand.ReadImsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x21, MockCommand.ReadImsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x22, MockCommand.ReadImsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x23, MockCommand.ReadImsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x24, MockCommand.ReadImsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x25, MockCommand.ReadImsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x30, MockCommand.ReadFbsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x31, MockCommand.ReadFbsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x22, 50, MockCommand.ReadFbsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x33, MockCommand.ReadFbsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x34, MockCommand.ReadFbsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x35, MockCommand.ReadFbsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x42, MockCommand.ReadFtsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x22, 80, MockCommand.ReadUsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x51, MockCommand.ReadUsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x52, MockCommand.ReadUsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x53, MockCommand.ReadUsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x54, MockCommand.ReadUsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x55, MockCommand.ReadUsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x80, MockCommand.ReadTotalNumberOfBoltingCycles));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x81, MockCommand.ReadErrorCounter));
            this.commandEntires.Add(new MockCommandEntry(0x22, 130, MockCommand.ReadRuntimeCounter));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x83, MockCommand.ReadRampOfRegulation));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x84, MockCommand.ReadChangeInDirectionPause));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x85, MockCommand.ReadPreferredDirection));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x86, MockCommand.ReadCauseOfErrorList));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0x87, MockCommand.ReadServiceText));
            this.commandEntires.Add(new MockCommandEntry(0x22, 160, MockCommand.ReadHmiLight));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0xA1, MockCommand.ReadBuzzerUsedIntensity));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0xA2, MockCommand.ReadWorkAreaLightIntensity));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0xA3, MockCommand.ReadMcuHardwareVersion));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0xA4, MockCommand.ReadMcuSoftwareVersion));
            this.commandEntires.Add(new MockCommandEntry(0x22, 0xA5, MockCommand.ReadBoltingTimeHistogram));
            // Writes under service 0x2E, whose positive answers carry 0x6E. Whether a write is
            // accepted, and at what frame length, is decided per state in InitStateEntries.
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x01, MockCommand.WriteDeviceType));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x02, MockCommand.WriteOrderCode));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x03, MockCommand.WriteSerialNumber));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x04, MockCommand.WriteInventoryNumber));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x05, MockCommand.WriteGearRatio));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x10, MockCommand.WriteRestartProtection));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x0F, MockCommand.WriteOemCode));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x11, MockCommand.WriteInterpretationLeftRightSwitch));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x12, MockCommand.WriteBuzzer));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x13, MockCommand.WriteBatteryRecognition));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 20, MockCommand.WriteWorkAreaLight));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x15, MockCommand.WriteModeLock));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x16, MockCommand.WriteErgoStopValue));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x17, MockCommand.WriteErgoStopMode));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x20, MockCommand.WriteImsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x21, MockCommand.WriteImsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x22, MockCommand.WriteImsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x23, MockCommand.WriteImsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x24, MockCommand.WriteImsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x25, MockCommand.WriteImsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x30, MockCommand.WriteFbsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x31, MockCommand.WriteFbsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 50, MockCommand.WriteFbsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x33, MockCommand.WriteFbsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x34, MockCommand.WriteFbsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x35, MockCommand.WriteFbsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x42, MockCommand.WriteFtsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 80, MockCommand.WriteUsActivation));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x51, MockCommand.WriteUsRotatingDirection));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x52, MockCommand.WriteUsMotorSpeed));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x53, MockCommand.WriteUsCoverageUnit));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x54, MockCommand.WriteUsCoverageRotationAngle));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x55, MockCommand.WriteUsCoverageTime));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x83, MockCommand.WriteRampOfRegulation));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x84, MockCommand.WriteChangeInDirectionPause));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x85, MockCommand.WritePreferredDirection));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x87, MockCommand.WriteServiceText));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x80, MockCommand.WriteTotalNumberOfBoltingCycles));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x81, MockCommand.WriteErrorCounter));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x82, MockCommand.WriteRuntimeCounter));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0x86, MockCommand.WriteCauseOfErrorList));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 160, MockCommand.WriteHmiLight));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0xA1, MockCommand.WriteBuzzerUsedIntensity));
            this.commandEntires.Add(new MockCommandEntry(0x2E, 0xA2, MockCommand.WriteWorkAreaLightIntensity));
            // Under 0x27 each key DID is its seed DID plus one: 0x10/0x11, 0x40/0x41, 0x50/0x51.
            // RequestKey selects its constant by that key DID.
            this.commandEntires.Add(new MockCommandEntry(0x27, 0x10, MockCommand.ReqeustSeedUser));
            this.commandEntires.Add(new MockCommandEntry(0x27, 0x40, MockCommand.ReqeustSeedAdmin));
            this.commandEntires.Add(new MockCommandEntry(0x27, 80, MockCommand.ReqeustSeedDevelopment));
            this.commandEntires.Add(new MockCommandEntry(0x27, 0x11, MockCommand.ReqeustKeyUser));
            this.commandEntires.Add(new MockCommandEntry(0x27, 0x41, MockCommand.ReqeustKeyAdmin));
            this.commandEntires.Add(new MockCommandEntry(0x27, 0x51, MockCommand.ReqeustKeyDevelopment));
        }

        /// <summary>
        /// Builds the protocol state table used by SendData. The constructor calls this before any
        /// request can arrive.
        /// </summary>
        private void InitStateEntries()
        {
            // The arguments are current state, command, expected request length (-1 for any), a
            // second length that SendData does not read, handler, next state after a positive
            // answer and, for key entries, next state after a negative one. Login runs through
            // Disconnected, Connected, OemCodeReadAfterConnect, DeviceTypeReadAfterConnect, a seed
            // state and its logged-in state, so Connect, ReadOemCode, ReadDeviceType, a seed
            // request and its key must arrive in that order. Disconnect is accepted in every state
            // except Disconnected, and StartBootloader only in the three logged-in states.
            this.stateEntries = new List<MockStateEntry> { 
                new MockStateEntry(MockState.Disconnected, MockCommand.Connect, 5, 5, new MockStateEntry.MockAction(this.AcceptConnectCommand), MockState.Connected), new MockStateEntry(MockState.Connected, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.Connected, MockCommand.ReadOemCode, 5, 6, new MockStateEntry.MockAction(this.ReadOemCode), MockState.OemCodeReadAfterConnect), new MockStateEntry(MockState.Connected, MockCommand.ReadUIVersion, 5, 8, new MockStateEntry.MockAction(this.ReadUIVersion)), new MockStateEntry(MockState.OemCodeReadAfterConnect, MockCommand.ReadDeviceType, 5, -1, new MockStateEntry.MockAction(this.ReadDeviceType), MockState.DeviceTypeReadAfterConnect), new MockStateEntry(MockState.OemCodeReadAfterConnect, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedAdmin, 5, 9, new MockStateEntry.MockAction(this.RequestSeedAdmin), MockState.RequestedSeedAdmin), new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedDevelopment, 5, 9, new MockStateEntry.MockAction(this.RequestSeedDevelopment), MockState.RequestedSeedDevelopment), new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.ReqeustSeedUser, 5, 9, new MockStateEntry.MockAction(this.RequestSeedUser), MockState.RequestedSeedUser), new MockStateEntry(MockState.DeviceTypeReadAfterConnect, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.RequestedSeedAdmin, MockCommand.ReqeustKeyAdmin, 9, 5, new MockStateEntry.MockAction(this.RequestKeyAdmin), MockState.LoggedInAdmin, MockState.RequestedSeedAdmin), new MockStateEntry(MockState.RequestedSeedAdmin, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.RequestedSeedDevelopment, MockCommand.ReqeustKeyDevelopment, 9, 5, new MockStateEntry.MockAction(this.RequestKeyDevelopment), MockState.LoggedInDevelopment, MockState.RequestedSeedDevelopment), new MockStateEntry(MockState.RequestedSeedDevelopment, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.RequestedSeedUser, MockCommand.ReqeustKeyUser, 9, 5, new MockStateEntry.MockAction(this.RequestKeyUser), MockState.LoggedInUser, MockState.RequestedSeedUser), new MockStateEntry(MockState.RequestedSeedUser, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUIVersion, 5, 8, 
                new MockStateEntry.MockAction(this.ReadUIVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBldcHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcHardwareVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBldcSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcSoftwareVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBatteryRecognition, 5, 6, new MockStateEntry.MockAction(this.ReadBatteryRecognition)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBuzzer, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzer)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadCauseOfErrorList, 5, 6, new MockStateEntry.MockAction(this.ReadCauseOfErrorList)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadChangeInDirectionPause, 5, 6, new MockStateEntry.MockAction(this.ReadChangeInDirectionPause)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadDeviceType, 5, 6, new MockStateEntry.MockAction(this.ReadDeviceType)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErgoStopValue, 5, 6, new MockStateEntry.MockAction(this.ReadErgoStopValue)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErgoStopMode, 5, 6, new MockStateEntry.MockAction(this.ReadErgoStopMode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadErrorCounter, 5, 6, new MockStateEntry.MockAction(this.ReadErrorCounter)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadFbsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFbsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadFtsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadGearRatio, 5, 6, new MockStateEntry.MockAction(this.ReadGearRatio)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadImsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadImsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadImsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadImsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, new MockStateEntry.MockAction(this.ReadInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadInventoryNumber, 5, 6, 
                new MockStateEntry.MockAction(this.ReadInventoryNumber)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadModeLock, 5, 6, new MockStateEntry.MockAction(this.ReadModeLock)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadOemCode, 5, 6, new MockStateEntry.MockAction(this.ReadOemCode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadOrderCode, 5, 6, new MockStateEntry.MockAction(this.ReadOrderCode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadPreferredDirection, 5, 6, new MockStateEntry.MockAction(this.ReadPreferredDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRampOfRegulation, 5, 6, new MockStateEntry.MockAction(this.ReadRampOfRegulation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRestartProtection, 5, 6, new MockStateEntry.MockAction(this.ReadRestartProtection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadRuntimeCounter, 5, 6, new MockStateEntry.MockAction(this.ReadRuntimeCounter)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadSerialNumber, 5, 6, new MockStateEntry.MockAction(this.ReadSerialNumber)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, new MockStateEntry.MockAction(this.ReadTotalNumberOfBoltingCycles)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadUsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadUsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadUsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadUsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadWorkAreaLight, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLight)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadWorkAreaLightIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadHmiLight, 5, 6, new MockStateEntry.MockAction(this.ReadHmiLight)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBuzzerUsedIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMcuHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuHardwareVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadMcuSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuSoftwareVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadServiceText, 5, 0x19, new MockStateEntry.MockAction(this.ReadServiceText)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBatteryRecognition, 6, 5, new MockStateEntry.MockAction(this.WriteBatteryRecognition)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBuzzer, 6, 5, new MockStateEntry.MockAction(this.WriteBuzzer)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteChangeInDirectionPause, 6, 5, new MockStateEntry.MockAction(this.WriteChangeInDirectionPause)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteDeviceType, -1, 5, 
                new MockStateEntry.MockAction(this.WriteDeviceType)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteErgoStopValue, 6, 5, new MockStateEntry.MockAction(this.WriteErgoStopValue)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteErgoStopMode, 6, 5, new MockStateEntry.MockAction(this.WriteErgoStopMode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteFbsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFbsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteFtsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteGearRatio, 9, 5, new MockStateEntry.MockAction(this.WriteGearRatio)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteImsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteImsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteImsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteImsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, new MockStateEntry.MockAction(this.WriteInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteInventoryNumber, -1, 5, new MockStateEntry.MockAction(this.WriteInventoryNumber)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteModeLock, 6, 5, new MockStateEntry.MockAction(this.WriteModeLock)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteOemCode, 6, 5, new MockStateEntry.MockAction(this.WriteOemCode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteOrderCode, -1, 5, new MockStateEntry.MockAction(this.WriteOrderCode)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WritePreferredDirection, 6, 5, new MockStateEntry.MockAction(this.WritePreferredDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteRampOfRegulation, 6, 5, new MockStateEntry.MockAction(this.WriteRampOfRegulation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteRestartProtection, 6, 6, new MockStateEntry.MockAction(this.WriteRestartProtection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteSerialNumber, -1, 5, 
                new MockStateEntry.MockAction(this.WriteSerialNumber)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteUsActivation)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageTime)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageUnit)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteUsMotorSpeed)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteUsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteUsRotatingDirection)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteWorkAreaLight, 6, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLight)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteWorkAreaLightIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteHmiLight, 9, 5, new MockStateEntry.MockAction(this.WriteHmiLight)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteBuzzerUsedIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.WriteServiceText, 0x19, 5, new MockStateEntry.MockAction(this.WriteServiceText)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUIVersion, 5, 8, new MockStateEntry.MockAction(this.ReadUIVersion)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.StartBootloader, 5, 5, new MockStateEntry.MockAction(GenerateBasicPositiveResponse), MockState.Disconnected), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBatteryRecognition, 5, 6, new MockStateEntry.MockAction(this.ReadBatteryRecognition)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBldcHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcHardwareVersion)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBldcSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcSoftwareVersion)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBuzzer, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzer)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadCauseOfErrorList, 5, 6, new MockStateEntry.MockAction(this.ReadCauseOfErrorList)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadChangeInDirectionPause, 5, 6, new MockStateEntry.MockAction(this.ReadChangeInDirectionPause)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadDeviceType, 5, 6, new MockStateEntry.MockAction(this.ReadDeviceType)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadErgoStopMode, 5, 6, new MockStateEntry.MockAction(this.ReadErgoStopMode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadErrorCounter, 5, 6, new MockStateEntry.MockAction(this.ReadErrorCounter)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadFbsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, 
                MockCommand.ReadFbsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFbsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadFtsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadGearRatio, 5, 6, new MockStateEntry.MockAction(this.ReadGearRatio)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadImsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadImsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadImsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadImsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, new MockStateEntry.MockAction(this.ReadInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadInventoryNumber, 5, 6, new MockStateEntry.MockAction(this.ReadInventoryNumber)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadModeLock, 5, 6, new MockStateEntry.MockAction(this.ReadModeLock)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadOemCode, 5, 6, new MockStateEntry.MockAction(this.ReadOemCode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadOrderCode, 5, 6, new MockStateEntry.MockAction(this.ReadOrderCode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadPreferredDirection, 5, 6, new MockStateEntry.MockAction(this.ReadPreferredDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRampOfRegulation, 5, 6, new MockStateEntry.MockAction(this.ReadRampOfRegulation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRestartProtection, 5, 6, new MockStateEntry.MockAction(this.ReadRestartProtection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadRuntimeCounter, 5, 6, new MockStateEntry.MockAction(this.ReadRuntimeCounter)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadSerialNumber, 5, 6, new MockStateEntry.MockAction(this.ReadSerialNumber)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, new MockStateEntry.MockAction(this.ReadTotalNumberOfBoltingCycles)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadUsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, 
                MockCommand.ReadUsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadUsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadUsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadUsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadWorkAreaLight, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLight)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadServiceText, 5, 0x19, new MockStateEntry.MockAction(this.ReadServiceText)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadWorkAreaLightIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadHmiLight, 5, 6, new MockStateEntry.MockAction(this.ReadHmiLight)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadBuzzerUsedIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadMcuHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuHardwareVersion)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.ReadMcuSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuSoftwareVersion)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBatteryRecognition, 6, 5, new MockStateEntry.MockAction(this.WriteBatteryRecognition)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBuzzer, 6, 5, new MockStateEntry.MockAction(this.WriteBuzzer)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteDeviceType, -1, 5, new MockStateEntry.MockAction(this.WriteDeviceType)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteErgoStopMode, 6, 5, new MockStateEntry.MockAction(this.WriteErgoStopMode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteFbsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFbsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteFtsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteGearRatio, 9, 5, new MockStateEntry.MockAction(this.WriteGearRatio)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteImsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteImsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteImsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteImsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, new MockStateEntry.MockAction(this.WriteInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteInventoryNumber, -1, 5, new MockStateEntry.MockAction(this.WriteInventoryNumber)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteModeLock, 6, 5, new MockStateEntry.MockAction(this.WriteModeLock)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteOemCode, 6, 5, new MockStateEntry.MockAction(this.WriteOemCode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteOrderCode, -1, 5, new MockStateEntry.MockAction(this.WriteOrderCode)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WritePreferredDirection, 6, 5, new MockStateEntry.MockAction(this.WritePreferredDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteRestartProtection, 6, 6, new MockStateEntry.MockAction(this.WriteRestartProtection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteSerialNumber, -1, 5, 
                new MockStateEntry.MockAction(this.WriteSerialNumber)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteUsActivation)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageTime)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageUnit)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteUsMotorSpeed)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteUsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteUsRotatingDirection)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteWorkAreaLight, 6, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLight)), new MockStateEntry(MockState.LoggedInDevelopment, MockCommand.ReadBoltingTimeHistogram, 9, 5, new MockStateEntry.MockAction(this.ReadBoltingTimeHistogram)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteWorkAreaLightIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteHmiLight, 9, 5, new MockStateEntry.MockAction(this.WriteHmiLight)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteBuzzerUsedIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteServiceText, 0x19, 5, new MockStateEntry.MockAction(this.WriteServiceText)), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.StartBootloader, 5, 5, new MockStateEntry.MockAction(GenerateBasicPositiveResponse), MockState.Disconnected), new MockStateEntry(MockState.LoggedInAdmin, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUIVersion, 5, 8, new MockStateEntry.MockAction(this.ReadUIVersion)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBatteryRecognition, 5, 6, new MockStateEntry.MockAction(this.ReadBatteryRecognition)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBldcHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcHardwareVersion)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBldcSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadBldcSoftwareVersion)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBuzzer, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzer)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadCauseOfErrorList, 5, 6, new MockStateEntry.MockAction(this.ReadCauseOfErrorList)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadChangeInDirectionPause, 5, 6, new MockStateEntry.MockAction(this.ReadChangeInDirectionPause)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadDeviceType, 5, 6, 
                new MockStateEntry.MockAction(this.ReadDeviceType)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadErgoStopMode, 5, 6, new MockStateEntry.MockAction(this.ReadErgoStopMode)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadErrorCounter, 5, 6, new MockStateEntry.MockAction(this.ReadErrorCounter)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadFbsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFbsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadFtsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadGearRatio, 5, 6, new MockStateEntry.MockAction(this.ReadGearRatio)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadImsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadImsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadImsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadImsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadImsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadInterpretationLeftRightSwitch, 5, 6, new MockStateEntry.MockAction(this.ReadInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadInventoryNumber, 5, 6, new MockStateEntry.MockAction(this.ReadInventoryNumber)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadModeLock, 5, 6, new MockStateEntry.MockAction(this.ReadModeLock)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadOemCode, 5, 6, new MockStateEntry.MockAction(this.ReadOemCode)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadOrderCode, 5, 6, new MockStateEntry.MockAction(this.ReadOrderCode)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadPreferredDirection, 5, 6, new MockStateEntry.MockAction(this.ReadPreferredDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRampOfRegulation, 5, 6, new MockStateEntry.MockAction(this.ReadRampOfRegulation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRestartProtection, 5, 6, new MockStateEntry.MockAction(this.ReadRestartProtection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadRuntimeCounter, 5, 6, new MockStateEntry.MockAction(this.ReadRuntimeCounter)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadSerialNumber, 5, 6, new MockStateEntry.MockAction(this.ReadSerialNumber)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadTotalNumberOfBoltingCycles, 5, 6, new MockStateEntry.MockAction(this.ReadTotalNumberOfBoltingCycles)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsActivation, 5, 6, new MockStateEntry.MockAction(this.ReadUsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageRotationAngle, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageTime, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsCoverageUnit, 5, 6, new MockStateEntry.MockAction(this.ReadUsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsMotorSpeed, 5, 6, new MockStateEntry.MockAction(this.ReadUsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadUsRotatingDirection, 5, 6, new MockStateEntry.MockAction(this.ReadUsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadWorkAreaLight, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLight)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadWorkAreaLightIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadHmiLight, 5, 6, new MockStateEntry.MockAction(this.ReadHmiLight)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadBuzzerUsedIntensity, 5, 6, new MockStateEntry.MockAction(this.ReadBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadMcuHardwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuHardwareVersion)), new MockStateEntry(MockState.LoggedInUser, MockCommand.ReadMcuSoftwareVersion, 5, 6, new MockStateEntry.MockAction(this.ReadMcuSoftwareVersion)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBatteryRecognition, 6, 5, new MockStateEntry.MockAction(this.WriteBatteryRecognition)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBuzzer, 6, 5, new MockStateEntry.MockAction(this.WriteBuzzer)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteDeviceType, -1, 5, new MockStateEntry.MockAction(this.WriteDeviceType)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteErgoStopMode, 6, 5, new MockStateEntry.MockAction(this.WriteErgoStopMode)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteFbsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageRotationAngle, 9, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteFbsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFbsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFbsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteFbsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteFtsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteFtsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteGearRatio, 9, 5, new MockStateEntry.MockAction(this.WriteGearRatio)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteImsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteImsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteImsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteImsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteImsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteInterpretationLeftRightSwitch, 6, 5, new MockStateEntry.MockAction(this.WriteInterpretationLeftRightSwitch)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteInventoryNumber, -1, 5, 
                new MockStateEntry.MockAction(this.WriteInventoryNumber)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteModeLock, 6, 5, new MockStateEntry.MockAction(this.WriteModeLock)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteOrderCode, -1, 5, new MockStateEntry.MockAction(this.WriteOrderCode)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WritePreferredDirection, 6, 5, new MockStateEntry.MockAction(this.WritePreferredDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteRestartProtection, 6, 6, new MockStateEntry.MockAction(this.WriteRestartProtection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteSerialNumber, -1, 5, new MockStateEntry.MockAction(this.WriteSerialNumber)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsActivation, 6, 5, new MockStateEntry.MockAction(this.WriteUsActivation)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageRotationAngle, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageRotationAngle)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageTime, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageTime)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsCoverageUnit, 6, 5, new MockStateEntry.MockAction(this.WriteUsCoverageUnit)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsMotorSpeed, 6, 5, new MockStateEntry.MockAction(this.WriteUsMotorSpeed)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteUsRotatingDirection, 6, 5, new MockStateEntry.MockAction(this.WriteUsRotatingDirection)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteWorkAreaLight, 6, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLight)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteWorkAreaLightIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteWorkAreaLightIntensity)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteHmiLight, 9, 5, new MockStateEntry.MockAction(this.WriteHmiLight)), new MockStateEntry(MockState.LoggedInUser, MockCommand.WriteBuzzerUsedIntensity, 9, 5, new MockStateEntry.MockAction(this.WriteBuzzerUsedIntensity)), new MockStateEntry(MockState.LoggedInUser, MockCommand.StartBootloader, 5, 5, new MockStateEntry.MockAction(GenerateBasicPositiveResponse), MockState.Disconnected), new MockStateEntry(MockState.LoggedInUser, MockCommand.Disconnect, 5, 5, new MockStateEntry.MockAction(this.AcceptDisconnectCommand), MockState.Disconnected) };
            // The service counters and the cause of error list that the program writes at the
            // Admin level, the level at which it signs in to this tool.
            this.stateEntries.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteTotalNumberOfBoltingCycles, 9, 5, new MockStateEntry.MockAction(this.WriteTotalNumberOfBoltingCycles)));
            // Four-byte counters travel as nine-byte requests: length, echo, service, DID, four
            // value bytes and checksum. As with the bolting-cycles write, only LoggedInAdmin has
            // an entry, so Development and User get 0x22.
            this.stateEntries.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteErrorCounter, 9, 5, new MockStateEntry.MockAction(this.WriteErrorCounter)));
            // Same nine-byte layout as the error counter. Its DID is 0x82 here, and the read entry
            // gives the same value written in decimal as 130.
            this.stateEntries.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteRuntimeCounter, 9, 5, new MockStateEntry.MockAction(this.WriteRuntimeCounter)));
            // -1 because the list has no fixed size. WriteCauseOfErrorList keeps whatever lies
            // between the DID and the checksum, so a bare 5-byte request stores an empty list.
            this.stateEntries.Add(new MockStateEntry(MockState.LoggedInAdmin, MockCommand.WriteCauseOfErrorList, -1, 5, new MockStateEntry.MockAction(this.WriteCauseOfErrorList)));
        }

        private List<byte> ReadUIVersion(List<byte> receivedData)
        {
            // Accepted in Connected and in the three logged-in states, with a 5-byte request in
            // each; the answer's length follows UIVersion. Example: a three-character UIVersion
            // gives 01 62 08 plus its three bytes, an 8-byte frame.
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Unpadded, so the answer length follows the length of UIVersion. Characters outside
            // ASCII are sent as '?'.
            responseData.AddRange(new ASCIIEncoding().GetBytes(this.Settings.UIVersion));
            return responseData;
        }

        private List<byte> WriteWorkAreaLight(List<byte> receivedData)
        {
            // The single setting byte sits at index 4, right after the DID. The table's 6-byte
            // request length guarantees it exists.
            this.Settings.WorkAreaLight = receivedData[4];
            // Example: 06 01 2E 14 01 B5 stores 1 and is answered 05 01 6E 14 77 after the delay;
            // the stored byte is not echoed in the answer.
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsRotatingDirection(List<byte> receivedData)
        {
            // DID 0x51 under 0x2E. Example: 06 01 2E 51 02 77 stores 2; the value is kept exactly
            // as sent.
            this.Settings.UsRotatingDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsMotorSpeed(List<byte> receivedData)
        {
            // Any byte from 0 to 255 is stored as sent, and ReadUsMotorSpeed returns it unchanged
            // as its single value byte.
            this.Settings.UsMotorSpeed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsCoverageTime(List<byte> receivedData)
        {
            // Accepted in all three logged-in states with a 6-byte request; in any earlier state
            // the same frame gets 0x22.
            this.Settings.UsCoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsCoverageUnit(List<byte> receivedData)
        {
            // The unit byte is stored separately from UsCoverageTime, and nothing here ties the
            // two together or converts between them.
            this.Settings.UsCoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsCoverageRotationAngle(List<byte> receivedData)
        {
            // One byte here, unlike the Fbs rotation angle, which takes four; the Us entries
            // expect a 6-byte request to match.
            this.Settings.UsCoverageRotationAngle = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteUsActivation(List<byte> receivedData)
        {
            // DID 80 (0x50) under 0x2E, stored as one byte in each of the three logged-in states.
            this.Settings.UsActivation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteSerialNumber(List<byte> receivedData)
        {
            // The text fills everything between the DID and the checksum, Count - 5 bytes.
            // Example: a 10-byte frame yields bytes 4..8, five characters. A 5-byte frame stores
            // an empty string, and a 4-byte frame throws ArgumentOutOfRangeException. Bytes above
            // 0x7F decode as '?'.
            List<byte> bytes = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            this.Settings.SerialNumber = new ASCIIEncoding().GetString(bytes.ToArray());
            // Text writes answer with the same three bytes as every other write. The stored text
            // is not echoed, so it is confirmed through ReadSerialNumber, which returns it at its
            // stored length.
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteServiceText(List<byte> receivedData)
        {
            // Same layout as the other text writes. In the states where the table requires 25
            // bytes, the text is exactly 20 characters.
            List<byte> bytes = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            // Only LoggedInDevelopment and LoggedInAdmin have entries for this write, so
            // LoggedInUser gets 0x22. ReadServiceText sends the text back as stored: 20 characters
            // give a 23-byte unframed answer.
            this.Settings.ServiceText = new ASCIIEncoding().GetString(bytes.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// The counter writes carry four payload bytes, the most significant first, as the reads
        /// give them back.
        /// </summary>
        private List<byte> WriteTotalNumberOfBoltingCycles(List<byte> receivedData)
        {
            // Example: 09 01 2E 80 00 00 03 E8 5C stores 1000. Only LoggedInAdmin has this write
            // in the table.
            this.Settings.TotalNumberOfBoltingCycles = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteErrorCounter(List<byte> receivedData)
        {
            // DID 0x81. ReadErrorCounter sends the value back in the same most-significant-first
            // order, so the bytes of a written counter read back as they were sent.
            this.Settings.ErrorCounter = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteRuntimeCounter(List<byte> receivedData)
        {
            // Same nine-byte request as the other counter writes; ReadRuntimeCounter returns the
            // stored value most significant byte first.
            this.Settings.RuntimeCounter = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        /// <summary>
        /// Keeps every byte between the DID and the checksum, which the read gives back as stored.
        /// </summary>
        private List<byte> WriteCauseOfErrorList(List<byte> receivedData)
        {
            // GetRange copies the range into a new list, so the stored list does not follow later
            // changes to the request list. ReadCauseOfErrorList, available in all three logged-in
            // states, returns it.
            this.Settings.CauseOfErrorList = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteRestartProtection(List<byte> receivedData)
        {
            // Its entries expect a 6-byte request in all three logged-in states, so the value is
            // the single byte at index 4.
            this.Settings.RestartProtection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteRampOfRegulation(List<byte> receivedData)
        {
            // Only LoggedInDevelopment has an entry for this write; Admin and User may read
            // RampOfRegulation but get 0x22 when they write it.
            this.Settings.RampOfRegulation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WritePreferredDirection(List<byte> receivedData)
        {
            // Stored as one byte. ReadPreferredDirection, accepted in all three logged-in states,
            // sends it back as the fourth byte of the unframed answer.
            this.Settings.PreferredDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteOrderCode(List<byte> receivedData)
        {
            List<byte> bytes = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            // Example: 08 01 2E 02 41 42 43 00 stores the order code ABC; the checksum is 00
            // because the other seven bytes sum to 0xFF.
            this.Settings.OrderCode = new ASCIIEncoding().GetString(bytes.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteOemCode(List<byte> receivedData)
        {
            // Accepted in LoggedInDevelopment and LoggedInAdmin only. ReadOemCode returns this
            // byte, including at the Connected step of the login sequence.
            this.Settings.OemCode = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteModeLock(List<byte> receivedData)
        {
            // A single byte at index 4, accepted in all three logged-in states with a 6-byte
            // request.
            this.Settings.ModeLock = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteInventoryNumber(List<byte> receivedData)
        {
            List<byte> bytes = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            // Any length is accepted, since every entry gives -1. ReadInventoryNumber returns the
            // stored text at its own length with no padding.
            this.Settings.InventoryNumber = new ASCIIEncoding().GetString(bytes.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteWorkAreaLightIntensity(List<byte> receivedData)
        {
            // Four bytes at 4..7, most significant first. Example: 00 00 01 F4 stores 500.
            this.Settings.WorkAreaLightIntensity = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteHmiLight(List<byte> receivedData)
        {
            // DID 160 (0xA0). The entries in all three logged-in states expect 9 bytes, to fit the
            // four-byte payload.
            this.Settings.HmiLight = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteBuzzerUsedIntensity(List<byte> receivedData)
        {
            // DID 0xA1, four bytes most significant first like the other intensity values;
            // ReadBuzzerUsedIntensity sends them back in that order.
            this.Settings.BuzzerUsedIntensity = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteInterpretationLeftRightSwitch(List<byte> receivedData)
        {
            // One byte from a 6-byte request, in all three logged-in states; no value is rejected.
            this.Settings.InterpretationLeftRightSwitch = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsRotatingDirection(List<byte> receivedData)
        {
            // Stored as sent. The Ims, Fbs and Us groups use DIDs 0x2x, 0x3x and 0x5x, in the same
            // order inside each group: activation, direction, speed, unit, angle, time.
            this.Settings.ImsRotatingDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsMotorSpeed(List<byte> receivedData)
        {
            // Example: 06 01 2E 22 0A 9E stores 10 and is answered 05 01 6E 22 69.
            this.Settings.ImsMotorSpeed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsCoverageTime(List<byte> receivedData)
        {
            // A single byte, so a coverage time above 255 cannot be expressed through this write.
            this.Settings.ImsCoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsCoverageUnit(List<byte> receivedData)
        {
            // Stored separately from ImsCoverageTime and ImsCoverageRotationAngle; nothing here
            // converts between units.
            this.Settings.ImsCoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsCoverageRotationAngle(List<byte> receivedData)
        {
            // A single byte, whereas the Fbs rotation angle takes four; the Ims entries expect a
            // 6-byte request to match.
            this.Settings.ImsCoverageRotationAngle = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteImsActivation(List<byte> receivedData)
        {
            // DID 0x20 under 0x2E. The same byte value is the Disconnect service id, but here it
            // sits in the DID slot, so GetCommandFromData never confuses the two.
            this.Settings.ImsActivation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteGearRatio(List<byte> receivedData)
        {
            // Same four-byte, most-significant-first layout as the intensity writes. This is why
            // the gear-ratio entries expect a 9-byte request.
            this.Settings.GearRatio = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFtsMotorSpeed(List<byte> receivedData)
        {
            // DID 0x42, which stands on its own outside the 0x2x, 0x3x and 0x5x groups; stored as
            // one byte.
            this.Settings.FtsMotorSpeed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsRotatingDirection(List<byte> receivedData)
        {
            // The property written is FbsRotationDirection, and ReadFbsRotatingDirection reads
            // that same property, so the pair round-trips despite the different names.
            this.Settings.FbsRotationDirection = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsMotorSpeed(List<byte> receivedData)
        {
            // DID 50 (0x32), written in decimal in the command table; one byte, stored as sent.
            this.Settings.FbsMotorSpeed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsCoverageTime(List<byte> receivedData)
        {
            // A single byte at index 4; each logged-in state requires a 6-byte request.
            this.Settings.FbsCoverageTime = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsCoverageUnit(List<byte> receivedData)
        {
            // Stored as sent; ReadFbsCoverageUnit returns it as the one value byte of its answer.
            this.Settings.FbsCoverageUnit = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsCoverageRotationAngle(List<byte> receivedData)
        {
            // Four bytes, unlike the one-byte Ims and Us angles, so every entry for this write
            // expects a 9-byte request. ReadFbsCoverageRotationAngle sends the four bytes back
            // most significant first.
            this.Settings.FbsCoverageRotationAngle = MockDeviceGeneric.GetPayloadInt32(receivedData);
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteFbsActivation(List<byte> receivedData)
        {
            // DID 0x30 under 0x2E; one byte, accepted in all three logged-in states.
            this.Settings.FbsActivation = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteErgoStopValue(List<byte> receivedData)
        {
            // Only LoggedInDevelopment has entries to write and to read ErgoStopValue. Admin and
            // User get 0x22 for both, though they may read and write ErgoStopMode.
            this.Settings.ErgoStopValue = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteErgoStopMode(List<byte> receivedData)
        {
            // DID 0x17; one byte, accepted in all three logged-in states.
            this.Settings.ErgoStopMode = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteDeviceType(List<byte> receivedData)
        {
            List<byte> bytes = receivedData.GetRange(4, (receivedData.Count - 4) - 1);
            // A stored value shorter than 22 characters comes back from ReadDeviceType followed by
            // zero bytes: a written AB reads back as 41 42 and then 20 zeros.
            this.Settings.DeviceType = new ASCIIEncoding().GetString(bytes.ToArray());
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteChangeInDirectionPause(List<byte> receivedData)
        {
            // Only LoggedInDevelopment has an entry for this write; the other levels can only read
            // the value.
            this.Settings.ChangeInDirectionPause = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteBuzzer(List<byte> receivedData)
        {
            // The property is BuzzerUsed, which ReadBuzzer returns, so DID 0x12 reads back what
            // was written here.
            this.Settings.BuzzerUsed = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> WriteBatteryRecognition(List<byte> receivedData)
        {
            // DID 0x13; one byte, accepted in all three logged-in states.
            this.Settings.BatteryRecognition = receivedData[4];
            return GenerateBasicPositiveResponse(receivedData);
        }

        private List<byte> ReadWorkAreaLight(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Example: 05 01 22 14 C3 is answered 01 62 14 followed by the stored byte, a 6-byte
            // frame.
            responseData.Add(this.Settings.WorkAreaLight);
            return responseData;
        }

        private List<byte> ReadUsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // The value byte follows the three-byte header, so the unframed answer is always four
            // bytes and the frame six.
            responseData.Add(this.Settings.UsRotatingDirection);
            return responseData;
        }

        private List<byte> ReadUsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Returns the byte last stored by WriteUsMotorSpeed, or the value MockSettings holds
            // if nothing has been written.
            responseData.Add(this.Settings.UsMotorSpeed);
            return responseData;
        }

        private List<byte> ReadUsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Accepted with a 5-byte request in all three logged-in states and in no state before
            // login.
            responseData.Add(this.Settings.UsCoverageTime);
            return responseData;
        }

        private List<byte> ReadUsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x53; one value byte after the header.
            responseData.Add(this.Settings.UsCoverageUnit);
            return responseData;
        }

        private List<byte> ReadUsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // One byte, so the angle read here covers only 0 to 255, unlike the four-byte Fbs
            // angle.
            responseData.Add(this.Settings.UsCoverageRotationAngle);
            return responseData;
        }

        private List<byte> ReadUsActivation(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x50 under service 0x22; under 0x27 the same DID starts a development seed
            // request.
            responseData.Add(this.Settings.UsActivation);
            return responseData;
        }

        private List<byte> ReadTotalNumberOfBoltingCycles(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // The counter is sent most significant byte first, as many bytes as the property's
            // type has. Reversing suits a little-endian host.
            List<byte> doubleWord = new List<byte>(BitConverter.GetBytes(this.Settings.TotalNumberOfBoltingCycles));
            doubleWord.Reverse();
            // Example: a stored 1000 (0x3E8) ends the answer with 00 00 03 E8 when the property is
            // a four-byte int.
            responseData.AddRange(doubleWord);
            return responseData;
        }

        private List<byte> ReadSerialNumber(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Unpadded ASCII, so a serial written with WriteSerialNumber reads back at its own
            // length.
            responseData.AddRange(new ASCIIEncoding().GetBytes(this.Settings.SerialNumber));
            return responseData;
        }

        private List<byte> ReadServiceText(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Unpadded, unlike ReadDeviceType: a 20-character text gives 23 bytes unframed and a
            // 25-byte frame. Only Development and Admin have entries for this read.
            responseData.AddRange(new ASCIIEncoding().GetBytes(this.Settings.ServiceText));
            return responseData;
        }

        private List<byte> ReadRuntimeCounter(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            List<byte> doubleWord = new List<byte>(BitConverter.GetBytes(this.Settings.RuntimeCounter));
            doubleWord.Reverse();
            // Most significant byte first, the order in which WriteRuntimeCounter takes its
            // payload, so written bytes come back unchanged.
            responseData.AddRange(doubleWord);
            return responseData;
        }

        private List<byte> ReadRampOfRegulation(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Only the write is limited to LoggedInDevelopment; all three logged-in states may
            // read this byte.
            responseData.Add(this.Settings.RampOfRegulation);
            return responseData;
        }

        private List<byte> ReadPreferredDirection(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x85; one value byte after the header.
            responseData.Add(this.Settings.PreferredDirection);
            return responseData;
        }

        private List<byte> ReadOrderCode(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Unpadded ASCII, so the answer grows with the stored order code; ABC gives 01 62 02
            // 41 42 43.
            responseData.AddRange(new ASCIIEncoding().GetBytes(this.Settings.OrderCode));
            return responseData;
        }

        private List<byte> ReadModeLock(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // One byte, accepted in all three logged-in states with a 5-byte request.
            responseData.Add(this.Settings.ModeLock);
            return responseData;
        }

        private List<byte> ReadInventoryNumber(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // The text was stored by WriteInventoryNumber through ASCII decoding, so it encodes
            // back to the bytes it was written with, except that bytes above 0x7F come back as
            // 0x3F.
            responseData.AddRange(new ASCIIEncoding().GetBytes(this.Settings.InventoryNumber));
            return responseData;
        }

        private List<byte> ReadInterpretationLeftRightSwitch(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x11; one value byte.
            responseData.Add(this.Settings.InterpretationLeftRightSwitch);
            return responseData;
        }

        private List<byte> ReadImsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Returns the byte stored by WriteImsRotatingDirection, unchanged.
            responseData.Add(this.Settings.ImsRotatingDirection);
            return responseData;
        }

        private List<byte> ReadImsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // One value byte; for echo byte 01 the unframed answer is 01 62 22 followed by the
            // speed.
            responseData.Add(this.Settings.ImsMotorSpeed);
            return responseData;
        }

        private List<byte> ReadImsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x25; a single byte, in a 6-byte frame.
            responseData.Add(this.Settings.ImsCoverageTime);
            return responseData;
        }

        private List<byte> ReadImsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x23; a single byte.
            responseData.Add(this.Settings.ImsCoverageUnit);
            return responseData;
        }

        private List<byte> ReadImsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // One byte, like the write; the Fbs counterpart sends four.
            responseData.Add(this.Settings.ImsCoverageRotationAngle);
            return responseData;
        }

        private List<byte> ReadImsActivation(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x20 under service 0x22.
            responseData.Add(this.Settings.ImsActivation);
            return responseData;
        }

        private List<byte> ReadGearRatio(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Mirrors WriteGearRatio, so a written ratio reads back with the same byte order.
            List<byte> ratioBytes = new List<byte>(BitConverter.GetBytes(this.Settings.GearRatio));
            ratioBytes.Reverse();
            // Example: a ratio of 0x00000102 ends the answer with 00 00 01 02 when the ratio is a
            // four-byte int.
            responseData.AddRange(ratioBytes);
            return responseData;
        }

        private List<byte> ReadFtsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x42; a single value byte.
            responseData.Add(this.Settings.FtsMotorSpeed);
            return responseData;
        }

        private List<byte> ReadFbsRotatingDirection(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Reads FbsRotationDirection, the property that WriteFbsRotatingDirection stores to.
            responseData.Add(this.Settings.FbsRotationDirection);
            return responseData;
        }

        private List<byte> ReadFbsMotorSpeed(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 50 (0x32); one value byte.
            responseData.Add(this.Settings.FbsMotorSpeed);
            return responseData;
        }

        private List<byte> ReadFbsCoverageTime(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x35; one value byte.
            responseData.Add(this.Settings.FbsCoverageTime);
            return responseData;
        }

        private List<byte> ReadFbsCoverageUnit(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x33; one value byte.
            responseData.Add(this.Settings.FbsCoverageUnit);
            return responseData;
        }

        private List<byte> ReadFbsCoverageRotationAngle(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Appended in host byte order, and the reversal below works on the answer list itself
            // at indexes 3 to 6. Example: on a little-endian host a stored 90 (0x5A) is appended
            // as 5A 00 00 00 and sent as 00 00 00 5A.
            responseData.AddRange(BitConverter.GetBytes(this.Settings.FbsCoverageRotationAngle));
            // Most significant byte first, as the library reads it.
            responseData.Reverse(3, 4);
            return responseData;
        }

        private List<byte> ReadFbsActivation(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x30; one value byte.
            responseData.Add(this.Settings.FbsActivation);
            return responseData;
        }

        private List<byte> ReadErrorCounter(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            List<byte> doubleWord = new List<byte>(BitConverter.GetBytes(this.Settings.ErrorCounter));
            doubleWord.Reverse();
            // Most significant byte first; a stored 300 (0x12C) ends the answer with 00 00 01 2C
            // when the counter is a four-byte int.
            responseData.AddRange(doubleWord);
            return responseData;
        }

        private List<byte> ReadErgoStopValue(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Only LoggedInDevelopment has an entry for this read.
            responseData.Add(this.Settings.ErgoStopValue);
            return responseData;
        }

        private List<byte> ReadErgoStopMode(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Accepted in all three logged-in states, unlike ErgoStopValue.
            responseData.Add(this.Settings.ErgoStopMode);
            return responseData;
        }

        private List<byte> ReadChangeInDirectionPause(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x84. All three logged-in states may read it, though only Development can write
            // it.
            responseData.Add(this.Settings.ChangeInDirectionPause);
            return responseData;
        }

        private List<byte> ReadCauseOfErrorList(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Appended as stored, with no length prefix or padding, so the frame length byte is
            // the only size information the caller gets.
            responseData.AddRange(this.Settings.CauseOfErrorList);
            return responseData;
        }

        private List<byte> ReadBuzzer(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Reads BuzzerUsed, the property that WriteBuzzer sets.
            responseData.Add(this.Settings.BuzzerUsed);
            return responseData;
        }

        private List<byte> ReadBatteryRecognition(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x13; one value byte.
            responseData.Add(this.Settings.BatteryRecognition);
            return responseData;
        }

        /// <summary>
        /// Each character is cast to one byte, so characters above 0xFF lose their high bits.
        /// </summary>
        private List<byte> ReadBldcHardwareVersion(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            string version = this.Settings.BldcHardwareVersion;
            foreach (char versionChar in version)
            {
                // A char cast keeps only its low 8 bits: 'A' (0x41) gives 0x41, and so does
                // U+0141.
                responseData.Add((byte) versionChar);
            }
            // Pads the answer to 6 bytes before framing, so the version field is at least 3 bytes
            // long and zero-filled. Example: "12" gets one zero byte. Longer versions are sent in
            // full, not cut.
            while (responseData.Count < 6)
            {
                responseData.Add(0);
            }
            return responseData;
        }

        private List<byte> ReadBldcSoftwareVersion(List<byte> receivedData)
        {
            // Same construction as ReadBldcHardwareVersion: one byte per character, then zero
            // padding up to six unframed bytes.
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            string version = this.Settings.BldcSoftwareVersion;
            foreach (char versionChar in version)
            {
                responseData.Add((byte) versionChar);
            }
            // Example: an empty version gives 01 62 07 00 00 00, that is, three zero bytes.
            while (responseData.Count < 6)
            {
                responseData.Add(0);
            }
            return responseData;
        }

        private List<byte> ReadWorkAreaLightIntensity(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // The reverse of WriteWorkAreaLightIntensity: most significant byte first, so a read
            // returns the bytes that were written.
            List<byte> intensityBytes = new List<byte>(BitConverter.GetBytes(this.Settings.WorkAreaLightIntensity));
            intensityBytes.Reverse();
            responseData.AddRange(intensityBytes);
            return responseData;
        }

        private List<byte> ReadBuzzerUsedIntensity(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0xA1; four bytes most significant first, the order WriteBuzzerUsedIntensity
            // takes.
            List<byte> intensityBytes = new List<byte>(BitConverter.GetBytes(this.Settings.BuzzerUsedIntensity));
            intensityBytes.Reverse();
            responseData.AddRange(intensityBytes);
            return responseData;
        }

        private List<byte> ReadHmiLight(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Example: a stored 500 ends the answer with 00 00 01 F4 when the value is a four-byte
            // int.
            List<byte> intensityBytes = new List<byte>(BitConverter.GetBytes(this.Settings.HmiLight));
            intensityBytes.Reverse();
            responseData.AddRange(intensityBytes);
            return responseData;
        }

        private List<byte> ReadMcuHardwareVersion(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Characters are cast, not encoded, so a character above 0x7F keeps its low byte here,
            // whereas the ASCII text reads would send 0x3F for it.
            string version = this.Settings.McuHardwareVersion;
            foreach (char versionChar in version)
            {
                responseData.Add((byte) versionChar);
            }
            // Example: 1.0 gives 31 2E 30 after the header, six bytes in all, so no zero is added.
            while (responseData.Count < 6)
            {
                responseData.Add(0);
            }
            return responseData;
        }

        private List<byte> ReadMcuSoftwareVersion(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Same layout as the MCU hardware version read, with DID 0xA4.
            string version = this.Settings.McuSoftwareVersion;
            foreach (char versionChar in version)
            {
                responseData.Add((byte) versionChar);
            }
            // Pads only when the version has fewer than three characters.
            while (responseData.Count < 6)
            {
                responseData.Add(0);
            }
            return responseData;
        }

        private List<byte> ReadDeviceType(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // In OemCodeReadAfterConnect this read moves the state to DeviceTypeReadAfterConnect,
            // which opens the seed requests.
            string entry = this.Settings.DeviceType;
            foreach (char entryChar in entry)
            {
                // Characters are cast to bytes rather than encoded; a value stored through
                // WriteDeviceType holds only ASCII characters, so it comes back with the bytes it
                // was written with.
                responseData.Add((byte) entryChar);
            }
            // Pads the answer to 25 bytes before framing, so the device type field is at least 22
            // bytes long and zero-filled. Longer values are not cut.
            while (responseData.Count < 0x19)
            {
                // The 25 includes the three header bytes, so the framed answer is at least 27
                // bytes long.
                responseData.Add(0);
            }
            return responseData;
        }

        private List<byte> ReadOemCode(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // In Connected this read moves the state to OemCodeReadAfterConnect, the first step
            // after Connect in the login sequence. The request is 05 01 22 0F C8.
            responseData.Add(this.Settings.OemCode);
            return responseData;
        }

        private List<byte> ReadRestartProtection(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x10 under 0x22; under 0x27 the same DID is the user seed request.
            responseData.Add(this.Settings.RestartProtection);
            return responseData;
        }

        /// <summary>
        /// Makes a new seed for every seed request and overwrites the previous one, so a key for an
        /// earlier seed no longer matches.
        /// </summary>
        private List<byte> RequestSeed()
        {
            // A new four-byte buffer for each seed request, filled by the cryptographic generator,
            // which is created and disposed on each call.
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(randomBytes);
            }
            // Masking with int.MaxValue clears the sign bit, so the seed is always in
            // 0..0x7FFFFFFF. Example: random bytes FF FF FF FF give 0x7FFFFFFF.
            this.seedValue = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
            List<byte> seedBytes = new List<byte>(BitConverter.GetBytes(this.seedValue));
            // Sent most significant byte first on a little-endian host. Seed 0x12345678 goes out
            // as 12 34 56 78.
            seedBytes.Reverse();
            // Only the four seed bytes are returned. Callers append them to the three-byte header,
            // making a 7-byte answer and a 9-byte frame.
            return seedBytes;
        }

        /// <summary>
        /// The user, admin and development seed handlers build the same answer. The level is set
        /// only by the state they lead to and by the key DID that follows.
        /// </summary>
        private List<byte> RequestSeedAdmin(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Example: for 05 01 27 40 92 and seed 0x0A0B0C0D the answer is 01 67 40 0A 0B 0C 0D.
            // Reached only from DeviceTypeReadAfterConnect, and it leads to RequestedSeedAdmin.
            responseData.AddRange(this.RequestSeed());
            return responseData;
        }

        private List<byte> RequestSeedDevelopment(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x50 under 0x27. A positive answer moves to RequestedSeedDevelopment, where only
            // the key command with DID 0x51 or Disconnect is accepted.
            responseData.AddRange(this.RequestSeed());
            return responseData;
        }

        private List<byte> RequestSeedUser(List<byte> receivedData)
        {
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // DID 0x10 under 0x27; leads to RequestedSeedUser, where the matching key uses DID
            // 0x11.
            responseData.AddRange(this.RequestSeed());
            return responseData;
        }

        /// <summary>
        /// Checks a four-byte key against the last seed. The expected key is the constant for the
        /// key DID XORed with seedValue, so a key is only valid for the seed issued most recently.
        /// A key sent before any seed request is compared against seedValue's initial value.
        /// </summary>
        private List<byte> RequestKey(List<byte> receivedData)
        {
            // Key bytes sit at 4..7 between the DID and the checksum, most significant first,
            // which is why the key entries expect a 9-byte request. Reversing before BitConverter
            // assumes a little-endian host, as on x86. Example: 00 00 01 2C on the wire becomes
            // 300.
            List<byte> keyBytes = receivedData.GetRange(4, 4);
            keyBytes.Reverse();
            // A key whose first wire byte is 0x80 or above comes out negative here; both sides of
            // the comparison are signed ints, so it still matches the XORed constant exactly.
            int byKeyReceived = BitConverter.ToInt32(keyBytes.ToArray(), 0);
            int correctKey;
            // The key DID picks the level constant. A DID outside these cases throws
            // NotSupportedException out of SendData instead of producing a negative response.
            switch (receivedData[3])
            {
                case 0x11:
                    // User level. Example: for seed 0x00000003 the expected key is
                    // SecurityKeyDid11 with its two lowest bits flipped.
                    correctKey = SecurityKeyDid11 ^ this.seedValue;
                    break;

                case 0x21:
                    correctKey = SecurityKeyDid21 ^ this.seedValue;
                    break;

                case 0x31:
                    correctKey = SecurityKeyDid31 ^ this.seedValue;
                    break;

                case 0x41:
                    // Admin level: the key for DID 0x41 is SecurityKeyDid41 ^ seedValue, and each
                    // new seed request changes it.
                    correctKey = SecurityKeyDid41 ^ this.seedValue;
                    break;

                case 0x51:
                    // Development level, key DID 0x51; it unlocks LoggedInDevelopment, the only
                    // level with the bolting time histogram read.
                    correctKey = SecurityKeyDid51 ^ this.seedValue;
                    break;

                default:
                    throw new NotSupportedException("DID is invalid, should be checked already by SendMessage Method");
            }
            // A match gives the plain positive answer and SendData moves to the logged-in state. A
            // mismatch gives 0x35 and keeps the seed state.
            if (byKeyReceived == correctKey)
            {
                // A positive answer carries no key bytes: 01 67 41 for echo 01 and DID 0x41,
                // delivered as a five-byte frame.
                return GenerateBasicPositiveResponse(receivedData);
            }
            // seedValue is not renewed on a mismatch, so a retry must still be computed from the
            // seed already sent.
            return NegativeResponseInvalidKey(receivedData);
        }

        /// <summary>
        /// All three key levels share RequestKey. The level constant is chosen from the DID byte,
        /// not from which of these is called.
        /// </summary>
        private List<byte> RequestKeyUser(List<byte> receivedData)
        {
            // Reached only from RequestedSeedUser, with a 9-byte request.
            return this.RequestKey(receivedData);
        }

        private List<byte> RequestKeyDevelopment(List<byte> receivedData)
        {
            // Reached only from RequestedSeedDevelopment, with a 9-byte request.
            return this.RequestKey(receivedData);
        }

        private List<byte> RequestKeyAdmin(List<byte> receivedData)
        {
            // Reached only from RequestedSeedAdmin, with a 9-byte request.
            return this.RequestKey(receivedData);
        }

        private List<byte> ReadBoltingTimeHistogram(List<byte> receivedData)
        {
            // Only LoggedInDevelopment has an entry for this read, and it expects a 9-byte
            // request, four bytes more than the other reads; those extra bytes are not read here.
            List<byte> responseData = GenerateBasicPositiveResponse(receivedData);
            // Appended as stored. The frame's length byte tells the caller how many histogram
            // bytes follow.
            responseData.AddRange(this.Settings.BoltingTimeHistogram);
            return responseData;
        }

        /// <summary>
        /// Set in the constructor and, for the instance made after a bootloader restart, by the
        /// object initializer in ResponseDelayElapsed; every handler reads or writes through it.
        /// </summary>
        public MockSettings Settings { get; private set; }

        /// <summary>
        /// The same instance serves as the busy lock in CheckForFinishedTransmission and
        /// ResponseDelayElapsed. Its Elapsed handler is attached only in the constructor.
        /// </summary>
        public System.Timers.Timer ResponseDelay { get; set; }

        /// <summary>
        /// Fixed in the constructor; ToString puts them after the serial held in Settings.
        /// </summary>
        public string ManufacturerName { get; private set; }

        public string ProductName { get; private set; }

        /// <summary>
        /// Not the value the protocol reads and writes: WriteSerialNumber, ReadSerialNumber and
        /// ToString all use Settings.SerialNumber.
        /// </summary>
        public string SerialNumber { get; set; }

        public byte OutputReportId { get; private set; }

        public byte InputReportId { get; private set; }

        /// <summary>
        /// Always true, because the simulated device has no hardware that could be unplugged.
        /// </summary>
        public bool IsDevicePresent
        {
            get
            {
                return true;
            }
        }
    }
}
