using System;

namespace Ixdalin.UsbLibrary.Win32.Enums
{
    /// <summary>
    /// Flags for CreateFile.
    /// </summary>
    [Flags]
    internal enum CreateFileFlagsAndAttributes : uint
    {
        FileFlagOverLapped = 0x40000000
    }
}
