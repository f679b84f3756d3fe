using System;
using System.Collections.Generic;

namespace Ixdalin.UsbLibrary.Devices
{
    /// <summary>
    /// The data of one report received from the device, without the report ID.
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(List<byte> data)
        {
            Data = data;
        }

        public List<byte> Data { get; private set; }
    }
}
