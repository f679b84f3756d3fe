/*
 * Starts a separate flashing executable from the entry assembly's folder for the hex file, passing
 * the file path and the current thread's culture name as arguments. Output and error lines are
 * forwarded to the log, skipping lines with a fixed prefix, and the caller waits, pumping window
 * messages, until the process exits.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Flashing.Localization;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;

#endregion

namespace Ixdalin.Exact.Flashing
{
	public class FlashingToolWrapper
	{
		public string HexFile
		{
			get;
			set;
		}

		public void Flash()
		{
			var flashProcess = new Process();
			// A thread that has not taken the application's language yet (the sequencer's) would
			// pass an empty culture name.
			LanguageManager.ApplyLanguageToCurrentThread();
			// The quotes keep a path with spaces as a single first argument.
			flashProcess.StartInfo.Arguments = "\"" + HexFile + "\" " + Thread.CurrentThread.CurrentCulture.Name;

			string location = Assembly.GetEntryAssembly().Location;
			var fi = new FileInfo(location);
			// If no folder is found, the error is logged and nothing is started.
			if (fi.Directory == null)
			{
                LogManager.Instance.Error(LogMessages.Error_CouldNotFindApplicationDirectory);
				return;
			}

			string installDir = fi.Directory.FullName;
			// Redirecting the output streams requires UseShellExecute to be false.
			flashProcess.StartInfo.UseShellExecute = false;
			flashProcess.StartInfo.FileName = Path.Combine(installDir, "Ixdalin.Exact.FlashingApplication.exe");
			flashProcess.StartInfo.RedirectStandardError = true;
			flashProcess.StartInfo.RedirectStandardOutput = true;
			flashProcess.StartInfo.CreateNoWindow = true;
			flashProcess.ErrorDataReceived += FlashProcessErrorDataReceived;
			flashProcess.OutputDataReceived += FlashProcessOutputDataReceived;
			flashProcess.StartInfo.StandardErrorEncoding = Encoding.UTF8;
			flashProcess.StartInfo.StandardOutputEncoding = Encoding.UTF8;
			flashProcess.Start();
			flashProcess.BeginErrorReadLine();
    		flashProcess.BeginOutputReadLine();
			// Keeps the UI responsive while blocking; the exit code is never read.
			while (!flashProcess.HasExited)
			{
				Application.DoEvents();
			}
		}

		private void FlashProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			// Data is null when the stream ends.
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
