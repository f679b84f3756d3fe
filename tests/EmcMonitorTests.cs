/*
 * Tests the trace window and the EMC monitor by sending protocol traffic through the shared
 * LogManager singleton and reading back the rows of the window's XPTable. The trace test drives a
 * real Sequencer over a mock USB device and pumps the message loop until rows appear. The EMC test
 * builds a positive reply by hand, traces it next to its request, and then checks both the table
 * and the CSV file the monitor writes. RowsOf finds the table inside either window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.Exact.DiagnosticHandler.Communication;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.DiagnosticHandler.UserInterface;
using Ixdalin.Exact.TransportProtocol;
using Ixdalin.Logging;
using Ixdalin.Exact.Tools.XpTableExtension;
using Ixdalin.UsbLibrary.Devices.Mock;
using XPTable.Models;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The trace window and the EMC monitor (002), which show the protocol traces of the log.
    /// </summary>
    public class EmcMonitorTests
    {
        [Fact]
        public void TraceWindowShowsTheTrafficWithTheTool()
        {
            // Every log item raised while this handler is attached gets the time 22, 6, 33, 71
            // from TestSetup.SetTimestamp, which shows in the first cell as 22:06:33.071.
            EventHandler<LogItem> at33071 = (sender, item) => TestSetup.SetTimestamp(item, 22, 6, 33, 71);
            // Subscribing before the TraceForm exists puts this handler ahead of any handler the
            // form adds, because multicast delegates run in subscription order.
            LogManager.Instance.OnNewLogAvailable += at33071;
            using (var traceForm = new TraceForm())
            {
                traceForm.Show();
                // Adding the connect service to a sequencer over the mock device produces one
                // request and its reply without any further calls.
                var sequencer = new Sequencer(new UsbTransportProtocol(new MockDeviceGeneric()));
                sequencer.AddService(new ConnectRequest(), new ConnectResponse());

                RowCollection rows = RowsOf(traceForm);
                var watch = Stopwatch.StartNew();
                // Rows are added through the message loop, so the loop is pumped until both rows
                // are there or 10 seconds have passed.
                while (rows.Count < 2 && watch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                }

                sequencer.Stop();
                // LogManager.Instance is shared by the whole process, so the handler is removed
                // before the assertions, and it stays attached to no later test.
                LogManager.Instance.OnNewLogAvailable -= at33071;
                Assert.Equal("22:06:33.071", rows[0].Cells[0].Text);
                // Cells 1 and 2 hold the direction and the service text, and cell 0 holds the
                // time.
                Assert.Equal(new[] { "Tx", "Connect: Connect (Request)" }, rows[0].Cells.Skip(1).Take(2).Select(cell => cell.Text));
                Assert.Equal(new[] { "Rx", "ConnectPositive: Connect (Pos. Response)" }, rows[1].Cells.Skip(1).Take(2).Select(cell => cell.Text));
                Assert.Equal("Green", rows[1].Cells[0].ForeColor.Name);
            }
        }

        [Fact]
        public void EmcMonitorShowsRequestAndEchoedResponseAndWritesThemToCsv()
        {
            // A unique folder per run keeps the CSV file of parallel or earlier runs out of the
            // way.
            string folder = Path.Combine(Path.GetTempPath(), "EmcMonitorTests-" + Guid.NewGuid().ToString("N"));
            // Mono resolves the desktop folder from XDG_DESKTOP_DIR, so this moves the desktop
            // into the temporary folder, which the finally block deletes with everything in it.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(folder, "Desktop"));
            try
            {
                using (var monitor = new EmcMonitorForm())
                {
                    monitor.Show();
                    var request = new EMCTestingRequest();
                    // The request's own transmission bytes serve as the template for the reply, so
                    // its counter bytes are already in place to be echoed.
                    var reply = request.PrepareForTransmission(0);
                    // BitConverter reads the first two UserData bytes in the machine's byte order.
                    int counter = BitConverter.ToInt16(request.UserData.ToArray(), 0);

                    // The tool echoes the counter and puts the voltage (500 = 0x01F4) into the last two bytes.
                    reply[2] = 0x9E | 0x40;
                    reply[6] = 0x01;
                    reply[7] = 0xF4;
                    // The sum is taken as an int; ~ flips every bit, and the byte cast keeps the
                    // low 8 bits. The result is 0xFF minus the low byte of the sum of bytes 0 to
                    // 7.
                    reply[8] = (byte)~reply.Take(8).Aggregate(0, (sum, value) => sum + value);
                    // The assertions that follow run without pumping messages, so they rely on the
                    // monitor adding its rows during these Trace calls.
                    LogManager.Instance.Trace(request);
                    LogManager.Instance.Trace(BaseResponse.FromProtocolData(reply));

                    RowCollection rows = RowsOf(monitor);
                    Assert.Equal(2, rows.Count);
                    Assert.Equal(new[] { "Rx", "EMCTestingPositive: StartEMCTesting (Pos. Response)", counter.ToString() }, rows[1].Cells.Skip(1).Select(cell => cell.Text));
                    Assert.Equal("Green", rows[1].Cells[0].ForeColor.Name);
                    // The file is read while the monitor is still open, inside the using block.
                    string[] csv = File.ReadAllLines(EmcMonitorForm.EMCFileName);
                    Assert.Equal("TimeStamp,Data Dir,Counter,Voltage", csv[0]);
                    // A request row repeats the voltage of the last reply that any monitor saw.
                    Assert.Contains(",Tx," + counter + ",", csv[1]);
                    Assert.EndsWith(",Rx," + counter + ",500", csv[2]);
                }
            }
            finally
            {
                // The variable is cleared before the folder is deleted, so later tests see the
                // default desktop again.
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                Directory.Delete(folder, true);
            }
        }

        private static RowCollection RowsOf(Control window)
        {
            // The search includes child controls, and Single throws unless exactly one such table
            // is found.
            return window.Controls.Find("xpTableUserControl1", true).OfType<XpTableUserControl>().Single().XpTable.TableModel.Rows;
        }
    }
}
