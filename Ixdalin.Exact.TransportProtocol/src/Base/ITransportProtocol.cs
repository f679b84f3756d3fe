namespace Ixdalin.Exact.TransportProtocol.Base
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Carries the diagnostic messages between the sequencer and a device.
    /// </summary>
    public interface ITransportProtocol
    {
        event EventHandler<TpDataReceivedEventArgs> OnDataReceived;

        event EventHandler<TpDataSentEventArgs> OnDataSent;

        void SendData(List<byte> data);
    }
}
