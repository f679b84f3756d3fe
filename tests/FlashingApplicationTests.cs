/*
 * Starts the console flasher as a separate process with one argument instead of the two it needs,
 * and checks that it only prints its usage line.
 */
using System.Diagnostics;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The console flasher (004) started as a user would start it.
    /// </summary>
    public class FlashingApplicationTests
    {
        [Fact]
        public void MainWithWrongArgumentCountPrintsUsageAndFlashesNothing()
        {
            // The flasher is started from its assembly's location, with only the hex file as its
            // argument.
            var start = new ProcessStartInfo(typeof(Ixdalin.Exact.FlashingApplication.Program).Assembly.Location, "firmware.hex")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                // The output is trimmed, so trailing newlines do not affect the comparison.
                Assert.Equal("Usage: Ixdalin.Exact.DFUexample.exe hexfile culture", output.Trim());
            }
        }
    }
}
