/*
 * Runs the console flasher as a child process on Intel HEX files that the tests build record by
 * record. Flash sets or removes ATJNIISP_DEVICE_DIR to decide whether a simulated device exists,
 * then collects stdout and stderr. The assertions check the flasher's status messages and read the
 * flash and EEPROM files the simulation writes. Each test gets its own temporary folder, which
 * Dispose deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The console flasher (004) started as 003 starts it, on the simulated ATmega32U4 of the AtJniIsp stand-in,
    /// whose flash and EEPROM lie as files in the folder named by ATJNIISP_DEVICE_DIR.
    /// </summary>
    public class FlashingTests : IDisposable
    {
        /// <summary>
        /// The 18 bytes are split into a 16-byte record and a 2-byte record.
        /// </summary>
        private static readonly byte[] Code = { 0x0C, 0x94, 0x34, 0x00, 0x0C, 0x94, 0x51, 0x00, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF0, 0x11, 0x22 };

        /// <summary>
        /// Each test instance gets a unique temporary folder with a device subfolder for the
        /// simulated flash and EEPROM files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "FlashingTests-" + Guid.NewGuid().ToString("N"));

        public FlashingTests()
        {
            Directory.CreateDirectory(Path.Combine(this.folder, "device"));
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void FlashWritesTheHexDataIntoTheTargetAndVerifiesIt()
        {
            // Two contiguous data records, at 0x0100 with 16 bytes and at 0x0110 with 2 bytes,
            // then the end-of-file record of type 1.
            string hexFile = this.WriteHexFile(Record(0x0100, 0, Code.Take(16).ToArray()), Record(0x0110, 0, Code.Skip(16).ToArray()), Record(0, 1));

            var (output, error) = this.Flash(hexFile, true);

            Assert.Equal("", error);
            Assert.Contains("Programming flash done with success (FLASHING OK)", output);
            Assert.Contains("Verifying flash done with success(FLASH OK)", output);
            Assert.Contains("Switching to application done with success", output);
            byte[] flash = File.ReadAllBytes(Path.Combine(this.folder, "device", "flash.bin"));
            Assert.Equal(Code, flash.Skip(0x100).Take(Code.Length));
            // After a successful run, the first EEPROM byte reads 0x55.
            Assert.Equal(0x55, File.ReadAllBytes(Path.Combine(this.folder, "device", "eeprom.bin"))[0]);
        }

        [Fact]
        public void HexFileWithBadChecksumIsReportedAndLeavesTheApplicationInvalid()
        {
            string badRecord = Record(0x0110, 0, Code.Skip(16).ToArray());
            // The last two hex digits of the record are its checksum, and here they are replaced
            // by 00.
            badRecord = badRecord.Substring(0, badRecord.Length - 2) + "00";
            string hexFile = this.WriteHexFile(Record(0x0100, 0, Code.Take(16).ToArray()), badRecord, Record(0, 1));

            var (output, error) = this.Flash(hexFile, true);

            Assert.Contains("Parsing HEX file failed with Exit Code(STATUS_INVALID_HEX_FILE_CHECKSUM)", error);
            Assert.DoesNotContain("FLASHING OK", output);
            // The first EEPROM byte reads 0xFF after a failed parse.
            Assert.Equal(0xFF, File.ReadAllBytes(Path.Combine(this.folder, "device", "eeprom.bin"))[0]);
        }

        [Fact]
        public void FlashWithoutDeviceFailsAfterTheRetries()
        {
            // With no device folder set, the flasher keeps waiting for the device and reports that
            // none was found.
            string hexFile = this.WriteHexFile(Record(0, 0, Code), Record(0, 1));

            var (output, error) = this.Flash(hexFile, false);

            Assert.Contains("Waiting device ready signal", output);
            Assert.Contains("Open communication port failed with Exit Code(STATUS_NO_USB_DEVICE_FOUND_ERROR)", error);
            Assert.DoesNotContain("FLASHING OK", output);
        }

        /// <summary>
        /// One Intel HEX record: length, address, type, data and the two's complement checksum
        /// </summary>
        private static string Record(int address, byte type, params byte[] data)
        {
            var bytes = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, type }.Concat(data).ToList();
            // The checksum byte makes all bytes sum to zero modulo 256. For Record(0, 1) the bytes
            // are 00 00 00 01, which sum to 1, and -1 cast to a byte is 0xFF, giving :00000001FF.
            bytes.Add((byte)-bytes.Sum(b => b));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private string WriteHexFile(params string[] records)
        {
            string path = Path.Combine(this.folder, "firmware.hex");
            File.WriteAllLines(path, records);
            return path;
        }

        private (string Output, string Error) Flash(string hexFile, bool withDevice)
        {
            // The runner shadow-copies assemblies; the flasher must start from its build folder, beside libAtJniIsp.so.
            string flasher = new Uri(typeof(Ixdalin.Exact.FlashingApplication.Program).Assembly.CodeBase).LocalPath;
            // The hex path is quoted so that a temporary path with spaces stays one argument, and
            // the second argument is the culture.
            var start = new ProcessStartInfo(flasher, "\"" + hexFile + "\" en-US")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The child would otherwise inherit any ATJNIISP_DEVICE_DIR of the test process, so
            // the no-device case removes it first.
            start.EnvironmentVariables.Remove("ATJNIISP_DEVICE_DIR");
            if (withDevice)
            {
                start.EnvironmentVariables["ATJNIISP_DEVICE_DIR"] = Path.Combine(this.folder, "device");
            }

            using (var process = Process.Start(start))
            {
                // Stderr is read asynchronously while stdout is read to its end, so a full stderr
                // pipe cannot block the child while this thread waits on stdout.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A byte order mark and line breaks are trimmed, which lets the success test
                // compare the error text with an empty string.
                return (output, error.Result.Trim('\uFEFF', '\r', '\n'));
            }
        }
    }
}
