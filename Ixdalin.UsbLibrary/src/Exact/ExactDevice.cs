using System.Collections.ObjectModel;

namespace Ixdalin.UsbLibrary.Devices.Exact
{
    /// <summary>
    /// The Exact tools among the devices DeviceManager has opened.
    /// </summary>
    public static class ExactDevice
    {
        /// <summary>
        /// USB vendor id of the tool, as ScrewDriverLib declares it.
        /// </summary>
        private const int VendorId = 0x1234;

        /// <summary>
        /// USB product id of the tool, as ScrewDriverLib declares it.
        /// </summary>
        private const int ProductId = 0x5678;

        /// <summary>
        /// When set (a program started with /mock), the device selection also offers the
        /// simulated tools.
        /// </summary>
        public static bool MockDevicesEnabled { get; set; }

        /// <summary>
        /// Lets DeviceManager open the tools. Call it before the first search.
        /// </summary>
        public static void InitFilter()
        {
            DeviceManager.Instance.AddFilter(VendorId, ProductId);
        }

        /// <summary>
        /// The tools that are open and present, simulated tools that have arrived included.
        /// </summary>
        public static Collection<IHidDevice> GetAvailableDevices()
        {
            var availableDevices = new Collection<IHidDevice>();

            foreach (var device in DeviceManager.Instance.Devices)
            {
                if (device.VendorId == VendorId && device.ProductId == ProductId)
                {
                    availableDevices.Add(device);
                }
            }

            foreach (var device in DeviceManager.Instance.SimulatedDevices)
            {
                availableDevices.Add(device);
            }

            return availableDevices;
        }
    }
}
