using System;
using System.Collections.Generic;

namespace Ixdalin.UsbLibrary.Devices
{
    /// <summary>
    /// A tool that takes framed requests and answers through OnDataReceived. Implemented by the
    /// real HidDevice and by the simulated tools in Mock.
    /// </summary>
    public interface IHidDevice
    {
        event EventHandler OnDeviceRemoved;

        event EventHandler<DataReceivedEventArgs> OnDataReceived;

        event EventHandler<DataSentEventArgs> OnDataSent;

        string SerialNumber { get; }

        string ManufacturerName { get; }

        string ProductName { get; }

        byte InputReportId { get; }

        byte OutputReportId { get; }

        bool IsDevicePresent { get; }

        void SendData(List<byte> data);

        void Disconnect();

        void Remove();
    }
}
