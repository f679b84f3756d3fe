using System;
using System.Collections.Generic;

namespace Ixdalin.UsbLibrary.Devices
{
    /// <summary>
    /// The data handed to SendData, without the report ID.
    /// </summary>
    public class DataSentEventArgs : EventArgs
    {
        public DataSentEventArgs(List<byte> data)
        {
            Data = data;
        }

        public List<byte> Data { get; private set; }
    }
}
