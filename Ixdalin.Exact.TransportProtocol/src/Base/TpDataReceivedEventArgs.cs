namespace Ixdalin.Exact.TransportProtocol.Base
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One message received from the device, cut to the length given in its first byte.
    /// </summary>
    public class TpDataReceivedEventArgs : EventArgs
    {
        public TpDataReceivedEventArgs(List<byte> data)
        {
            this.Data = data;
        }

        public List<byte> Data { get; private set; }
    }
}
