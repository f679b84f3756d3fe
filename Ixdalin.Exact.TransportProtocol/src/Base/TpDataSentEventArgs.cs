namespace Ixdalin.Exact.TransportProtocol.Base
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One message sent to the device.
    /// </summary>
    public class TpDataSentEventArgs : EventArgs
    {
        public TpDataSentEventArgs(List<byte> data)
        {
            this.Data = data;
        }

        public List<byte> Data { get; private set; }
    }
}
