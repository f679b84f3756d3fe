/*
 * Tests the device selection dialog with and without the simulated tools, and the byte-level
 * protocol of both mock devices. Frame builds each frame as a length byte, the body and a
 * complemented byte sum. Tool sends one framed request at a time. It collects replies from
 * OnDataReceived in a blocking queue and returns each reply body without its length and checksum.
 * LogIn repeats the library's sign-in exchange before the write and read checks.
 * ExactDevice.MockDevicesEnabled is static and is set back to false in finally.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.UsbLibrary.Devices;
using Ixdalin.UsbLibrary.Devices.Exact;
using Ixdalin.UsbLibrary.Devices.Mock;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The tool selection (008) and the simulated tools that a program started with /mock offers
    /// there. Here the Windows API stand-in reports no USB device.
    /// </summary>
    public class UsbLibraryTests
    {
        /// <summary>
        /// The key constants ScrewDriverLib logs in with: user level on an EXACT 12V tool, service
        /// (admin) level on an old tool.
        /// </summary>
        private const int Exact12UserKey = -889278466;
        /// <summary>
        /// Used by the old-tool test with seed identifier 0x40.
        /// </summary>
        private const int OldToolServiceKey = 587536777;

        [Fact]
        public void SelectDialogWithMocksListsBothSimulatedToolsAndReturnsTheChosenOne()
        {
            // The flag is static, so it is reset in finally to keep other tests from seeing the
            // mocks.
            ExactDevice.MockDevicesEnabled = true;
            try
            {
                using (var dialog = new ExactDeviceSelectDialog())
                {
                    var list = (ListBox)dialog.Controls["listBoxUsbDevices"];
                    // Shown fires once the dialog is running modally. Selecting index 1 and
                    // clicking OK makes ShowDialog return OK.
                    dialog.Shown += (s, e) =>
                    {
                        list.SelectedIndex = 1;
                        ((Button)dialog.Controls["buttonOK"]).PerformClick();
                    };

                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    Assert.Equal(2, list.Items.Count);
                    // The generic mock is listed first, so index 1 is MockDevice.
                    Assert.IsType<MockDeviceGeneric>(list.Items[0]);
                    Assert.IsType<MockDevice>(dialog.SelectedDevice);
                    Assert.Equal("1234567890: Vector, MockDevice", dialog.SelectedDevice.ToString());
                }
            }
            finally
            {
                ExactDevice.MockDevicesEnabled = false;
            }
        }

        [Fact]
        public void SelectDialogWithoutMocksListsNoDeviceHere()
        {
            // Rebuilds the device filter and searches for HID devices before the dialog fills its
            // list.
            ExactDevice.InitFilter();
            DeviceManager.Instance.SearchForHidDevices();

            using (var dialog = new ExactDeviceSelectDialog())
            {
                Assert.Empty(ExactDevice.GetAvailableDevices());
                Assert.Empty(((ListBox)dialog.Controls["listBoxUsbDevices"]).Items);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EachRequestIsAnsweredOnceAndABadChecksumWithIncorrectChecksum(bool generic)
        {
            IHidDevice device = generic ? (IHidDevice)new MockDeviceGeneric() : new MockDevice();
            var replies = new List<List<byte>>();
            // The 100 ms sleep makes the mock wait on a slow receiver, so a reply sent twice would
            // still arrive within the test's wait.
            device.OnDataReceived += (s, e) =>
            {
                lock (replies)
                {
                    replies.Add(e.Data.ToList());
                }
                // A slow receiver, as the sequencer can be.
                Thread.Sleep(100);
            };

            // The good frame is 05 01 10 00 with checksum ~0x16, which is 0xE9. XOR with 0xFF
            // makes the last byte 0x16, so the sum check fails.
            var badFrame = Frame(1, 0x10, 0x00);
            badFrame[badFrame.Count - 1] ^= 0xFF;
            device.SendData(badFrame);
            // WaitForReplies never fails by itself; a missing reply shows up in the final
            // assertion.
            WaitForReplies(replies, 1);
            device.SendData(Frame(2, 0x10, 0x00));
            WaitForReplies(replies, 2);
            // A repeated reply would arrive in this time.
            Thread.Sleep(300);

            // Exactly two replies are expected in order: the error frame for the bad checksum,
            // then the positive reply to the good request.
            Assert.Equal(new[] { Frame(1, 0x7F, 0x13), Frame(2, 0x50, 0x00) }, replies);
        }

        [Fact]
        public void OldToolAcceptsTheLibrarysKeyAndKeepsTheWholeCoverageRotationAngle()
        {
            var tool = new Tool(new MockDevice());
            tool.LogIn(0x40, OldToolServiceKey);

            // The four data bytes 00 00 01 2C (300) are written and then read back unchanged, so
            // all four bytes are kept.
            Assert.Equal(new byte[] { 1, 0x6E, 0x34 }, tool.Send(0x2E, 0x34, 0x00, 0x00, 0x01, 0x2C));
            Assert.Equal(new byte[] { 1, 0x62, 0x34, 0x00, 0x00, 0x01, 0x2C }, tool.Send(0x22, 0x34));
        }

        [Fact]
        public void GenericToolKeepsTheWholeCoverageRotationAngleAndTheFlashCheckChangesNoSetting()
        {
            var tool = new Tool(new MockDeviceGeneric());
            tool.LogIn(0x10, Exact12UserKey);

            Assert.Equal(new byte[] { 1, 0x6E, 0x24 }, tool.Send(0x2E, 0x24, 0x00, 0x00, 0x01, 0x2C));
            Assert.Equal(new byte[] { 1, 0x62, 0x24, 0x00, 0x00, 0x01, 0x2C }, tool.Send(0x22, 0x24));
            // The 0x90 value is read before and after the 0x2E 0xD5 request with no data, and both
            // reads must be equal.
            var lsMotorSpeed = tool.Send(0x22, 0x90);
            Assert.Equal(new byte[] { 1, 0x6E, 0xD5 }, tool.Send(0x2E, 0xD5));
            Assert.Equal(lsMotorSpeed, tool.Send(0x22, 0x90));
        }

        private static void WaitForReplies(List<List<byte>> replies, int count)
        {
            // Waits at most 100 × 50 ms, which is 5 s, and returns as soon as enough replies are
            // listed.
            for (int i = 0; i < 100 && replies.Count < count; i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A request or reply frame: length, the body, then the complemented byte sum.
        /// </summary>
        private static List<byte> Frame(params byte[] body)
        {
            // The length byte counts the body plus two. Frame(2, 0x50, 0x00) starts with 5.
            var frame = new List<byte> { (byte)(body.Length + 2) };
            frame.AddRange(body);
            // The sum is computed as an int, complemented, and the cast keeps only its low 8 bits.
            frame.Add((byte)~frame.Sum(b => b));
            return frame;
        }

        /// <summary>
        /// Sends requests to a simulated tool one at a time and returns the reply bodies.
        /// </summary>
        private sealed class Tool
        {
            /// <summary>
            /// Replies are added on the device's thread and taken in order by Send.
            /// </summary>
            private readonly BlockingCollection<List<byte>> replies = new BlockingCollection<List<byte>>();
            private readonly IHidDevice device;

            public Tool(IHidDevice device)
            {
                this.device = device;
                device.OnDataReceived += (s, e) => this.replies.Add(e.Data.ToList());
            }

            public List<byte> Send(params byte[] serviceDidAndData)
            {
                // Each request body starts with the byte 1, which the expected reply bodies also
                // begin with.
                this.device.SendData(Frame(new byte[] { 1 }.Concat(serviceDidAndData).ToArray()));
                Assert.True(this.replies.TryTake(out var reply, 5000));
                // Drops the length byte and the checksum. A reply of 05 01 50 00 plus its checksum
                // returns 01 50 00.
                return reply.GetRange(1, reply.Count - 2);
            }

            /// <summary>
            /// Connect, OEM code, device type, then seed and key as ScrewDriverLib does it.
            /// </summary>
            public void LogIn(byte seedDid, int keyConstant)
            {
                this.Send(0x10, 0x00);
                this.Send(0x22, 0x0F);
                this.Send(0x22, 0x01);
                // The seed reply body is 1, the positive code, seedDid and then four seed bytes,
                // at indexes 3 to 6.
                var seed = this.Send(0x27, seedDid);
                // The four seed bytes form a big-endian int that is XORed with the key constant.
                // Seed bytes 00 00 00 01 give the constant XOR 1.
                int key = ((seed[3] << 24) | (seed[4] << 16) | (seed[5] << 8) | seed[6]) ^ keyConstant;
                // The key is sent big-endian under the identifier after seedDid. The tool must
                // answer with 1, 0x67 and that identifier.
                var reply = this.Send(0x27, (byte)(seedDid + 1), (byte)(key >> 24), (byte)(key >> 16), (byte)(key >> 8), (byte)key);
                Assert.Equal(new byte[] { 1, 0x67, (byte)(seedDid + 1) }, reply);
            }
        }
    }
}
