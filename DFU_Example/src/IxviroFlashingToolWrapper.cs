/*
 * Launches "DFU Example.exe" from the application's base directory and keeps its Process handle so
 * KillDfuProcess can stop it later. Two handlers pass that process's output and error lines to the
 * logger, dropping lines that begin with "AtLibUsbDfu".
 */
using Ixdalin.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DFU_Example
{
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        // percentage value of firmware download progress (0 - 100 %)
        public float Percentage;
        // describes the current status of download
        public string Message;
        // failed is true when the firmware update failed
        public bool Failed;

        // constructor
        public FirmwareUpdateProgressEventArgs(float Percentage, string Message, bool Failed)
        {
            this.Percentage = Percentage;
            this.Message = Message;
            this.Failed = Failed;
        }
    }

    public class IxviroFlashingToolWrapper
    {
        public Process DfuProcess;

        public string HexFile { get; set; }

        public void Flash()
        {
            string
                basePath = string.Empty;

            try
            {
                // BaseDirectory ends with a separator, so GetDirectoryName only trims it, e.g.
                // "C:\App\" becomes "C:\App".
                basePath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                // If the start fails, the catch shows the exception and DfuProcess keeps its
                // previous value.
                DfuProcess = Process.Start(Path.Combine(basePath, "DFU Example.exe"));
            }
            catch (Exception e)
            {
                MessageBox.Show (e.ToString());
            }
        }

        public void KillDfuProcess()
        {
            try
            {
                // Null means Flash never started a process; the HasExited check skips one that
                // already ended.
                if (DfuProcess != null && !DfuProcess.HasExited)
                {
                    DfuProcess.Kill();
                }
            }
            catch (Exception) { }
        }

        private void FlashProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Null Data marks the end of the stream.
            if (e.Data != null && !e.Data.StartsWith("AtLibUsbDfu"))
            {             
                LogManager.Instance.Output(e.Data);
            }
        }

        private void FlashProcessErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && !e.Data.StartsWith("AtLibUsbDfu"))
            {                
                LogManager.Instance.Error(e.Data);
            }
        }
    }
}
