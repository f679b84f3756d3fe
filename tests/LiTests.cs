/*
 * Tests the Li end-of-line program through its main window, its EOL data manager and its
 * uninstaller. RunEol points the program's settings at a folder of parameter files, opens the
 * window, and hands it a MockDeviceGeneric as the arriving tool. It then pumps messages in WaitFor
 * until the run ends, closing message boxes along the way, and records the write frames the tool
 * received. The uninstall test redirects XDG_DATA_HOME into the test's temporary folder and
 * restores it afterwards. Dispose sets CalibrationLib.NotEolTool back to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Li.Eol;
using Ixdalin.Exact.Li.UserInterface;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.Tools.Xml;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The Li end-of-line program (012): its main window with MockDeviceGeneric as the arriving tool,
    /// the EOL parameter files and the installers.
    /// </summary>
    public class LiTests : IDisposable
    {
        /// <summary>
        /// The EOL parameter files that ship with the program (one for the simulated tool's model).
        /// </summary>
        private static readonly string ShippedEolData = Path.Combine(Path.GetDirectoryName(new Uri(typeof(LiTests).Assembly.CodeBase).LocalPath), "EolData");

        /// <summary>
        /// A unique temporary folder per test instance, created by the constructor and deleted by
        /// Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "LiTests-" + Guid.NewGuid().ToString("N"));

        public LiTests()
        {
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// The window turns the calibration library into EOL mode for the whole process.
        /// </summary>
        public void Dispose()
        {
            // CalibrationLib.NotEolTool is static, so resetting it keeps later tests in this
            // process out of EOL mode.
            CalibrationLib.NotEolTool = true;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EolRunWithTheParameterFileOfTheModelWritesItIntoTheToolAndPasses()
        {
            var tool = new MockDeviceGeneric();
            // The value starts at 3, so reading 7 afterwards proves that the parameter file was
            // written into the tool.
            tool.Settings.RestartProtection = 3;

            List<byte[]> writes = RunEol(ShippedEolData, tool, out string display);

            Assert.Equal("Passed", display);
            Assert.NotEmpty(writes);
            // The file holds the value the Configurator read from a tool of this model.
            Assert.Equal(7, tool.Settings.RestartProtection);
        }

        [Fact]
        public void EolRunWithoutAnEntryForTheModelFailsWithoutWriting()
        {
            // The fresh temporary folder holds no parameter files, so the run finds no entry for
            // the model.
            List<byte[]> writes = RunEol(folder, new MockDeviceGeneric(), out string display);

            Assert.Equal("Failed", display);
            Assert.Empty(writes);
        }

        [Fact]
        public void LoadEolDataSortsTheFilesToTheirModelsBySchema()
        {
            Save(new CalibrationParameters(), "4step.xml");
            Save(new CalibrationParametersGeneric(), "6step.xml6");
            Save(new CalibrationParametersExact12(), "exact12.xml6");
            // A truncated XML document is added; since every count below is 1, the broken file is
            // counted in no category.
            File.WriteAllText(Path.Combine(folder, "broken.xml6"), "<CalibrationParametersExact12>");
            var eolData = new EolDataManager();

            eolData.LoadEolData(folder);

            Assert.Equal(1, eolData.NumberOfDatasets);
            Assert.Equal(1, eolData.NumberOf6StepOldDatasets);
            Assert.Equal(1, eolData.NumberOf6StepDatasets);
            // Entries are looked up by the file name without its extension together with the
            // interface kind.
            Assert.IsType<CalibrationParameters>(eolData.GetEntry("4step", "IsOldInterface"));
            Assert.IsType<CalibrationParametersGeneric>(eolData.GetEntry("6step", "IsSpecificInterface"));
            Assert.IsType<CalibrationParametersExact12>(eolData.GetEntry("exact12", "IsGenericInterface"));
            // The exact12 file is filed only under the generic interface, so looking it up under
            // the specific interface returns null.
            Assert.Null(eolData.GetEntry("exact12", "IsSpecificInterface"));
            // A folder that does not exist makes LoadEolData throw instead of loading nothing.
            Assert.Throws<DirectoryNotFoundException>(() => new EolDataManager().LoadEolData(Path.Combine(folder, "missing")));
        }

        [Fact]
        public void UninstallRemovesTheSettingsFoldersOfTheConfigurator()
        {
            // The previous value is saved so that the finally block can restore it, even if that
            // value is null.
            string localAppData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Mono resolves the local application data folder from XDG_DATA_HOME, so the IXDALIN
            // folders below lie inside the temporary folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            try
            {
                // A settings folder with a version subfolder, named like the Configurator's, and a
                // sibling folder for the Li program.
                string settings = Path.Combine(folder, "IXDALIN", "ApplicationMain.exe_Url_1234", "1.0.0");
                string other = Path.Combine(folder, "IXDALIN", "Ixdalin.Exact.Li");
                Directory.CreateDirectory(settings);
                Directory.CreateDirectory(other);
                var installer = new CustomInstaller.CustomInstaller();
                // The installer context gets the temporary folder as its folder parameter, and no
                // log file.
                installer.Context = new InstallContext(null, new[] { "folder=" + folder });

                installer.Uninstall(new Hashtable());

                // The folder above the version folder has to be gone, while the sibling Li folder
                // stays.
                Assert.False(Directory.Exists(Path.GetDirectoryName(settings)));
                Assert.True(Directory.Exists(other));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", localAppData);
            }
        }

        private void Save<T>(T model, string fileName) where T : class
        {
            // Serializes the model as XML into the test's folder under the given file name.
            new XmlSerializationManager<T> { Model = model }.Serialize(Path.Combine(folder, fileName));
        }

        /// <summary>
        /// Shows the main window with the EOL parameter files of the given folder, lets the tool arrive
        /// and waits until the run has ended and the tool is disconnected. The library's message boxes
        /// are confirmed as an operator would. Returns the write requests the tool received.
        /// </summary>
        private static List<byte[]> RunEol(string eolDataPath, MockDeviceGeneric tool, out string display)
        {
            // The program's Settings.Default is reached by reflection, using the type's name.
            var settings = (ApplicationSettingsBase)typeof(MainWindow).Assembly.GetType("Ixdalin.Exact.Li.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["EolDataPath"] = eolDataPath;
            var writes = new List<byte[]>();
            // Only sent frames whose third byte is 0x2E are kept, and these are what RunEol
            // returns as writes.
            tool.OnDataSent += (sender, e) =>
            {
                if (e.Data[2] == 0x2E)
                {
                    // The list is locked while a copy of each frame is added, so the handler and
                    // the reader of the list do not touch it at the same time.
                    lock (writes)
                    {
                        writes.Add(e.Data.ToArray());
                    }
                }
            };

            using (var window = new MainWindow())
            {
                // The window's private library instance is read so that its state can be watched.
                var screwDriverLib = (ScrewDriverLib)typeof(MainWindow).GetField("screwDriverLib", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                Label state = window.Controls.OfType<Label>().Single();
                bool connected = false;
                // The flag is set once and never cleared, because NoConnection alone cannot tell
                // "not yet connected" from "disconnected after the run".
                screwDriverLib.ConnectionStateChanged += (sender, e) => connected |= e.NewState == ScrewDriverState.Connected;
                // ConnectDevice is invoked once the window is shown, handing it the mock tool as
                // if the tool had arrived.
                window.Shown += (sender, e) => typeof(MainWindow).GetMethod("ConnectDevice", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { tool });
                window.Show();

                // Waits until the tool has been connected, the label has left "In progress", and
                // the library has dropped the connection again.
                Assert.True(WaitFor(() => connected && state.Text != "In progress" && screwDriverLib.State == ScrewDriverState.NoConnection, 60000));
                // The label text is read before the window is disposed.
                display = state.Text;
            }

            return writes;
        }

        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            // Returns true as soon as the condition holds, or false once the deadline has passed
            // and the condition is still false.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                // OpenForms is copied into an array first, because closing a box changes the
                // collection that is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                {
                    TestSetup.CloseMessageBox(box);
                }

                if (DateTime.Now > end)
                {
                    return false;
                }

                // Pumping messages lets the window and the library make progress on this thread,
                // and the short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            return true;
        }
    }
}
