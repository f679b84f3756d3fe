using System;
using System.Runtime.InteropServices;

namespace Ixdalin.UsbLibrary
{
    /// <summary>
    /// The setupapi calls that enumerate the interfaces of a device class. Base class of the
    /// libraries that look for devices themselves; DeviceManager uses it for HID.
    /// </summary>
    public class Win32Usb
    {
        #region Structures

        /// <summary>
        /// SP_DEVICE_INTERFACE_DATA. Size must be set before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            public IntPtr Reserved;
        }

        /// <summary>
        /// SP_DEVICE_INTERFACE_DETAIL_DATA with room for the device path.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DeviceInterfaceDetailData
        {
            public int Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DevicePath;
        }

        #endregion

        #region setupapi.dll

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        protected internal static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, string enumerator, IntPtr hwndParent, uint flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected internal static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, uint deviceInfoData, ref Guid interfaceClassGuid, uint memberIndex, ref DeviceInterfaceData deviceInterfaceData);

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        protected internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref DeviceInterfaceData deviceInterfaceData, ref DeviceInterfaceDetailData deviceInterfaceDetailData, uint deviceInterfaceDetailDataSize, IntPtr requiredSize, IntPtr deviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        #endregion
    }
}
