/*
 * Drives ScrewDriverLib with MockDeviceGeneric as the tool: connecting, disconnecting, saving and
 * loading configuration files, and building new configurations without a tool. The library opens
 * modal dialogs on the test thread. AnswerDialog answers them with a Windows Forms timer that is
 * started before the job, so it ticks inside the dialog's modal loop, finds the dialog among the
 * open forms and works its controls. ConnectAndReadAll closes the message boxes the library shows
 * while connecting and waits for the sequencer's last exchange. Each configuration file goes to
 * the temp folder under a unique name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.ScrewDriver.UserInterface;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;
using static Ixdalin.Tests.TestSetup;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The jobs of ScrewDriverLib (005) with MockDeviceGeneric as the tool and the library's own
    /// dialogs answered through their controls (under Xvfb).
    /// </summary>
    public class ScrewDriverTests
    {
        [Fact]
        public void ConnectRunsTheConnectChainAndReportsConnected()
        {
            ScrewDriverLib lib = new ScrewDriverLib();
            List<string> boxTitles = new List<string>();

            ScrewDriverStateChangedEventArgs change = ConnectAndReadAll(lib, boxTitles);

            // change holds the last transition seen, which is from ConnectInProgress to Connected.
            Assert.Equal(ScrewDriverState.ConnectInProgress, change.OldState);
            Assert.Equal(ScrewDriverState.Connected, change.NewState);
            Assert.Equal("ANGLE EXACT 12V-12-400", lib.DeviceDisplayName);
            Assert.True(lib.Calibration.IsGenericInterface);
            Assert.Equal(ScrewDriverState.Connected, lib.State);
            // The mock's firmware 1.3.0 is older than the 1.4.0 this library version (5.2.6.0) expects.
            Assert.Contains("Warning", boxTitles);
        }

        [Fact]
        public void DisconnectEndsInTheDisconnectedState()
        {
            ScrewDriverLib lib = new ScrewDriverLib();
            ConnectAndReadAll(lib);
            ScrewDriverStateChangedEventArgs change = null;
            // This handler is subscribed after the connect has finished, so change only sees
            // transitions caused by Disconnect.
            lib.ConnectionStateChanged += (sender, e) => change = e;

            Assert.True(lib.Disconnect());

            // Disconnect returns before the state reaches NoConnection, so the state is polled for
            // up to 10 s.
            Assert.True(WaitFor(() => lib.State == ScrewDriverState.NoConnection, 10000));
            Assert.Equal(ScrewDriverState.NoConnection, change.NewState);
            Assert.Null(lib.DiagSequencer);
            Assert.False(lib.Calibration.IsGenericInterface);
        }

        [Fact]
        public void SavedConfigurationOpensWithTheSameValues()
        {
            ScrewDriverLib lib = new ScrewDriverLib();
            // The text must equal an item of the dialog's combo box exactly.
            ChooseNewConfiguration(lib, "(Angle)Exact 12V (firmware 1.3.15)(CFG V5.2)");
            ((CalibrationParametersExact12)lib.Calibration.Parameters).General.ChangeInDirectionPause.Value = 14;
            // file is saved before the load and copy after it. Equal texts show that the load
            // restored everything the save writes.
            string file = NewFileName(".xml6"), copy = NewFileName(".xml6");
            // SaveSettings returns nothing, so it is wrapped to fit the Func<bool> that
            // AnswerDialog expects.
            AnswerFileDialog(file, () => { lib.SaveSettings(); return true; });
            ((CalibrationParametersExact12)lib.Calibration.Parameters).General.ChangeInDirectionPause.Value = 4;

            // The value was set back to 4 after saving, so reading 14 afterwards can only come
            // from the loaded file.
            Assert.True(AnswerFileDialog(file, lib.LoadSettings));

            Assert.Equal(14, ((CalibrationParametersExact12)lib.Calibration.Parameters).General.ChangeInDirectionPause.Value);
            AnswerFileDialog(copy, () => { lib.SaveSettings(); return true; });
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));
        }

        [Fact]
        public void ConfigurationOfTheOtherModelIsRecognisedByTheFallback()
        {
            ScrewDriverLib lib = new ScrewDriverLib();
            ChooseNewConfiguration(lib, "Exact ION 18V 6Stufig (CFG V4)");
            string file = NewFileName(".xml6");
            AnswerFileDialog(file, () => { lib.SaveSettings(); return true; });
            lib.ResetInterFaceDetectionName();

            Assert.True(AnswerFileDialog(file, lib.LoadSettings));

            // A 6-step ION file loads as CalibrationParametersGeneric. The static Opened flags
            // record which kind of file was opened last.
            Assert.IsType<CalibrationParametersGeneric>(lib.Calibration.Parameters);
            Assert.True(ScrewDriverLib.OpenedExactION6stepFile);
            Assert.False(ScrewDriverLib.OpenedExact12File);
        }

        [Fact]
        public void UnreadableConfigurationIsRejected()
        {
            ScrewDriverLib lib = new ScrewDriverLib();
            string file = NewFileName(".xml6");
            // The file is valid XML but holds no configuration, and LoadSettings returns false for
            // it.
            File.WriteAllText(file, "<NoConfiguration/>");

            Assert.False(AnswerFileDialog(file, lib.LoadSettings));
        }

        [Fact]
        public void NewConfigurationWithoutToolBuildsTheChosenModel()
        {
            ScrewDriverLib lib = new ScrewDriverLib();

            Assert.True(ChooseNewConfiguration(lib, "Exact ION 18V 4Stufig (CFG V3)"));

            Assert.IsType<CalibrationParameters>(lib.Calibration.Parameters);
            Assert.True(ScrewDriverLib.OpenedExactION4StepFile);
            // Closing the dialog without accepting it makes CreateEmptySettingsWhenNoToolConnected
            // return false.
            Assert.False(AnswerDialog<NewFileSelectDialog>(dialog => dialog.Close(), lib.CreateEmptySettingsWhenNoToolConnected));
        }

        /// <summary>
        /// Signs in as the Configurator does (User, default password), connects the mock and waits
        /// until the library has read all parameters and reports Connected. The message boxes the
        /// library shows on the sequencer thread are closed; their titles are returned.
        /// </summary>
        private static ScrewDriverStateChangedEventArgs ConnectAndReadAll(ScrewDriverLib lib, List<string> boxTitles = null)
        {
            // Fails the test at once if the password check rejects these values.
            Assert.True(ParameterAccessLevelHandler.IsValidPassword(ParameterAccessLevel.User, "CAFEAFFE", "", "", "", ""));
            ScrewDriverStateChangedEventArgs change = null;
            // A list is always used, even when the caller asks for no titles.
            List<string> titles = boxTitles ?? new List<string>();
            // The value -1 means reading is not done yet. ReadingDone replaces it with the number
            // of boxes noted up to that point.
            int boxesBeforeReadResult = -1;
            bool mcuErrorRead = false;
            lib.ConnectionStateChanged += (sender, e) => change = e;
            lib.Calibration.ReadingDone += (sender, e) => boxesBeforeReadResult = titles.Count;

            // DiagSequencer is subscribed to only after Connect, which the code relies on to
            // provide it.
            lib.Connect(new MockDeviceGeneric());
            // After reading, the library asks the generic tool for its MCU error state; that is the
            // last exchange of the connect.
            lib.DiagSequencer.OnSequenceProgress += (sender, e) => mcuErrorRead |= e.Action == SequencerAction.Receive && e.CurrentService.Request is McuErrorMessageRequest;

            // Every poll closes open boxes and then waits for a box that appears after reading.
            // For example, if one box was noted when reading finished, the wait ends once two
            // titles are listed; it gives up after 60 s.
            Assert.True(WaitFor(() => { CloseMessageBoxes(titles); return boxesBeforeReadResult >= 0 && titles.Count > boxesBeforeReadResult; }, 60000));
            // Connected alone is not enough: the receipt of the MCU error reply must also have
            // been seen.
            Assert.True(WaitFor(() => mcuErrorRead && lib.State == ScrewDriverState.Connected, 10000));
            return change;
        }

        private static bool ChooseNewConfiguration(ScrewDriverLib lib, string tool)
        {
            // The dialog must contain exactly one ComboBox. Accepting the dialog builds the chosen
            // model.
            return AnswerDialog<NewFileSelectDialog>(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single().SelectedItem = tool;
                ((Button)dialog.AcceptButton).PerformClick();
            }, lib.CreateEmptySettingsWhenNoToolConnected);
        }

        /// <summary>
        /// Types the path into the file name box of the (Mono) file dialog and presses Save/Open.
        /// </summary>
        private static bool AnswerFileDialog(string path, Func<bool> job)
        {
            // The predicate narrows the open modal forms to the file dialog by its type name.
            return AnswerDialog<Form>(dialog =>
            {
                // Only boxes whose exact type is ComboBox count, which leaves out subclasses. The
                // last of them takes the path.
                dialog.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            }, job, form => form.GetType().FullName.Contains("DialogForm"));
        }

        /// <summary>
        /// Runs the job, which shows a modal dialog on this thread; a timer in that dialog's
        /// message loop answers it.
        /// </summary>
        private static bool AnswerDialog<T>(Action<T> answer, Func<bool> job, Func<T, bool> isDialog = null) where T : Form
        {
            // A Windows Forms timer ticks on this thread's message loop, which keeps running while
            // the job blocks in ShowDialog.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The most recently opened matching modal form is answered. If there is none
                    // yet, the timer keeps ticking.
                    T dialog = Application.OpenForms.OfType<T>().LastOrDefault(form => form.Modal && (isDialog == null || isDialog(form)));
                    if (dialog != null)
                    {
                        // Stopping before answering keeps a later tick from answering the same
                        // dialog twice.
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                // If the job shows no dialog, it simply returns and the timer is disposed unused.
                return job();
            }
        }

        private static string NewFileName(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "ScrewDriverTests_" + Guid.NewGuid().ToString("N") + extension);
        }
    }
}
