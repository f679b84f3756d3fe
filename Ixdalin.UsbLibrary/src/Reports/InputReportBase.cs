using System.Collections.Generic;
using Ixdalin.UsbLibrary.Devices;

namespace Ixdalin.UsbLibrary.Reports
{
    /// <summary>
    /// One input report as read from the device. Byte 0 of the raw report is the report ID and is
    /// left out of Buffer, so Buffer starts with the data the device sent.
    /// </summary>
    public class InputReportBase
    {
        public InputReportBase(HidDevice device, byte[] report)
        {
            Buffer = new List<byte>(report);
            Buffer.RemoveAt(0);
        }

        public List<byte> Buffer { get; private set; }
    }
}
