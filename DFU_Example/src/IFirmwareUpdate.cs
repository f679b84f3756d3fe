/*
 * Declares the firmware-update contract: program a DFU file with optional mass erase, erase alone,
 * read VID, PID and version from a file, and report progress through an event.
 */
using System;

namespace DFU_Example
{
    public delegate void FirmwareUpdateProgressEventHandler(object sender, FirmwareUpdateProgressEventArgs e);

    public interface IFirmwareUpdate
    {
        /// <summary>
        /// Program firmware file to IXVIRO
        /// </summary>
        void UpdateFirmware(string DFU_FilePath, bool DoMassErase);
        void MassErase();
        bool ParseDFU_File(string Filepath, out ushort VID, out ushort PID, out ushort Version);
        event FirmwareUpdateProgressEventHandler OnFirmwareUpdateProgress;
    }
}
