using System.Collections.Generic;
using Ixdalin.UsbLibrary.Devices;

namespace Ixdalin.UsbLibrary.Reports
{
    /// <summary>
    /// The data of one output report, without the report ID that HidDevice.Write puts in front.
    /// </summary>
    public class OutputReportBase
    {
        public OutputReportBase(HidDevice device, List<byte> data)
        {
            Buffer = data;
        }

        public List<byte> Buffer { get; private set; }
    }
}
