/*
 * Builds the exception for HID device failures; the two factory methods wrap a caller's message in
 * a format string from ExceptionStrings, and GenerateWithWinError also adds the last Win32 error
 * code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Ixdalin.UsbLibrary.Localization;

namespace Ixdalin.UsbLibrary.Devices
{
    [Serializable]
    public class HidDeviceException : Exception
    {
        public HidDeviceException()
        {
        }

        public HidDeviceException(string strMessage) : base(strMessage)
        {
        }

        public HidDeviceException(string message, Exception innerExection) : base(message, innerExection)
        {
        }

        /// <summary>
        /// Lets serialization rebuild the exception from stored data, as the Serializable attribute
        /// expects.
        /// </summary>
        protected HidDeviceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static HidDeviceException GenerateWithWinError(string exceptionMesage)
        {
            // Marshal.GetLastWin32Error reports the error of the latest native call, so call this
            // directly after the one that failed.
            return
                new HidDeviceException(
                    string.Format(ExceptionStrings.HidDeviceException_MessageWithWinError, exceptionMesage,
                                  Marshal.GetLastWin32Error()));
        }

        public static HidDeviceException GenerateError(string exceptionMesage)
        {
            return new HidDeviceException(string.Format(ExceptionStrings.HidDeviceException_Message, exceptionMesage));
        }
    }
}
