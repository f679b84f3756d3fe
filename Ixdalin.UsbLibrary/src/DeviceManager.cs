using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Win32;
using Ixdalin.UsbLibrary.Win32.Structs;

namespace Ixdalin.UsbLibrary.Devices
{
    /// <summary>
    /// Finds the present HID devices whose vendor and product id pass a filter, opens a HidDevice
    /// for each and follows arrival and removal through the messages of the registered window.
    /// </summary>
    public class DeviceManager
    {
        private const int WmDeviceChange = 0x0219;
        private const int DbtDeviceArrival = 0x8000;
        private const int DbtDeviceRemoveComplete = 0x8004;
        private const int DbtDevTypDeviceInterface = 5;
        private const uint DeviceNotifyWindowHandle = 0;
        private const uint DigcfPresent = 0x02;
        private const uint DigcfDeviceInterface = 0x10;

        private static readonly IntPtr invalidHandleValue = new IntPtr(-1);

        /// <summary>
        /// A HID path names the ids like "\\?\hid#vid_1234&amp;pid_5678#...".
        /// </summary>
        private static readonly Regex vendorAndProductId = new Regex("vid_([0-9a-f]{4})&pid_([0-9a-f]{4})", RegexOptions.IgnoreCase);

        private static readonly DeviceManager instance = new DeviceManager();

        /// <summary>
        /// Vendor id and product id of the devices to open. A HidDevice opens its device
        /// exclusively, so no other device may be opened.
        /// </summary>
        private readonly List<KeyValuePair<int, int>> filters = new List<KeyValuePair<int, int>>();

        private readonly Collection<HidDevice> devices = new Collection<HidDevice>();

        /// <summary>
        /// The simulated tools that have arrived (restarted after an update) and not left yet.
        /// </summary>
        private readonly List<IHidDevice> simulatedDevices = new List<IHidDevice>();

        /// <summary>
        /// The window whose messages report arrival and removal.
        /// </summary>
        private static IntPtr registeredWindow;

        public static DeviceManager Instance => instance;

        /// <summary>
        /// Raised after a search has opened at least one new device.
        /// </summary>
        public event EventHandler OnDeviceArrived;

        /// <summary>
        /// The opened devices that are still present.
        /// </summary>
        internal Collection<HidDevice> Devices => devices;

        /// <summary>
        /// The simulated tools that are present.
        /// </summary>
        internal IHidDevice[] SimulatedDevices
        {
            get
            {
                lock (simulatedDevices)
                {
                    return simulatedDevices.ToArray();
                }
            }
        }

        #region Public methods

        /// <summary>
        /// Asks Windows to send the HID arrival and removal messages to the given window.
        /// </summary>
        public static void RegisterHandle(IntPtr windowHandle)
        {
            Guid hidGuid;
            NativeMethods.HidD_GetHidGuid(out hidGuid);

            var notificationFilter = new DeviceBroadcastInterface();
            notificationFilter.Size = Marshal.SizeOf(notificationFilter);
            notificationFilter.DeviceType = DbtDevTypDeviceInterface;
            notificationFilter.ClassGuid = hidGuid;

            NativeMethods.RegisterDeviceNotification(windowHandle, ref notificationFilter, DeviceNotifyWindowHandle);
            registeredWindow = windowHandle;
        }

        /// <summary>
        /// Searches on an arrival and removes the devices that are gone on a removal. Every other
        /// message is ignored.
        /// </summary>
        public void WndProc(ref Message m)
        {
            if (m.Msg != WmDeviceChange)
            {
                return;
            }

            switch (m.WParam.ToInt32())
            {
                case DbtDeviceArrival:
                    SearchForHidDevices();
                    break;
                case DbtDeviceRemoveComplete:
                    RemoveMissingDevices();
                    break;
            }
        }

        /// <summary>
        /// Opens every present HID device that passes a filter and is not open yet.
        /// </summary>
        public void SearchForHidDevices()
        {
            var deviceArrived = false;

            foreach (var devicePath in GetHidDevicePaths())
            {
                var match = vendorAndProductId.Match(devicePath);

                if (!match.Success || FindDevice(devicePath) != null)
                {
                    continue;
                }

                var vendorId = int.Parse(match.Groups[1].Value, NumberStyles.HexNumber);
                var productId = int.Parse(match.Groups[2].Value, NumberStyles.HexNumber);

                if (!filters.Contains(new KeyValuePair<int, int>(vendorId, productId)))
                {
                    continue;
                }

                var device = new HidDevice();

                try
                {
                    device.Initialise(devicePath, vendorId, productId);
                }
                catch (HidDeviceException exception)
                {
                    LogManager.Instance.Error(exception.Message);
                    device.Dispose();
                    continue;
                }

                devices.Add(device);
                deviceArrived = true;
            }

            if (deviceArrived && OnDeviceArrived != null)
            {
                OnDeviceArrived(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Internal methods

        internal void AddFilter(int vendorId, int productId)
        {
            var filter = new KeyValuePair<int, int>(vendorId, productId);

            if (!filters.Contains(filter))
            {
                filters.Add(filter);
            }
        }

        /// <summary>
        /// A simulated tool arrives as a plugged-in tool does: on the registered window's thread, where
        /// WndProc handles arrivals, it joins the present tools and OnDeviceArrived is raised (without
        /// that window, on this thread).
        /// </summary>
        internal void AddSimulatedDevice(IHidDevice device)
        {
            MethodInvoker arrive = () =>
            {
                lock (simulatedDevices)
                {
                    simulatedDevices.Add(device);
                }

                if (OnDeviceArrived != null)
                {
                    OnDeviceArrived(this, EventArgs.Empty);
                }
            };
            var window = Control.FromHandle(registeredWindow);

            if (window != null && !window.IsDisposed)
            {
                window.BeginInvoke(arrive);
            }
            else
            {
                arrive();
            }
        }

        /// <summary>
        /// A simulated tool leaves when it restarts or is disconnected.
        /// </summary>
        internal void RemoveSimulatedDevice(IHidDevice device)
        {
            lock (simulatedDevices)
            {
                simulatedDevices.Remove(device);
            }
        }

        #endregion

        #region Private methods

        private HidDevice FindDevice(string devicePath)
        {
            foreach (var device in devices)
            {
                if (string.Equals(device.DevicePath, devicePath, StringComparison.OrdinalIgnoreCase))
                {
                    return device;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes every open device whose path is no longer present.
        /// </summary>
        private void RemoveMissingDevices()
        {
            var presentPaths = GetHidDevicePaths();

            foreach (var device in new List<HidDevice>(devices))
            {
                if (!presentPaths.Exists(path => string.Equals(path, device.DevicePath, StringComparison.OrdinalIgnoreCase)))
                {
                    devices.Remove(device);
                    device.Remove();
                }
            }
        }

        /// <summary>
        /// Lists the paths of all present HID device interfaces.
        /// </summary>
        private static List<string> GetHidDevicePaths()
        {
            var devicePaths = new List<string>();

            Guid hidGuid;
            NativeMethods.HidD_GetHidGuid(out hidGuid);

            var deviceInfoSet = Win32Usb.SetupDiGetClassDevs(ref hidGuid, null, IntPtr.Zero, DigcfPresent | DigcfDeviceInterface);

            if (deviceInfoSet == invalidHandleValue)
            {
                return devicePaths;
            }

            try
            {
                var interfaceData = new Win32Usb.DeviceInterfaceData();
                interfaceData.Size = Marshal.SizeOf(interfaceData);

                for (uint memberIndex = 0;
                     Win32Usb.SetupDiEnumDeviceInterfaces(deviceInfoSet, 0, ref hidGuid, memberIndex, ref interfaceData);
                     memberIndex++)
                {
                    var detailData = new Win32Usb.DeviceInterfaceDetailData();
                    // cbSize counts the size field and the first character of the path.
                    detailData.Size = IntPtr.Size == 8 ? 8 : 4 + Marshal.SystemDefaultCharSize;

                    if (Win32Usb.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, ref detailData,
                                                                 (uint)Marshal.SizeOf(detailData), IntPtr.Zero, IntPtr.Zero))
                    {
                        devicePaths.Add(detailData.DevicePath);
                    }
                }
            }
            finally
            {
                Win32Usb.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }

            return devicePaths;
        }

        #endregion
    }
}
