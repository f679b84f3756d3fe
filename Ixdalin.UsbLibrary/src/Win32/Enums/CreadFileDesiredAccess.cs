using System;

namespace Ixdalin.UsbLibrary.Win32.Enums
{
    /// <summary>
    /// Access rights for CreateFile.
    /// </summary>
    [Flags]
    internal enum CreadFileDesiredAccess : uint
    {
        GenericRead = 0x80000000,
        GenericWrite = 0x40000000
    }
}
