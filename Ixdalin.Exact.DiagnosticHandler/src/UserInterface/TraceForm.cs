using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Message;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Exact.Tools.XpTableExtension;
using Ixdalin.Logging;
using XPTable.Models;

namespace Ixdalin.Exact.DiagnosticHandler.UserInterface
{
    /// <summary>
    /// Protocol trace window. Each diagnostic trace (a request or response logged as
    /// <see cref="LogEventType.Trace"/>) becomes a table row with its timestamp, direction,
    /// interpretation and user data in hex.
    /// </summary>
    public class TraceForm : Form
    {
        /// <summary>
        /// Maximum number of log trace rows to show; older rows are removed.
        /// </summary>
        private const int MaxNumberDefaultValues = 1000;

        private XpTableUserControl xpTableUserControl1;

        public TraceForm()
        {
            InitializeComponent();

            xpTableUserControl1.XpTable.TableModel = new TableModel();
            xpTableUserControl1.XpTable.ColumnModel = new ColumnModel();
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColTimestamp, 100));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColDirection, 35));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColInterpretation, 220));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColContent, 250));
            xpTableUserControl1.XpTable.HeaderFont = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xpTableUserControl1.XpTable.Font = new Font("Courier new", 10, FontStyle.Regular, GraphicsUnit.Point, 0);

            LogManager.Instance.OnNewLogAvailable += LogOnNewLogAvailable;
        }

        /// <summary>
        /// Raised by LogManager on any thread; trace messages are shown on the GUI thread once the
        /// window is open.
        /// </summary>
        private void LogOnNewLogAvailable(object sender, LogItem logItem)
        {
            BaseMessage service = logItem.Content as BaseMessage;
            if (logItem.LogType != LogEventType.Trace || service == null || !IsHandleCreated)
            {
                return;
            }

            // The row texts are taken now, as the sequencer reuses its request objects.
            string[] texts =
            {
                string.Format(Resources.FormatLogTimestamp, logItem.Timestamp.Hour, logItem.Timestamp.Minute, logItem.Timestamp.Second, logItem.Timestamp.Millisecond),
                service is BaseRequest ? "Tx" : "Rx",
                EmcMonitorForm.RenderInterpretation(service),
                string.Join(Resources.Space, service.UserData.Select(dataByte => string.Format(Resources.FormatHex8bit, dataByte)))
            };

            // Black for a request, red for a negative and green for a positive response.
            Color foreColor = service is NegativeResponse ? Color.Red : service is BaseResponse ? Color.Green : Color.Black;
            BeginInvoke((MethodInvoker)delegate { AddRow(texts, foreColor); });
        }

        private void AddRow(string[] texts, Color foreColor)
        {
            Table table = xpTableUserControl1.XpTable;
            table.BeginUpdate();
            Row row = new Row();
            foreach (string text in texts)
            {
                row.Cells[row.Cells.Add(new Cell(text))].ForeColor = foreColor;
            }

            table.TableModel.Rows.Add(row);
            while (table.TableModel.Rows.Count > MaxNumberDefaultValues)
            {
                table.TableModel.Rows.RemoveAt(0);
            }

            table.EnsureVisible(table.RowCount - 1, 0);
            table.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            LogManager.Instance.OnNewLogAvailable -= LogOnNewLogAvailable;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xpTableUserControl1 = new XpTableUserControl();
            this.SuspendLayout();
            // 
            // xpTableUserControl1
            // 
            this.xpTableUserControl1.Dock = DockStyle.Fill;
            this.xpTableUserControl1.Name = "xpTableUserControl1";
            this.xpTableUserControl1.TabIndex = 0;
            // 
            // TraceForm
            // 
            this.ClientSize = new Size(600, 600);
            this.Controls.Add(this.xpTableUserControl1);
            this.Name = "TraceForm";
            this.ShowInTaskbar = false;
            this.Text = "Trace";
            this.ResumeLayout(false);
        }
    }
}
