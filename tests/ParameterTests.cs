/*
 * Checks the calibration library's parameter sets against the simulated tools, and checks single
 * parameters directly. The first two tests go through the nested Tool. Tool builds a
 * CalibrationLib on a mock device, hands it the sequencer of its ToolSession base, then runs a
 * full read or write until the library's completion events fire. The remaining tests build
 * parameter objects alone and call OnDataLoaded before relying on the rules between parameters.
 * Some tests set the static ParameterAccessLevelHandler.AccessLevel first, because that value is
 * shared by every test in the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration;
using Ixdalin.Exact.Calibration.Parameter.Identification.OemCode;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.Calibration.Parameter.ModeLock;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep;
using Ixdalin.Exact.Calibration.ParameterGeneric.IdentificationGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The parameter sets of the calibration library (001): read and written through CalibrationLib
    /// as ScrewDriverLib joins it, on the simulated tools, and the rules their parameters keep.
    /// </summary>
    public class ParameterTests
    {
        [Fact]
        public void ReadAllFillsTheStepsOfTheGenericTool()
        {
            // The generic interface is chosen here, and the cast below expects it to yield
            // CalibrationParametersExact12. The specific interface in the next test yields
            // CalibrationParameters instead.
            using (var tool = new Tool(new MockDeviceGeneric(), lib => lib.SetGenericInterface()))
            {
                tool.ReadAll();

                var parameters = (CalibrationParametersExact12)tool.Calibration.Parameters;
                Assert.Equal("ANGLE EXACT 12V-12-400", parameters.IdentificationData.DeviceType.Value);
                Assert.Equal(25.37M, parameters.IdentificationData.GearRatio.PhysicalValue);
                // Activation is checked on step 0 and on step 5, so the read is shown to have
                // reached more than the first generic step.
                Assert.Equal(1, parameters.WorkingScheme.GenericStep0.Activation.Value);
                Assert.Equal(1, parameters.WorkingScheme.GenericStep5.Activation.Value);
                Assert.Equal(3600, parameters.WorkingScheme.GenericStep1.CoverageRotationAngle.PhysicalValue);
                Assert.Equal(0.1M, parameters.WorkingScheme.GenericStep4.CoverageTime.PhysicalValue);
                // The tool's gear ratio sets the speed range: 17000 / 25.37 rounds to 670.
                Assert.Equal(670, parameters.WorkingScheme.GenericStep3.MotorSpeed.PhysicalMaximum);
                // FailReadParameters is a static list on CalibrationLib. The test only requires
                // these two names to be absent from it, not that the list is empty.
                Assert.DoesNotContain("ImsActivation", CalibrationLib.FailReadParameters);
                Assert.DoesNotContain("FbsCoverageRotationAngle", CalibrationLib.FailReadParameters);
            }
        }

        [Fact]
        public void ChangedParameterOfTheOldToolIsWrittenAndReadBack()
        {
            var device = new MockDevice();
            // The old tool's mock is read through the specific interface, so the parameters come
            // back as the older set with named steps rather than numbered generic ones.
            using (var tool = new Tool(device, lib => lib.SetSpecificInterface()))
            {
                tool.ReadAll();
                var parameters = (CalibrationParameters)tool.Calibration.Parameters;
                Assert.Equal("ANGLE EXACT ION 8-1100", parameters.IdentificationData.DeviceType.Value);
                Assert.Equal(9.28M, parameters.IdentificationData.GearRatio.PhysicalValue);
                Assert.Equal(1, parameters.WorkingScheme.InitialMountingStep.Activation.Value);
                Assert.Equal(3600, parameters.WorkingScheme.UnboltingStep.CoverageRotationAngle.PhysicalValue);

                // Only the unbolting step's rotation direction is changed before WriteAll, so the
                // read-back below shows whether that one change reached the device.
                parameters.WorkingScheme.UnboltingStep.RotationDirection.Value = 1;
                tool.WriteAll();

                // A fresh parameter object is read with a direct request through the session,
                // bypassing the library. The value 1 can therefore only come from the mock device,
                // not from the object just changed.
                var readBack = new ParamUsRotationDirection();
                tool.Transact(new ParameterReadRequest(readBack), new ParameterReadResponse(readBack));
                Assert.Equal(1, readBack.Value);
            }
        }

        [Fact]
        public void ValueOutsideTheLimitsFallsBackToTheDefault()
        {
            // An accepted value is expected to be dropped when a later assignment lies out of
            // range. Here 600 is set first, then 36030, and the angle ends at 30 rather than at
            // 600 or at a limit.
            var angle = new ParamGenericG0CoverageRotationAngle();
            angle.PhysicalValue = 600;
            angle.PhysicalValue = 36030;
            // The mode lock follows the same pattern on its raw Value: 2 is set, then 3, and the
            // test expects 0.
            var modeLock = new ParamModeLock();
            modeLock.Value = 2;
            modeLock.Value = 3;
            // Two zero bytes handed to UpdateParameterValue are expected to be refused, which the
            // false return reports.
            var data = new List<byte> { 0x00, 0x00 };
            bool taken = modeLock.UpdateParameterValue(data);

            Assert.Equal(30, angle.PhysicalValue);
            Assert.Equal(0, modeLock.Value);
            Assert.False(taken);
        }

        [Fact]
        public void VersionOfFourBytesIsKeptAndGivesThemBackWhileOtherCountsFallBack()
        {
            var firmware = new ParamFirmwareVersion();
            // Four bytes are accepted and shown as their decimal values joined by dots in reverse
            // order, so 50, 51, 52, 53 reads as 53.52.51.50. ToByteArray gives them back in the
            // order they arrived.
            bool taken = firmware.UpdateParameterValue(new List<byte> { 50, 51, 52, 53 });
            List<byte> bytes = firmware.ToByteArray();
            var hardware = new ParamMcuHardwareVersion();
            hardware.UpdateParameterValue(new List<byte> { 97, 98, 99, 100 });
            List<byte> hardwareBytes = hardware.ToByteArray();
            // The assigned text has three dot-separated parts instead of four. After this
            // assignment and ToByteArray, the value is expected to be empty.
            hardware.Value = "a.b.c";
            hardware.ToByteArray();

            Assert.True(taken);
            Assert.Equal("53.52.51.50", firmware.Value);
            Assert.Equal(new List<byte> { 50, 51, 52, 53 }, bytes);
            Assert.Equal(new List<byte> { 97, 98, 99, 100 }, hardwareBytes);
            Assert.Equal(string.Empty, hardware.Value);
        }

        [Fact]
        public void CoverageUnitEnablesEitherTimeOrAngleOfItsStep()
        {
            // The access level is static and shared with other tests, so it is set here before any
            // Enabled flag is read.
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
            var parameters = new CalibrationParametersExact12();
            // In every test here that builds a parameter set without a tool, OnDataLoaded runs
            // before any rule between parameters is checked.
            parameters.OnDataLoaded();
            var step = parameters.WorkingScheme.GenericStep2;
            step.Activation.Value = 1;

            // Each CoverageUnit value is followed by a snapshot of both Enabled flags. The test
            // expects 1 to enable only the time, 0 only the angle, and 2 neither.
            step.CoverageUnit.Value = 1;
            bool[] time = { step.CoverageTime.Enabled, step.CoverageRotationAngle.Enabled };
            step.CoverageUnit.Value = 0;
            bool[] angle = { step.CoverageTime.Enabled, step.CoverageRotationAngle.Enabled };
            step.CoverageUnit.Value = 2;
            bool[] clutch = { step.CoverageTime.Enabled, step.CoverageRotationAngle.Enabled };
            // Switching the step off is expected to disable its CoverageUnit, while Activation
            // itself stays enabled so the step can be switched on again.
            step.Activation.Value = 0;

            Assert.Equal(new[] { true, false }, time);
            Assert.Equal(new[] { false, true }, angle);
            Assert.Equal(new[] { false, false }, clutch);
            Assert.False(step.CoverageUnit.Enabled);
            Assert.True(step.Activation.Enabled);
        }

        [Fact]
        public void GearRatioSetsTheMotorSpeedLimits()
        {
            ParameterAccessLevelHandler.AccessLevel = ParameterAccessLevel.User;
            var generic = new CalibrationParametersExact12();
            generic.OnDataLoaded();
            var old = new CalibrationParameters();
            old.OnDataLoaded();
            var speed = generic.WorkingScheme.LooseningStep.MotorSpeed;
            // The speed starts at 17000, above the range the gear ratio will give, so the test
            // shows the value being pulled into the new limits.
            speed.PhysicalValue = 17000;

            // With a ratio of 25.37, the generic step's range becomes 134 to 670, since 17000 /
            // 25.37 is about 670.08. The earlier value of 17000 ends at the maximum, 670.
            generic.IdentificationData.GearRatio.PhysicalValue = 25.37M;
            // The old set is expected to follow its own rule. Ratio 2 gives a range of 1332 to
            // 13018, which is not 17000 divided by the ratio, and its final tightening speed is
            // expected to sit at that maximum.
            old.IdentificationData.GearRatio.PhysicalValue = 2;

            Assert.Equal(new[] { 134M, 670M, 670M }, new[] { speed.PhysicalMinimum, speed.PhysicalMaximum, speed.PhysicalValue });
            var oldSpeed = old.WorkingScheme.FinalTighteningStep.MotorSpeed;
            Assert.Equal(new[] { 1332M, 13018M, 13018M }, new[] { oldSpeed.PhysicalMinimum, oldSpeed.PhysicalMaximum, oldSpeed.PhysicalValue });
        }

        [Fact]
        public void MaintenanceValuesPredefinedForAModelOfTheTableAreCounts()
        {
            var generic = new CalibrationParametersExact12();
            generic.OnDataLoaded();

            // Setting a device type found in the set's model table is expected to fill the
            // predefined maintenance counter and reset with 100000.
            generic.IdentificationData.DeviceType.Value = "ANGLE EXACT 12V-12-400";

            Assert.Equal(100000M, generic.maintenance.MaintenanceCounter.PreDefinedValue);
            Assert.Equal(100000M, generic.maintenance.MaintenanceReset.PreDefinedValue);
        }

        /// <summary>
        /// A calibration library on a simulated tool, joined as ScrewDriverLib joins it: connect,
        /// read the OEM code and device type, log in at the user level, choose the interface, and
        /// hand the replies on to the library while it reads or writes.
        /// </summary>
        private sealed class Tool : ToolSession
        {
            /// <summary>
            /// Set by either completion event and cleared before each job, so the condition passed
            /// to PumpUntil only becomes true for the job just started.
            /// </summary>
            private bool done;

            public Tool(IHidDevice device, Action<CalibrationLib> chooseInterface)
                : base(device)
            {
                var calibration = new CalibrationLib();
                // Reading and writing finish through different events, and both mark the job done.
                calibration.ReadingDone += (sender, e) => this.done = true;
                calibration.WritingCompleted += (sender, e) => this.done = true;
                calibration.loadingaborteventnew += (sender, e) => { };
                calibration.savingstarteventnew += (sender, e) => { };
                // The interface is chosen before the sequencer and the parameters are handed over.
                // This way UpdateCalibrationParameters receives the Parameters object that belongs
                // to the chosen interface.
                chooseInterface(calibration);
                calibration.softwareVersion = "12";
                calibration.UpdatedSequencer(this.Sequencer);
                calibration.UpdateCalibrationParameters(calibration.Parameters);
                this.Calibration = calibration;
            }

            public void ReadAll()
            {
                this.done = false;
                this.Calibration.ReadAllParameters();
                // A job counts as finished only when its completion event has fired and the
                // library is back in Idle; either condition alone keeps the wait going.
                PumpUntil(() => this.done && this.Calibration.State == CalibrationState.Idle);
            }

            public void WriteAll()
            {
                this.done = false;
                this.Calibration.WriteAllParameters();
                PumpUntil(() => this.done && this.Calibration.State == CalibrationState.Idle);
            }
        }
    }
}
