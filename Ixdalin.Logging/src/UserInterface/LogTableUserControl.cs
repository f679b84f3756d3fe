/*
 * Shows each log item raised by a LogManager as a row in a two-column table, with timestamp and
 * content tinted by the item's event type. The constructor builds the columns, subscribes to
 * OnNewLogAvailable and drops that subscription when the control is disposed. Every event is moved
 * onto the UI thread before its row is appended and scrolled into view.
 */
namespace Ixdalin.Logging.UserInterface
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using XPTable.Models;
    using Localization;

    ///<summary>
    /// The log table user control
    ///</summary>
    public partial class LogTableUserControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogTableUserControl" /> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        public LogTableUserControl(LogManager logManager)
        {
            // Must run first, since InitializeLogging uses the table control and models that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.InitializeLogging();

            logManager.OnNewLogAvailable += this.LogOnNewLogAvailable;
            // Without this the manager's event would keep a reference to the disposed control and
            // keep calling its handler.
            this.Disposed += (sender, args) => logManager.OnNewLogAvailable -= this.LogOnNewLogAvailable;
        }

        /// <summary>
        /// Initializes the logging.
        /// </summary>
        private void InitializeLogging()
        {
            this.xpTableUserControl1.XpTable.TableModel = this.LogTableModel;
            this.xpTableUserControl1.XpTable.ColumnModel = this.LogColumnModel;
            // Clearing both models means setup always starts from empty rows and columns.
            this.xpTableUserControl1.XpTable.TableModel.Rows.Clear();
            this.xpTableUserControl1.XpTable.ColumnModel.Columns.Clear();
            this.xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(LogTableDescription.LogColTimestamp, 100));
            // The content column takes the table width minus 130; a 600-pixel table gives 470,
            // beside the 100-pixel timestamp column.
            this.xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(LogTableDescription.LogColContent, this.xpTableUserControl1.XpTable.Width - 130));
            this.xpTableUserControl1.XpTable.HeaderFont = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            this.xpTableUserControl1.XpTable.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
        }

        /// <summary>
        /// Logs the on new log available.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LogItem"/> instance containing the event data.</param>
        private void LogOnNewLogAvailable(object sender, LogItem e)
        {
            // Log calls can come from any thread, so the handler re-runs itself through Invoke on
            // the control's thread and returns; Invoke blocks the logging thread until the row is
            // added.
            if (this.InvokeRequired)
            {
                EventHandler<LogItem> d = this.LogOnNewLogAvailable;
                this.Invoke(d, new[] { sender, e });
                return;
            }

            if (this.xpTableUserControl1.XpTable.InvokeRequired)
            {
                this.xpTableUserControl1.XpTable.Invoke(new EventHandler<LogItem>(this.LogOnNewLogAvailable), new[] { sender, e });
                return;
            }

            // Trace items get default(Color) here.
            Color color = LogManager.GetLogColorFromType(e.LogType);

            this.xpTableUserControl1.XpTable.BeginUpdate();
            // Rows.Add returns the new row's index, and the row's Tag keeps the whole LogItem.
            int row = this.xpTableUserControl1.XpTable.TableModel.Rows.Add(new Row());
            this.xpTableUserControl1.XpTable.TableModel.Rows[row].Tag = e;

            // The resource format string receives hour, minute, second and millisecond, in that
            // order.
            string time = string.Format(CultureInfo.CurrentCulture, LogTableDescription.FormatLogTimestamp, e.Timestamp.Hour, e.Timestamp.Minute, e.Timestamp.Second, e.Timestamp.Millisecond);
            int column = this.xpTableUserControl1.XpTable.TableModel.Rows[row].Cells.Add(new Cell(time));
            this.xpTableUserControl1.XpTable.TableModel.Rows[row].Cells[column].ForeColor = color;
            column = this.xpTableUserControl1.XpTable.TableModel.Rows[row].Cells.Add(new Cell(e.Content.ToString()));
            this.xpTableUserControl1.XpTable.TableModel.Rows[row].Cells[column].ForeColor = color;
            this.xpTableUserControl1.XpTable.EndUpdate();

            this.xpTableUserControl1.XpTable.Refresh();
            // Scrolls to the newest row after the redraw.
            this.xpTableUserControl1.XpTable.EnsureVisible(this.xpTableUserControl1.XpTable.RowCount - 1, 0);
        }
    }
}
