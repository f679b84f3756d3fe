using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.Parameter.Base.UserControls;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.ParameterGeneric;
using Ixdalin.Exact.Calibration.UserInterface;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.Exact.UserInterface.UserControls;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

// The calibration library and the parameter editors share static state with the access level
// handler that other tests change, so the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixdalin.Tests
{
    /// <summary>
    /// The parameter jobs of the calibration library (001) with its tabbed editor, joined as
    /// ScrewDriverLib and MainWindow join them, on the simulated EXACT 12V tool.
    /// </summary>
    public class CalibrationTests
    {
        [Fact]
        public void ReadAllShowsOneTabPerGroupAndOneEditorPerParameter()
        {
            using (var configurator = new Configurator())
            {
                configurator.ReadAll();

                CalibrationParametersBase parameters = configurator.Calibration.Parameters;
                var groups = parameters.AllParameterGroups.Where(group => group.Parameters.Count > 0).ToList();
                Assert.Equal(groups.Select(group => group.ParameterGroupName), configurator.Tabbed.tabControlParameters.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Equal(groups.SelectMany(group => group.Parameters).Select(parameter => parameter.ToString()), configurator.Editors.Select(editor => editor.CurrentParameter.ToString()));
                Assert.Equal("ANGLE EXACT 12V-12-400", configurator.Editor("DeviceType").Controls.OfType<TextBox>().Single().Text);
                Assert.Equal(0.7M, configurator.Editor("RestartProtection").Controls.OfType<NumericUpDown>().Single().Value);
                // The simulated tool does not know the PTID: its editor is greyed out.
                Assert.Contains("PTID", CalibrationLib.FailReadParameters);
                Assert.False(configurator.Editor("PTID").Enabled);
                Assert.True(configurator.Editor("DeviceType").Enabled);
            }
        }

        [Fact]
        public void ValueChangedInItsEditorIsWrittenToTheTool()
        {
            using (var configurator = new Configurator())
            {
                configurator.ReadAll();

                configurator.Editor("RestartProtection").Controls.OfType<NumericUpDown>().Single().Value = 0.4M;
                configurator.WriteAll();

                var readBack = new ParamRestartProtection();
                configurator.Transact(new ParameterReadRequest(readBack), new ParameterReadResponse(readBack));
                Assert.Equal(0.4M, readBack.PhysicalValue);
            }
        }

        [Fact]
        public void UnwrittenChangeMarksItsTabAndIsFoundBeforeDisconnect()
        {
            using (var configurator = new Configurator())
            {
                configurator.ReadAll();
                int markBefore = configurator.Calibration.ParameterNameValue("General");
                bool unwrittenBefore = configurator.Calibration.UnwrittenChangesAvailable;

                configurator.Editor("RestartProtection").Controls.OfType<NumericUpDown>().Single().Value = 0.4M;

                Assert.Equal(1, markBefore);
                Assert.False(unwrittenBefore);
                Assert.Equal(0, configurator.Calibration.ParameterNameValue("General"));
                Assert.Equal(1, configurator.Calibration.ParameterNameValue("Identification"));
                Assert.True(configurator.Calibration.UnwrittenChangesAvailable);
            }
        }

        [Fact]
        public void AccessLevelHidesParametersWithoutAccessAndKeepsTabsThatAreNotSelected()
        {
            using (var configurator = new Configurator())
            {
                TabControl tabs = configurator.Tabbed.tabControlParameters;
                int tabCount = tabs.TabPages.Count;
                TabPage service = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "Service");

                ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;

                Assert.NotSame(service, tabs.SelectedTab);
                Assert.Equal(tabCount, tabs.TabPages.Count);
                // 12 parameters, of which the user level may not see 4.
                Assert.Equal(8, service.Controls.OfType<PanelWithIxdalinLogo>().Single().NumberOfVisibleParameters);
                Assert.True(configurator.Editor("InventoryNumber").Controls.OfType<TextBox>().Single().ReadOnly);
                Assert.False(configurator.Editor("ServiceText").Controls.OfType<TextBox>().Single().ReadOnly);
                Assert.False(configurator.Editor("ErgoStopMode").Controls.OfType<ComboBox>().Single().Enabled);
            }
        }

        /// <summary>
        /// The main window with its tabbed editor, connected to a simulated EXACT 12V tool and
        /// signed in at the user level, as ScrewDriverLib connects: connect, read the OEM code and
        /// the device type, log in with seed and key, then choose the generic interface.
        /// </summary>
        private sealed class Configurator : IDisposable
        {
            private readonly AutoResetEvent replied = new AutoResetEvent(false);
            private readonly Sequencer sequencer;
            private readonly Form window = new Form { Size = new Size(900, 600) };
            private Service reply;
            private bool writingCompleted;

            public Configurator()
            {
                this.sequencer = new Sequencer(new UsbTransportProtocol(new MockDeviceGeneric()));
                this.sequencer.OnSequenceProgress += this.SequencerOnSequenceProgress;
                this.Transact(new ConnectRequest(), new ConnectResponse());
                var oemCode = new ParamOemCode();
                this.Transact(new ParameterReadRequest(oemCode), new ParameterReadResponse(oemCode));
                var deviceType = new ParamDeviceType { CheckForValidValue = false };
                this.Transact(new ParameterReadRequest(deviceType), new ParameterReadResponse(deviceType));
                ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
                ParameterAccessLevelHandler.SecurityKey = -889278466;
                var seed = (SeedResponse)this.Transact(new SeedRequest(), new SeedResponse()).Response;
                Assert.IsType<KeyResponse>(this.Transact(new KeyRequest(seed.Seed), new KeyResponse(0)).Response);

                this.Tabbed = new TabbedCalibrationUserControl { Dock = DockStyle.Fill };
                this.Calibration = this.Tabbed.calibrationLib;
                this.window.Controls.Add(this.Tabbed);
                this.window.Show();
                this.Calibration.ReadingDone += (sender, e) => this.window.Invoke(new MethodInvoker(() =>
                {
                    this.Tabbed.RefreshUI();
                    this.Tabbed.DisableUnreadParameters();
                }));
                this.Calibration.WritingCompleted += (sender, e) => this.writingCompleted = true;
                this.Calibration.loadingaborteventnew += (sender, e) => { };
                this.Calibration.savingstarteventnew += (sender, e) => { };
                this.Tabbed.ChangeColourTab += (sender, e) => this.Calibration.PrepareUpdateDictionary(this.Calibration.Parameters);
                this.Calibration.SetGenericInterface();
                this.Tabbed.SetDrawableMode("GenericInterface");
                this.Calibration.softwareVersion = "12";
                this.Calibration.UpdatedSequencer(this.sequencer);
                this.Tabbed.LoadSettings(this.Calibration.Parameters);
            }

            public TabbedCalibrationUserControl Tabbed { get; private set; }

            public CalibrationLib Calibration { get; private set; }

            public IEnumerable<BaseParameterUserControl> Editors
            {
                get { return this.Tabbed.tabControlParameters.TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<PanelWithIxdalinLogo>().Single().Controls.OfType<BaseParameterUserControl>().Reverse()); }
            }

            public BaseParameterUserControl Editor(string dataIdentifier)
            {
                return this.Editors.Single(editor => editor.CurrentParameter.ToString() == dataIdentifier);
            }

            public Service Transact(BaseRequest request, BaseResponse response)
            {
                this.sequencer.AddService(request, response);
                Assert.True(this.replied.WaitOne(5000), "The tool did not answer.");
                return this.reply;
            }

            public void ReadAll()
            {
                this.Calibration.ReadAllParameters();
                this.PumpUntil(() => CalibrationLib.initailReadingDonevariable);
            }

            public void WriteAll()
            {
                this.Calibration.WriteAllParameters();
                this.PumpUntil(() => this.writingCompleted && this.Calibration.State == CalibrationState.Idle);
            }

            public void Dispose()
            {
                this.sequencer.Stop();
                this.window.Dispose();
            }

            /// <summary>
            /// Keeps the window responsive and confirms the result boxes the library shows.
            /// </summary>
            private void PumpUntil(Func<bool> done)
            {
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!done())
                {
                    Assert.True(DateTime.Now < end, "The job did not finish.");
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                    {
                        TestSetup.CloseMessageBox(box);
                    }
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }

            /// <summary>
            /// While the library reads or writes, the replies go to it, as ScrewDriverLib hands them
            /// on; the other replies answer Transact.
            /// </summary>
            private void SequencerOnSequenceProgress(object sender, SequencerEventArgs args)
            {
                if (args.Action != SequencerAction.Receive || args.State != SequencerState.Success)
                {
                    return;
                }
                if (this.Calibration != null && this.Calibration.State != CalibrationState.Idle)
                {
                    this.Calibration.EvaluateService(args.CurrentService);
                }
                else
                {
                    this.reply = args.CurrentService;
                    this.replied.Set();
                }
            }
        }
    }
}
