using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DFU_Example;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.ScrewDriver.UserInterface;
using Ixdalin.Exact.Tools.MessageBox;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;
using static Ixdalin.Tests.TestSetup;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The firmware update jobs of ScrewDriverLib (005) as the Configurator's main window runs them. Each job runs
    /// in an application domain laid out like the Configurator's: its base folder is this output folder, where the
    /// build puts the console flasher, the DFU program and the firmware scripts (stand-ins), and its entry assembly
    /// lies in that folder. The library's file dialogs and message boxes are answered through their controls. A plain
    /// window on the job's thread stands for the main window where the Configurator's would be.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        /// <summary>
        /// A domain based on the program folder (its base directory ends with a separator, from which the library
        /// takes its folder) whose entry assembly is the flasher exe in it: 003 starts the flasher from the entry
        /// assembly's folder. Run without arguments, the flasher only prints its usage. The domain is shared and
        /// never unloaded: Mono's Windows Forms leave native callbacks into a domain behind.
        /// </summary>
        private static readonly Lazy<AppDomain> ConfiguratorDomain = new Lazy<AppDomain>(() =>
        {
            AppDomain domain = AppDomain.CreateDomain("Configurator", null, new AppDomainSetup { ApplicationBase = ProgramFolder });
            domain.ExecuteAssembly(Path.Combine(ProgramFolder, "Ixdalin.Exact.FlashingApplication.exe"));
            return domain;
        });

        private readonly string folder = Path.Combine(Path.GetTempPath(), "FirmwareUpdateTests-" + Guid.NewGuid().ToString("N"));

        public FirmwareUpdateTests()
        {
            Directory.CreateDirectory(Path.Combine(this.folder, "device"));
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
            foreach (string file in new[] { "Sample.hex", "UpdateMCU.bin", "SingleFirmwareUpdateFile/UpdateMCUOriginal.bin", "SingleFirmwareUpdateFile/UpdateIFUOriginal.bin", "ExtractValidationFiles/UpdateIFU.bin", "ExtractValidationFiles/UpdateIFU.hex", "ExtractMCUValidationFiles/UpdateMCU.bin" })
            {
                File.Delete(Path.Combine(ProgramFolder, file));
            }
        }

        [Fact]
        public void IonUpdateOfTheConnectedToolFlashesTheChosenHexFileAndTheFlasherReportsSuccessInTheLog()
        {
            // The library starts the tool's bootloader and runs the flasher from the sequencer's reply, on the main
            // window's thread; the tool restarts afterwards.
            string hexFile = Path.Combine(this.folder, "ion.hex");
            File.WriteAllLines(hexFile, new[] { ":04010000DEADBEEFC3", ":00000001FF" });

            string[] log = RunInConfiguratorDomain(UpdateIonFirmwareOfConnectedTool, hexFile, Path.Combine(this.folder, "device"));

            Assert.Equal("restarted", log[0]);
            Assert.Contains(log, line => line.Contains("Programming flash done with success (FLASHING OK)"));
            Assert.Contains(log, line => line.Contains("Verifying flash done with success(FLASH OK)"));
            Assert.Contains(log, line => line.Contains("Switching to application done with success"));
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, File.ReadAllBytes(Path.Combine(this.folder, "device", "flash.bin")).Skip(0x100).Take(4));
        }

        [Theory]
        [InlineData(3)]
        [InlineData(16)]
        public void IfuFileWhoseChecksumDoesNotMatchIsRefusedByTheLibrarysCheck(int changedByte)
        {
            // The library compares the first header field (its "OriginalCheckSum") with the length the
            // script calculates, and the second with the checksum: byte 3 makes the header claim one byte
            // more than the file holds, byte 16 alters the image after its checksum was taken.
            byte[] file = UpdateFile(new byte[40]);
            file[changedByte]++;
            string binFile = Path.Combine(this.folder, "ifu.bin");
            File.WriteAllBytes(binFile, file);

            string[] boxTitles = RunInConfiguratorDomain(UpdateIfuFirmware, binFile);

            Assert.Equal(file, File.ReadAllBytes(Path.Combine(ProgramFolder, "ExtractValidationFiles", "UpdateIFU.bin")));
            Assert.Equal(new[] { "Warning" }, boxTitles);
            Assert.False(File.Exists(Path.Combine(ProgramFolder, "Sample.hex")));
        }

        [Fact]
        public void McuUpdateOfTheSimulatedToolReachesHundredPercent()
        {
            // 3 full frames of 59 bytes and a last one of 26, as the simulated tool takes them.
            string binFile = Path.Combine(this.folder, "mcu.bin");
            File.WriteAllBytes(binFile, UpdateFile(Enumerable.Range(0, 59 * 3 + 26 - 16).Select(i => (byte)i).ToArray()));

            string[] result = RunInConfiguratorDomain(UpdateMcuFirmware, binFile);

            // The progress window runs on the main window's thread (a second message loop freezes Mono's windows)
            // and closes at 100 %; then the tool restarts: it leaves and arrives again.
            Assert.Equal(new[] { "100", "window on the main window's thread", "closed", "restarted" }, result);
        }

        [Fact]
        public void IfuUpdatesInARowStartTheDfuProgramWithTheImageAsSampleHex()
        {
            string binFile = Path.Combine(this.folder, "ifu.bin");
            File.WriteAllBytes(binFile, UpdateFile(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray()));

            string[] result = RunInConfiguratorDomain(UpdateIfuFirmwareOfConnectedTool, binFile);

            // The stand-in ends with 0 only if it finds Sample.hex beside itself. The tool restarts after each update
            // and the main window connects it again, so the second update runs too.
            Assert.Equal(new[] { "0", "0" }, result);
            string[] sampleHex = File.ReadAllLines(Path.Combine(ProgramFolder, "Sample.hex"));
            Assert.Equal(new[] { ":020000040800F2", ":10000000000102030405060708090A0B0C0D0E0F78", ":10001000101112131415161718191A1B1C1D1E1F68" }, sampleHex.Take(3));
            Assert.Equal(":00000001FF", sampleHex.Last());
        }

        [Fact]
        public void McuAndIfuUpdateTogetherRunsTheIfuHalfOnceTheToolHasRestartedAndEndsAtHundredPercent()
        {
            byte[] mcu = UpdateFile(Enumerable.Range(0, 59 * 3 + 26 - 16).Select(i => (byte)i).ToArray());
            byte[] ifu = UpdateFile(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray());
            string binFile = Path.Combine(this.folder, "together.bin");
            File.WriteAllBytes(binFile, UpdateFile(mcu.Concat(ifu).ToArray()));

            string[] result = RunInConfiguratorDomain(UpdateMcuAndIfuTogether, binFile);

            Assert.Equal(new[] { "window on the main window's thread", "0", "100", "closed" }, result);
        }

        private static void UpdateMcuFirmware()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            Form mainWindow = OpenMainWindow();
            try
            {
                ScrewDriverLib lib = ConnectTool(new MockDeviceGeneric(), boxTitles, out _);
                bool left = false;
                lib.ConnectionStateChanged += (sender, e) => left |= e.NewState == ScrewDriverState.NotConnected;
                McuUpdateProgress window = null;
                AnswerDialogs(arguments[0], lib.UpdateFirmwareMcu, boxTitles);
                PumpUntil(() => (window = window ?? Application.OpenForms.OfType<McuUpdateProgress>().FirstOrDefault()) != null, 30000, boxTitles);
                bool onMainThread = window != null && !window.InvokeRequired;
                PumpUntil(() => ScrewDriverLib.Responseval == 100 && window.IsDisposed && left && ExactDevice.GetAvailableDevices().Count == 1, 30000, boxTitles);
                AppDomain.CurrentDomain.SetData("Result", new[] { ScrewDriverLib.Responseval.ToString(), onMainThread ? "window on the main window's thread" : "window on another thread", window != null && window.IsDisposed ? "closed" : "open", left && ExactDevice.GetAvailableDevices().Count == 1 ? "restarted" : "not restarted" });
            }
            finally
            {
                CloseMainWindow(mainWindow);
            }
        }

        private static void UpdateIfuFirmwareOfConnectedTool()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            List<string> exitCodes = new List<string>();
            Form mainWindow = OpenMainWindow();
            try
            {
                Func<int> connects;
                ScrewDriverLib lib = ConnectTool(new MockDeviceGeneric(), boxTitles, out connects);
                IxviroFlashingToolWrapper dfu = (IxviroFlashingToolWrapper)typeof(ScrewDriverLib).GetField("stmflash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib);
                for (int update = 1; update <= 2; update++)
                {
                    System.Diagnostics.Process started = dfu.DfuProcess;
                    AnswerDialogs(arguments[0], lib.UpdateFirmware, boxTitles);
                    PumpUntil(() => dfu.DfuProcess != started && dfu.DfuProcess.HasExited && connects() == update + 1, 30000, boxTitles);
                    exitCodes.Add(dfu.DfuProcess == started ? "not started" : dfu.DfuProcess.ExitCode.ToString());
                }
            }
            finally
            {
                CloseMainWindow(mainWindow);
            }
            AppDomain.CurrentDomain.SetData("Result", exitCodes.ToArray());
        }

        private static void UpdateMcuAndIfuTogether()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            Form mainWindow = OpenMainWindow();
            try
            {
                ScrewDriverLib lib = ConnectTool(new MockDeviceGeneric(), boxTitles, out _);
                IxviroFlashingToolWrapper dfu = (IxviroFlashingToolWrapper)typeof(ScrewDriverLib).GetField("stmflash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib);
                CompleteProgress window = null;
                int shownValue = 0;
                AnswerDialogs(arguments[0], lib.StartUpdateTogether, boxTitles);
                PumpUntil(() => (window = window ?? Application.OpenForms.OfType<CompleteProgress>().FirstOrDefault()) != null, 30000, boxTitles);
                bool onMainThread = window != null && !window.InvokeRequired;
                // The MCU half, the tool's restart and reconnect, the IFU half (DFU program) and its restart and reconnect.
                PumpUntil(() =>
                {
                    shownValue = window.IsDisposed ? shownValue : ((ProgressBar)window.Controls.Find("progressBarUpdate", true).Single()).Value;
                    return window.IsDisposed;
                }, 60000, boxTitles);
                AppDomain.CurrentDomain.SetData("Result", new[] { onMainThread ? "window on the main window's thread" : "window on another thread", dfu.DfuProcess == null ? "not started" : dfu.DfuProcess.ExitCode.ToString(), shownValue.ToString(), window != null && window.IsDisposed ? "closed" : "open" });
            }
            finally
            {
                CloseMainWindow(mainWindow);
            }
        }

        private static void UpdateIonFirmwareOfConnectedTool()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> log = new List<string>();
            List<string> boxTitles = new List<string>();
            // As ConfiguratorApp.InitializeApplication; the flasher gets the culture name as its second argument.
            LanguageManager.CurrentLanguage = "en-US";
            LogManager.Instance.OnNewLogAvailable += (sender, item) => { lock (log) { log.Add(item.Content.ToString()); } };
            // The flasher's output comes as info messages, which the user's log filter may hide (not saved here).
            ((CheckBox)LogManager.Instance.SettingsUserInterface.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked = true;
            Environment.SetEnvironmentVariable("ATJNIISP_DEVICE_DIR", arguments[1]);
            Form mainWindow = OpenMainWindow();
            try
            {
                ScrewDriverLib lib = ConnectTool(new MockDevice(), boxTitles, out _);
                AnswerDialogs(arguments[0], lib.UpdateIONFirmware, boxTitles);
                // The last lines of the flasher's output may arrive after it has exited.
                PumpUntil(() => { lock (log) { return log.Any(line => line.Contains("Switching to application")) && ExactDevice.GetAvailableDevices().Count == 1; } }, 30000, boxTitles);
                lock (log)
                {
                    log.Insert(0, ExactDevice.GetAvailableDevices().Count == 1 ? "restarted" : "not restarted");
                    AppDomain.CurrentDomain.SetData("Result", log.ToArray());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ATJNIISP_DEVICE_DIR", null);
                CloseMainWindow(mainWindow);
            }
        }

        /// <summary>
        /// Signs in at the user level with its default password and connects the simulated tool, as the Configurator
        /// does, and connects it again whenever it arrives, as the main window does. Returns once the connect's last
        /// exchange (the MCU error state of the generic tool, the old tool's parameter read) is done; connects counts
        /// the connects done so far. Message boxes of the connect are closed.
        /// </summary>
        private static ScrewDriverLib ConnectTool(IHidDevice tool, List<string> boxTitles, out Func<int> connects)
        {
            ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", "");
            ScrewDriverLib lib = new ScrewDriverLib();
            int done = 0;
            // The main window's handler; the library raises ReadingDone without a null check.
            lib.Calibration.ReadingDone += (sender, e) => done += lib.interfaceSpecific ? 1 : 0;
            lib.ConnectionStateChanged += (sender, e) =>
            {
                if (e.NewState == ScrewDriverState.Connected)
                {
                    lib.DiagSequencer.OnSequenceProgress += (s, args) => done += args.Action == SequencerAction.Receive && args.CurrentService.Request is McuErrorMessageRequest ? 1 : 0;
                }
            };
            DeviceManager.Instance.OnDeviceArrived += (sender, e) =>
            {
                if (lib.State == ScrewDriverState.NoConnection && ExactDevice.GetAvailableDevices().Count > 0)
                {
                    lib.Connect();
                }
            };
            lib.Connect(tool);
            PumpUntil(() => done == 1 && lib.State == ScrewDriverState.Connected, 60000, boxTitles);
            connects = () => done;
            return lib;
        }

        /// <summary>
        /// A window on this thread in the main window's part: the library's message box owner and the window
        /// DeviceManager reports arrivals to.
        /// </summary>
        private static Form OpenMainWindow()
        {
            Form mainWindow = new Form();
            mainWindow.Show();
            ExtendedMessageBox.MessageBoxOwner = mainWindow;
            DeviceManager.RegisterHandle(mainWindow.Handle);
            return mainWindow;
        }

        /// <summary>
        /// Unplugs the tools that have arrived and closes the main window; the arrival handlers of the job go too.
        /// </summary>
        private static void CloseMainWindow(Form mainWindow)
        {
            typeof(DeviceManager).GetField("OnDeviceArrived", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DeviceManager.Instance, null);
            foreach (IHidDevice tool in ExactDevice.GetAvailableDevices())
            {
                tool.Remove();
            }
            ExtendedMessageBox.MessageBoxOwner = null;
            mainWindow.Dispose();
        }

        private static void UpdateIfuFirmware()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            ScrewDriverLib lib = new ScrewDriverLib();
            AnswerDialogs(arguments[0], lib.UpdateFirmware, boxTitles);
            AppDomain.CurrentDomain.SetData("Result", boxTitles.ToArray());
        }

        /// <summary>
        /// An update file as the firmware scripts read it: a 16-byte header (image length and the 32-bit sum of
        /// its bytes, big-endian) and the image.
        /// </summary>
        private static byte[] UpdateFile(byte[] image)
        {
            uint sum = (uint)image.Sum(b => b);
            byte[] header = { (byte)(image.Length >> 24), (byte)(image.Length >> 16), (byte)(image.Length >> 8), (byte)image.Length, (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum, 0, 0, 0, 0, 0, 0, 0, 0 };
            return header.Concat(image).ToArray();
        }

        /// <summary>
        /// Runs the job in the domain laid out like the Configurator's and returns the job's "Result".
        /// </summary>
        private static string[] RunInConfiguratorDomain(CrossAppDomainDelegate job, params string[] arguments)
        {
            ConfiguratorDomain.Value.SetData("Arguments", arguments);
            ConfiguratorDomain.Value.DoCallBack(job);
            return (string[])ConfiguratorDomain.Value.GetData("Result");
        }

        /// <summary>
        /// Runs the job, which shows its dialogs modally on this thread: a timer in their message loop types
        /// the file into the (Mono) file dialog and opens it, and closes message boxes, noting their titles.
        /// </summary>
        private static void AnswerDialogs(string file, Action job, List<string> boxTitles)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                    {
                        if (dialog.GetType().FullName.Contains("DialogForm"))
                        {
                            dialog.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = file;
                            ((Button)dialog.AcceptButton).PerformClick();
                        }
                    }
                    CloseMessageBoxes(boxTitles);
                };
                timer.Start();
                job();
            }
        }
    }
}
