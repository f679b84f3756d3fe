/*
 * P/Invoke declarations for opening a HID device and reading what it reports. CreateFile opens a
 * device path and returns the handle the hid.dll calls take. HidD_GetPreparsedData gives a buffer
 * that HidP_GetCaps reads and HidD_FreePreparsedData must release. The handle is closed with
 * CloseHandle once the device is no longer used.
 */
using System;
using System.Runtime.InteropServices;
using Ixdalin.UsbLibrary.Win32.Enums;
using Ixdalin.UsbLibrary.Win32.Structs;

namespace Ixdalin.UsbLibrary.Win32
{
    /// <summary>
    /// The hid, kernel32 and user32 entry points HidDevice and DeviceManager use. The setupapi
    /// ones are in Win32Usb.
    /// </summary>
    internal static class NativeMethods
    {
        #region hid.dll

        /// <summary>
        /// Fills in the interface class GUID of HID devices, the GUID that device enumeration and
        /// the notification filter look for.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern void HidD_GetHidGuid(out Guid hidGuid);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_GetPreparsedData(IntPtr hidDeviceObject, out IntPtr preparsedData);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_FreePreparsedData(ref IntPtr preparsedData);

        /// <summary>
        /// Returns an NTSTATUS code rather than a bool, so success is checked against
        /// HIDP_STATUS_SUCCESS and not against true or zero.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern int HidP_GetCaps(IntPtr preparsedData, out HidCapabilitiy capabilities);

        /// <summary>
        /// The device writes a wide-character string into the byte buffer, and the length is given
        /// in bytes, so a caller decodes the result as UTF-16.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_GetSerialNumberString(IntPtr hidDeviceObject, byte[] buffer, uint bufferLength);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_GetManufacturerString(IntPtr hidDeviceObject, byte[] buffer, uint bufferLength);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_GetProductString(IntPtr hidDeviceObject, byte[] buffer, uint bufferLength);

        #endregion

        #region kernel32.dll

        /// <summary>
        /// On failure this returns INVALID_HANDLE_VALUE (-1), not zero. CharSet.Unicode binds
        /// CreateFileW, so long device paths pass unchanged.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateFile(string fileName, CreadFileDesiredAccess desiredAccess, uint shareMode,
                                                 IntPtr securityAttributes,
                                                 CreateFileCreationDisposition creationDisposition,
                                                 CreateFileFlagsAndAttributes flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);

        #endregion

        #region user32.dll

        /// <summary>
        /// The filter's Size must be set before the call. A zero return means registration failed,
        /// and the reason is in the last Win32 error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr RegisterDeviceNotification(IntPtr recipient, ref DeviceBroadcastInterface notificationFilter, uint flags);

        #endregion
    }
}
