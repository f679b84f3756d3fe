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
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;
using static Ixdalin.Tests.TestSetup;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The firmware update jobs of ScrewDriverLib (005) as the Configurator's main window runs them. Each job runs
    /// in an application domain laid out like the Configurator's: its base folder is this output folder, where the
    /// build puts the console flasher, the DFU program and the firmware scripts (stand-ins), and its entry assembly
    /// lies in that folder. The library's file dialogs and message boxes are answered through their controls.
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
            foreach (string file in new[] { "Sample.hex", "UpdateMCU.bin", "ExtractValidationFiles/UpdateIFU.bin", "ExtractValidationFiles/UpdateIFU.hex", "ExtractMCUValidationFiles/UpdateMCU.bin" })
            {
                File.Delete(Path.Combine(ProgramFolder, file));
            }
        }

        [Fact]
        public void IonUpdateFlashesTheChosenHexFileAndTheFlasherReportsSuccessInTheLog()
        {
            // A tool already in its bootloader: without a connection the library starts the flasher at once.
            string hexFile = Path.Combine(this.folder, "ion.hex");
            File.WriteAllLines(hexFile, new[] { ":04010000DEADBEEFC3", ":00000001FF" });

            string[] log = RunInConfiguratorDomain(UpdateIonFirmware, hexFile, Path.Combine(this.folder, "device"));

            Assert.Contains(log, line => line.Contains("Programming flash done with success (FLASHING OK)"));
            Assert.Contains(log, line => line.Contains("Verifying flash done with success(FLASH OK)"));
            Assert.Contains(log, line => line.Contains("Switching to application done with success"));
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, File.ReadAllBytes(Path.Combine(this.folder, "device", "flash.bin")).Skip(0x100).Take(4));
        }

        [Fact]
        public void IfuFileWhoseChecksumDoesNotMatchIsRefusedByTheLibrarysCheck()
        {
            // The library compares the first header field (its "OriginalCheckSum") with the length the
            // script calculates; here it claims one byte more than the file holds.
            byte[] file = UpdateFile(new byte[40]);
            file[3]++;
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

            Assert.Equal("100", result[0]);
        }

        [Fact]
        public void IfuUpdateStartsTheDfuProgramWithTheImageAsSampleHex()
        {
            string binFile = Path.Combine(this.folder, "ifu.bin");
            File.WriteAllBytes(binFile, UpdateFile(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray()));

            string[] result = RunInConfiguratorDomain(UpdateIfuFirmwareOfConnectedTool, binFile);

            // The stand-in ends with 0 only if it finds Sample.hex beside itself.
            Assert.Equal("0", result[0]);
            string[] sampleHex = File.ReadAllLines(Path.Combine(ProgramFolder, "Sample.hex"));
            Assert.Equal(new[] { ":020000040800F2", ":10000000000102030405060708090A0B0C0D0E0F78", ":10001000101112131415161718191A1B1C1D1E1F68" }, sampleHex.Take(3));
            Assert.Equal(":00000001FF", sampleHex.Last());
        }

        private static void UpdateMcuFirmware()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            ScrewDriverLib lib = ConnectGenericTool(boxTitles);
            AnswerDialogs(arguments[0], lib.UpdateFirmwareMcu, boxTitles);
            WaitFor(() => { CloseMessageBoxes(boxTitles); return ScrewDriverLib.Responseval == 100; }, 120000);
            AppDomain.CurrentDomain.SetData("Result", new[] { ScrewDriverLib.Responseval.ToString() });
        }

        private static void UpdateIfuFirmwareOfConnectedTool()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> boxTitles = new List<string>();
            ScrewDriverLib lib = ConnectGenericTool(boxTitles);
            IxviroFlashingToolWrapper dfu = (IxviroFlashingToolWrapper)typeof(ScrewDriverLib).GetField("stmflash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib);
            AnswerDialogs(arguments[0], lib.UpdateFirmware, boxTitles);
            WaitFor(() => { CloseMessageBoxes(boxTitles); return dfu.DfuProcess != null && dfu.DfuProcess.HasExited; }, 60000);
            AppDomain.CurrentDomain.SetData("Result", new[] { dfu.DfuProcess == null ? "not started" : dfu.DfuProcess.ExitCode.ToString() });
        }

        /// <summary>
        /// Signs in at the user level with its default password and connects the simulated generic tool, as the
        /// Configurator does; returns once the connect's last exchange (the MCU error state) is done. Message
        /// boxes of the connect are closed.
        /// </summary>
        private static ScrewDriverLib ConnectGenericTool(List<string> boxTitles)
        {
            ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", "");
            ScrewDriverLib lib = new ScrewDriverLib();
            bool mcuErrorRead = false;
            // The main window's handler; the library raises ReadingDone without a null check.
            lib.Calibration.ReadingDone += (sender, e) => { };
            lib.Connect(new MockDeviceGeneric());
            lib.DiagSequencer.OnSequenceProgress += (sender, e) => mcuErrorRead |= e.Action == SequencerAction.Receive && e.CurrentService.Request is McuErrorMessageRequest;
            WaitFor(() => { CloseMessageBoxes(boxTitles); return mcuErrorRead && lib.State == ScrewDriverState.Connected; }, 60000);
            return lib;
        }

        private static void UpdateIonFirmware()
        {
            string[] arguments = (string[])AppDomain.CurrentDomain.GetData("Arguments");
            List<string> log = new List<string>();
            // As ConfiguratorApp.InitializeApplication; the flasher gets the culture name as its second argument.
            LanguageManager.CurrentLanguage = "en-US";
            LogManager.Instance.OnNewLogAvailable += (sender, item) => { lock (log) { log.Add(item.Content.ToString()); } };
            // The flasher's output comes as info messages, which the user's log filter may hide (not saved here).
            ((CheckBox)LogManager.Instance.SettingsUserInterface.Controls.Find("checkBoxLogInfoMessages", true).Single()).Checked = true;
            Environment.SetEnvironmentVariable("ATJNIISP_DEVICE_DIR", arguments[1]);
            try
            {
                ScrewDriverLib lib = new ScrewDriverLib();
                AnswerDialogs(arguments[0], lib.UpdateIONFirmware, new List<string>());
                // The last lines of the flasher's output may arrive after it has exited.
                WaitFor(() => { lock (log) { return log.Any(line => line.Contains("Switching to application")); } }, 30000);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ATJNIISP_DEVICE_DIR", null);
            }
            lock (log)
            {
                AppDomain.CurrentDomain.SetData("Result", log.ToArray());
            }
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
