namespace Ixdalin.UsbLibrary.Win32.Enums
{
    /// <summary>
    /// What CreateFile does when the file exists or not.
    /// </summary>
    internal enum CreateFileCreationDisposition : uint
    {
        OpenExisting = 3
    }
}
