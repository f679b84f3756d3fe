namespace Ixdalin.UsbLibrary.Devices.Mock
{
    /// <summary>
    /// One row of the mock's command table: a request with this service id and DID is Command.
    /// </summary>
    internal class MockCommandEntry
    {
        public MockCommandEntry(byte serviceId, byte did, MockCommand command)
        {
            ServiceId = serviceId;
            Did = did;
            Command = command;
        }

        public byte ServiceId { get; private set; }

        public byte Did { get; private set; }

        public MockCommand Command { get; private set; }
    }
}
