/*
 * Adapts a HID device to the transport protocol: outgoing byte lists go straight to the device,
 * and the device's sent and received events are raised again as this object's own events. Each
 * incoming packet is cut to the length given in its first byte, and empty or bad-length packets
 * are logged and dropped. The constructor subscribes to the device, and the device-removed handler
 * removes all three subscriptions.
 */
namespace Ixdalin.Exact.TransportProtocol
{
    #region using...

    using System;
    using System.Collections.Generic;
    using System.Resources;
    using Ixdalin.Exact.TransportProtocol.Base;
    using Ixdalin.Exact.TransportProtocol.Localization;
    using Ixdalin.Logging;
    using Ixdalin.UsbLibrary.Devices;

    #endregion

    public class UsbTransportProtocol : ITransportProtocol
    {
        private const string ByteValueHexFormat = "X2";

        private readonly IHidDevice currentDevice;

        public event EventHandler<TpDataReceivedEventArgs> OnDataReceived;

        public event EventHandler<TpDataSentEventArgs> OnDataSent;

        public UsbTransportProtocol(IHidDevice hidDevice)
        {
            if (hidDevice == null)
            {
                throw new ArgumentNullException("hidDevice");
            }

            this.currentDevice = hidDevice;

            // Subscribing here means device events can reach the handlers as soon as construction
            // ends.
            this.currentDevice.OnDataSent += this.CurrentDeviceOnDataSent;
            this.currentDevice.OnDataReceived += this.CurrentDeviceOnDataReceived;
            this.currentDevice.OnDeviceRemoved += this.CurrentDeviceOnDeviceRemoved;
        }

        public void SendData(List<byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The list goes to the device unchanged, with no length byte added or checked here.
            this.currentDevice.SendData(data);
        }

        private void CurrentDeviceOnDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (e.Data == null)
            {
                throw new ArgumentNullException("e");
            }

            // An empty packet has no length byte to read, so it is logged and skipped.
            if (e.Data.Count == 0)
            {
                LogManager.Instance.Error(LogMessages.ReceivedPacketWithoutData);
                return;
            }

            // The first byte is read as the packet's length, so the value is between 0 and 255.
            int length = e.Data[0];

            // Keeps GetRange in bounds and drops a packet whose length byte is 0. A length equal to
            // the packet size passes the whole packet, and bytes past the length are dropped.
            if (length == 0 || length > e.Data.Count)
            {
                LogManager.Instance.Error(LogMessages.ReceivedPacketWithInvalidLength);
                return;
            }

            // The range starts at index 0, so the length byte is kept and counted in the length.
            // For example, data [3, 0x10, 0x20, 0x30] becomes [3, 0x10, 0x20].
            var data = e.Data.GetRange(0, length);

            // With no subscribers the trimmed packet is simply discarded.
            if (this.OnDataReceived != null)
            {
                this.OnDataReceived(this, new TpDataReceivedEventArgs(data));
            }
        }

        private void CurrentDeviceOnDataSent(object sender, DataSentEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (this.OnDataSent != null)
            {
                // Sent data is passed on as the device reported it, without the length trimming
                // used for received packets.
                this.OnDataSent(this, new TpDataSentEventArgs(e.Data));
            }
        }

        private void CurrentDeviceOnDeviceRemoved(object sender, EventArgs e)
        {
            // After removal, later device events no longer reach this object.
            this.currentDevice.OnDataReceived -= this.CurrentDeviceOnDataReceived;
            this.currentDevice.OnDataSent -= this.CurrentDeviceOnDataSent;
            this.currentDevice.OnDeviceRemoved -= this.CurrentDeviceOnDeviceRemoved;
        }
    }
}
