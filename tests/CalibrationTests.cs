/*
 * Tests that build the calibration editor on a hidden form and connect it to a simulated tool.
 * Each test reads or writes through the calibration library, then checks the tabs, editors and
 * flags it leaves behind. Reading must finish before editors are inspected. The library's static
 * flags and the access level persist between tests.
 */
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
            var tool = new MockDeviceGeneric();
            // Dropping one stored parameter from the simulated tool makes its read fail. The
            // FailReadParameters and Enabled checks below depend on that.
            tool.Settings.StoredParameters.Remove(0xD4);
            using (var configurator = new Configurator(tool))
            {
                configurator.ReadAll();

                CalibrationParametersBase parameters = configurator.Calibration.Parameters;
                // Groups without parameters get no tab, so they are filtered out before the names
                // are compared in tab order.
                var groups = parameters.AllParameterGroups.Where(group => group.Parameters.Count > 0).ToList();
                Assert.Equal(groups.Select(group => group.ParameterGroupName), configurator.Tabbed.tabControlParameters.TabPages.Cast<TabPage>().Select(page => page.Text));
                // Editors must come out in group order and then parameter order, one editor for
                // each parameter.
                Assert.Equal(groups.SelectMany(group => group.Parameters).Select(parameter => parameter.ToString()), configurator.Editors.Select(editor => editor.CurrentParameter.ToString()));
                Assert.Equal("ANGLE EXACT 12V-12-400", configurator.Editor("DeviceType").Controls.OfType<TextBox>().Single().Text);
                Assert.Equal(0.7M, configurator.Editor("RestartProtection").Controls.OfType<NumericUpDown>().Single().Value);
                // The simulated tool lacks the WAL fade-out: its editor is greyed out.
                Assert.Equal(new[] { "WorkAreaLightFadeOut" }, CalibrationLib.FailReadParameters);
                Assert.False(configurator.Editor("WorkAreaLightFadeOut").Enabled);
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

                // The fresh parameter object is read through its own request, so the value comes
                // from the tool and not from the editor's copy.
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
                // General reads 1 before the edit and 0 after it, while Identification stays at 1.
                // Only the tab holding the changed editor is marked.
                int markBefore = configurator.Calibration.ParameterNameValue("General");
                // Captured before the edit, because editing the value sets this flag.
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
            // No ReadAll here: the tabs and editors already exist from the settings loaded in the
            // constructor.
            using (var configurator = new Configurator())
            {
                TabControl tabs = configurator.Tabbed.tabControlParameters;
                int tabCount = tabs.TabPages.Count;
                TabPage service = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "Service");

                // Changing the static level updates the existing editors in place, without a new
                // read.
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
        private sealed class Configurator : ToolSession
        {
            /// <summary>
            /// Show creates the window handle that Invoke in the ReadingDone handler needs.
            /// </summary>
            private readonly Form window = new Form { Size = new Size(900, 600) };
            /// <summary>
            /// Set by the WritingCompleted handler and polled by WriteAll.
            /// </summary>
            private bool writingCompleted;

            public Configurator(MockDeviceGeneric tool = null)
                : base(tool ?? new MockDeviceGeneric())
            {
                this.Tabbed = new TabbedCalibrationUserControl { Dock = DockStyle.Fill };
                this.Calibration = this.Tabbed.calibrationLib;
                this.window.Controls.Add(this.Tabbed);
                this.window.Show();
                // Invoke runs the refresh on the window's thread and holds the raising thread
                // until it is done.
                this.Calibration.ReadingDone += (sender, e) => this.window.Invoke(new MethodInvoker(() =>
                {
                    this.Tabbed.RefreshUI();
                    this.Tabbed.DisableUnreadParameters();
                }));
                this.Calibration.WritingCompleted += (sender, e) => this.writingCompleted = true;
                this.Calibration.loadingaborteventnew += (sender, e) => { };
                this.Calibration.savingstarteventnew += (sender, e) => { };
                // Rebuilding the update dictionary on each tab colour change is what lets
                // unwritten edits mark their tab.
                this.Tabbed.ChangeColourTab += (sender, e) => this.Calibration.PrepareUpdateDictionary(this.Calibration.Parameters);
                this.Calibration.SetGenericInterface();
                this.Tabbed.SetDrawableMode("GenericInterface");
                this.Calibration.softwareVersion = "12";
                this.Calibration.UpdatedSequencer(this.Sequencer);
                // Builds the tabs and editors from the parameters. It comes last, after the
                // interface, drawable mode, software version and sequencer are set.
                this.Tabbed.LoadSettings(this.Calibration.Parameters);
            }

            public TabbedCalibrationUserControl Tabbed { get; private set; }

            public IEnumerable<BaseParameterUserControl> Editors
            {
                // Each panel's editors are reversed so the sequence follows parameter order
                // instead of the panel's control order.
                get { return this.Tabbed.tabControlParameters.TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<PanelWithIxdalinLogo>().Single().Controls.OfType<BaseParameterUserControl>().Reverse()); }
            }

            public BaseParameterUserControl Editor(string dataIdentifier)
            {
                // Single throws when no editor, or more than one, shows that identifier.
                return this.Editors.Single(editor => editor.CurrentParameter.ToString() == dataIdentifier);
            }

            public void ReadAll()
            {
                this.Calibration.ReadAllParameters();
                // The flag is static and set by the library. The wait must let this thread handle
                // messages, because the ReadingDone handler invokes onto it.
                PumpUntil(() => CalibrationLib.initailReadingDonevariable);
            }

            public void WriteAll()
            {
                this.Calibration.WriteAllParameters();
                // Waits for both the completion event and the Idle state before the tool is read
                // again.
                PumpUntil(() => this.writingCompleted && this.Calibration.State == CalibrationState.Idle);
            }

            public override void Dispose()
            {
                // The session is released before the window that hosts the editor is disposed.
                base.Dispose();
                this.window.Dispose();
            }
        }
    }
}
