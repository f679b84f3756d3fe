using System;
using System.Runtime.InteropServices;

namespace Ixdalin.UsbLibrary.Win32.Structs
{
    /// <summary>
    /// The DEV_BROADCAST_DEVICEINTERFACE header passed to RegisterDeviceNotification, without the
    /// name that only notifications carry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DeviceBroadcastInterface
    {
        public int Size;
        public int DeviceType;
        public int Reserved;
        public Guid ClassGuid;
        public short Name;
    }
}
