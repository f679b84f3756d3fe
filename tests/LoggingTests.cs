/*
 * Checks that the central log sends messages to its subscribers and its log file as the type check
 * boxes allow, and that the log table shows them as rows. Each scenario runs through
 * RunInOwnDomain in a new application domain. The scenario stores a string array under the domain
 * data key "result", RunInOwnDomain reads it back after DoCallBack, and the domain is then
 * unloaded. LogToFileAndSubscriber returns the subscriber's lines, a "--" separator and then the
 * file's lines. ShowLogTable returns one "|"-joined string per table row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.Exact.Tools.XpTableExtension;
using Ixdalin.Logging;
using Ixdalin.Logging.UserInterface;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The central log (007). Each test runs in an application domain of its own, so that it gets a
    /// LogManager of its own and may shut it down.
    /// </summary>
    public class LoggingTests
    {
        [Fact]
        public void LogManagerSendsMessagesToFileAndSubscribersAsFiltered()
        {
            string[] result = RunInOwnDomain(LogToFileAndSubscriber);

            // The array is split at the separator. For {"Error:Disk full", "Debug:second debug
            // line", "--", f1, f2}, received gets the first two entries and Skip(1) drops the
            // "--", so file gets f1 and f2.
            string[] received = result.TakeWhile(line => line != "--").ToArray();
            string[] file = result.SkipWhile(line => line != "--").Skip(1).ToArray();
            // "first debug line" is missing because the debug box was cleared when it was logged.
            // The file assertions show that the same filter applies to the file.
            Assert.Equal(new[] { "Error:Disk full", "Debug:second debug line" }, received);
            Assert.Equal(2, file.Length);
            // Only the end of each file line is compared, so any text before the last ";" is not
            // pinned down.
            Assert.EndsWith(";Error Disk full", file[0]);
            Assert.EndsWith(";Debug second debug line", file[1]);
        }

        [Fact]
        public void LogTableShowsOneRowPerLoggedMessage()
        {
            string[] rows = RunInOwnDomain(ShowLogTable);

            Assert.Equal(3, rows.Length);
            // Each row is its cell texts joined by "|", followed by the colour name of the second
            // cell. Only the first row is compared in full.
            Assert.Equal("22:06:33.071|Connected|Black", rows[0]);
            Assert.EndsWith("|Write failed|Red", rows[1]);
            Assert.EndsWith("|Reading|Black", rows[2]);
        }

        private static void LogToFileAndSubscriber()
        {
            // A new GUID in the name keeps each run's log file apart.
            string path = Path.Combine(Path.GetTempPath(), "LoggingTests-" + Guid.NewGuid().ToString("N") + ".log");
            LogManager log = LogManager.Instance;
            // The type filters are check boxes on the log's settings user interface, and the test
            // sets them directly.
            CheckBox errors = FindCheckBox(log, "checkBoxLogErrorMessages");
            CheckBox debug = FindCheckBox(log, "checkBoxLogDebugMessages");
            // Both states are saved here and restored before ShutDown, so the LogManager ends with
            // the filters it started with.
            bool errorsBefore = errors.Checked, debugBefore = debug.Checked;
            var lines = new List<string>();
            log.OnNewLogAvailable += (sender, item) => lines.Add(item.LogType + ":" + item.Content);
            log.LogFile = path;

            errors.Checked = true;
            debug.Checked = false;
            log.Error("Disk full");
            log.Debug("first debug line");
            debug.Checked = true;
            log.Debug("second debug line");

            errors.Checked = errorsBefore;
            debug.Checked = debugBefore;
            // The file is read only after the log is shut down.
            log.ShutDown();
            lines.Add("--");
            lines.AddRange(File.ReadAllLines(path));
            File.Delete(path);
            // The string array is stored in this domain's data, where RunInOwnDomain's GetData
            // reads it from the outer domain.
            AppDomain.CurrentDomain.SetData("result", lines.ToArray());
        }

        private static void ShowLogTable()
        {
            FindCheckBox(LogManager.Instance, "checkBoxLogErrorMessages").Checked = true;
            FindCheckBox(LogManager.Instance, "checkBoxLogInfoMessages").Checked = true;
            // This handler is subscribed before the table is created, so it runs ahead of any
            // handler the table adds later and fixes each item's time of day.
            LogManager.Instance.OnNewLogAvailable += (sender, item) => TestSetup.SetTimestamp(item, 22, 6, 33, 71);
            using (var form = new Form())
            {
                var table = new LogTableUserControl(LogManager.Instance) { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                form.Show();

                LogManager.Instance.Output("Connected");
                LogManager.Instance.Error("Write failed");
                LogManager.Instance.Output("Reading");
                // Handles the pending window messages so that any updates queued to this thread
                // are applied before the rows are read.
                Application.DoEvents();

                // Single fails the test unless the table holds exactly one XpTableUserControl.
                var rows = table.Controls.OfType<XpTableUserControl>().Single().XpTable.TableModel.Rows;
                AppDomain.CurrentDomain.SetData("result", rows.Select(row => string.Join("|", row.Cells.Select(cell => cell.Text)) + "|" + row.Cells[1].ForeColor.Name).ToArray());
            }
        }

        private static CheckBox FindCheckBox(LogManager log, string name)
        {
            // Controls.Find also searches child controls. Single fails the test if the name
            // matches no control or more than one.
            return (CheckBox)log.SettingsUserInterface.Controls.Find(name, true).Single();
        }

        private static string[] RunInOwnDomain(CrossAppDomainDelegate test)
        {
            // The new domain is given the current domain's setup information.
            AppDomain domain = AppDomain.CreateDomain("LoggingTests", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs the static scenario inside the new domain, so
                // LogManager.Instance there is separate from the test runner's.
                domain.DoCallBack(test);
                return (string[])domain.GetData("result");
            }
            finally
            {
                // Unloading happens in finally, so the domain and its LogManager are discarded
                // even when the scenario throws.
                AppDomain.Unload(domain);
            }
        }
    }
}
