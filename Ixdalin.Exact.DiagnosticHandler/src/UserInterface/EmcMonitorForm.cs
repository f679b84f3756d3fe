/*
 * Shows EMC test traffic from the shared log. Each trace whose content is a BaseMessage with at
 * least four user-data bytes becomes a table row, is appended to a timestamped CSV file on the
 * desktop, and feeds two live line charts. LogOnNewLogAvailable runs on the UI thread and stores
 * the timestamp and direction in static fields before it calls RenderProtocolData.
 * RenderProtocolData reads those fields to decode the counter and voltage, route the received
 * counter to one of two graph values, and write the CSV line. Two background threads sample the
 * graph values every 300 ms into rolling arrays and redraw the charts through Invoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Message;
using Ixdalin.Exact.DiagnosticHandler.Services.Requests;
using Ixdalin.Exact.DiagnosticHandler.Services.Responses;
using Ixdalin.Logging;
using Ixdalin.Exact.Tools.XpTableExtension;
using XPTable.Models;

namespace Ixdalin.Exact.DiagnosticHandler.UserInterface
{
    /// <summary>
    /// The decoded counters, direction and graph values are static, so every instance of this form
    /// shares and overwrites the same copies.
    /// </summary>
    public class EmcMonitorForm : Form
    {
        /// <summary>
        /// Maximum number of log trace rows to show if nothing is selected in the combo box.
        /// </summary>
        private const uint MaxNumberDefaultValues = 1000U;

        /// <summary>
        /// Cleared at the start of every log event and only printed to the console by
        /// RenderProtocolData.
        /// </summary>
        static string StoreLogs = string.Empty;
        /// <summary>
        /// The trim loop in RemovedOldestEntries keeps at most this many rows.
        /// </summary>
        private uint maxNumberOfEntries = MaxNumberDefaultValues;
        static string Time = string.Empty;
        /// <summary>
        /// Direction of the row being handled: "Tx" for requests and "Rx" otherwise.
        /// RenderProtocolData reads it to decide which values to update.
        /// </summary>
        static string Dir = string.Empty;
        static string Value = string.Empty;
        /// <summary>
        /// Counter of the last Tx row as text, used to pick which graph an Rx counter feeds.
        /// Starting at "1" routes Rx counters to Graph1Value until the first Tx arrives.
        /// </summary>
        static string TxValue = "1";
        /// <summary>
        /// Last Tx and Rx counters. An Rx row is green only when its counter equals SendingValue.
        /// </summary>
        static int SendingValue = 1;
        static int ReceivingValue = 1;
        /// <summary>
        /// Latest value for each chart thread, parsed with int.Parse on every 300 ms tick. Until an
        /// Rx row updates them, the charts show flat lines at 1 and 301.
        /// </summary>
        static string Graph1Value = "1";
        static string Graph2Value = "301";
        /// <summary>
        /// Voltage decoded from the last Rx row. It is shown in txtVoltageValue and written into
        /// every CSV line, including Tx lines.
        /// </summary>
        static string VoltageValue = string.Empty;
        /// <summary>
        /// Timestamp of the current row with "[" and "]" removed, written to the CSV time column.
        /// </summary>
        static string Timevalue = string.Empty;
        public static int counter = 2;
        /// <summary>
        /// Header line that WriteToCSV prepends when the output file does not exist yet.
        /// </summary>
        static string nameHeader = "TimeStamp,Data Dir,Counter,Voltage\n";

        public static string parentApplicationPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
        public static string newFileName = parentApplicationPath + "\\sam.csv";
        /// <summary>
        /// Full path of the CSV output, set by createFolder. It stays empty if that method fails.
        /// </summary>
        public static string EMCFileName = string.Empty;
        /// <summary>
        /// Rolling buffers of 1200 samples for chart2 and chart3, each written only by its own
        /// sampling thread. Invoke blocks that thread until the redraw ends, so a buffer is not
        /// shifted while it is being plotted.
        /// </summary>
        int[] cpuArray = new int[1200];
        int[] cpuArray2 = new int[1200];
        Thread cpuThread;
        Thread cpuThread2;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private ToolStripContainer toolStripContainer1;
        private XpTableUserControl xpTableUserControl1;
        private ColumnModel LogColumnModel;
        private TableModel LogTableModel;
        private TextBox txtVoltageValue;
        private Label lblVoltage;
        private Chart chart5;
        private Chart chart1;
        private Chart chart2;
        private Chart chart3;
        
        /// <summary>
        /// InitializeLogging needs the controls and models created by InitializeComponent, so the
        /// order of these calls matters. The threads only start drawing once the chart handles
        /// exist.
        /// </summary>
        public EmcMonitorForm()
        {
            InitializeComponent();
            InitializeLogging();
            createFolder();
            
            cpuThread = new Thread(getPerformanceCounters);
            cpuThread.IsBackground = true;
            cpuThread.Start();
            cpuThread2 = new Thread(getPerformanceCounters2);
            cpuThread2.IsBackground = true;
            cpuThread2.Start();
        }

        /// <summary>
        /// Directory.CreateDirectory returns the folder whether or not it already existed, so both
        /// branches set EMCFileName to a name under Desktop\EMC_Testing stamped with the current
        /// time. Any exception is swallowed, which leaves EMCFileName empty.
        /// </summary>
        private void createFolder()
        {
            try
            {
                string Path1 = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                if (!Directory.CreateDirectory(Path1 + "\\EMC_Testing").Exists)
                {
                    Directory.CreateDirectory(Path1 + "\\EMC_Testing");
                    string name1 = string.Format("text-{0:yyyy-MM-dd_hh-mm-ss-tt}.csv", DateTime.Now);
                    EMCFileName = Path1 + "\\EMC_Testing\\" + name1;
                }
                else
                {
                    // Uses a 12-hour clock plus the AM/PM designator, so 15:05:09 gives the part
                    // 03-05-09-PM.
                    string name = string.Format("text-{0:yyyy-MM-dd_hh-mm-ss-tt}.csv", DateTime.Now);
                    EMCFileName = Path1 + "\\EMC_Testing\\" + name;

                }
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// Runs on a background thread so it ends with the process. Each tick feeds Graph1Value
        /// into cpuArray and redraws chart2.
        /// </summary>
        private void getPerformanceCounters()
        {
            PerformanceCounter cpuPerUsage = new PerformanceCounter("Processor Information", "% Processor Time", "_Total");
            // The catch sits outside the loop, so any exception, such as a failed int.Parse or an
            // Invoke on a closed form, ends this sampling thread.
            try
            {
                while (true)
                {                    
                    // The value goes into the last slot before the left shift, so after the copy
                    // it occupies both of the last two slots. UpdateCpuChart plots slots 0 to
                    // 1198: that is 1199 points at 300 ms each, about six minutes of history.
                    cpuArray[cpuArray.Length - 1] = int.Parse(Graph1Value);
                    Array.Copy(cpuArray, 1, cpuArray, 0, cpuArray.Length - 1);
                    // Invoke needs a window handle, so redrawing waits until chart2 has one.
                    if (chart2.IsHandleCreated)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            UpdateCpuChart();                            
                        });
                    }
                    // updates the data points at this rate every .3 seconds (adds a new point and removes the oldest one) 
                    Thread.Sleep(300);

                }
            }
            catch (Exception err)
            {

            }
        }
        // updates the graph data points
        private void UpdateCpuChart()
        {
            // Clears the series and re-adds cpuArray slots 0 to 1198 as Y values with automatic X
            // positions. The series is looked up by the name set in InitializeComponent.
            chart2.Series["CFG-IFU"].Points.Clear();
            for (int i = 0; i < cpuArray.Length - 1; i++)
            {
                chart2.Series["CFG-IFU"].Points.AddY(cpuArray[i]);

            }

        }
        /// <summary>
        /// Same loop as getPerformanceCounters, but it samples Graph2Value into cpuArray2 and
        /// redraws chart3.
        /// </summary>
        private void getPerformanceCounters2()
        {
            PerformanceCounter cpuPerUsage = new PerformanceCounter("Processor Information", "% Processor Time", "_Total");
            try
            {
                while (true)
                {
                    cpuArray2[cpuArray2.Length - 1] = int.Parse(Graph2Value);
                    Array.Copy(cpuArray2, 1, cpuArray2, 0, cpuArray2.Length - 1);
                    if (chart3.IsHandleCreated)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            UpdateCpuChart2();
                        });
                    }
                    // updates the data points at this rate every .3 seconds (adds a new point and removes the oldest one) 
                    Thread.Sleep(300);

                }
            }
            catch (Exception err)
            {

            }
        }
        // updates the graph data points
        private void UpdateCpuChart2()
        {
            chart3.Series["CFG-MCU"].Points.Clear();
            for (int i = 0; i < cpuArray2.Length - 1; i++)
            {
                chart3.Series["CFG-MCU"].Points.AddY(cpuArray2[i]);

            }

        }
        /// <summary>
        /// The filters run on the thread that raised the event and run again after re-invoking onto
        /// the UI thread. All table, text box and static-field updates happen on the UI thread.
        /// </summary>
        void LogOnNewLogAvailable(object sender, LogItem logItem)
        {
            StoreLogs = string.Empty;
            
            // Do not handle non traces.
            if (logItem.LogType != LogEventType.Trace)
            {
                return;
            }

            // Do not handle traces which does not contain a BaseService content.
            BaseMessage service = logItem.Content as BaseMessage;

            if (service == null)
            {
                return;
            }

            // Do not handle traces without the counter and voltage bytes of the EMC messages.
            if (service.UserData.Count < 4)
            {
                return;
            }

            // Invoke this delegates if this method is not called via an exact GUI thread.
            if (InvokeRequired)
            {
                // Create a delegate for this method.
                EventHandler<LogItem> eventHandler = LogOnNewLogAvailable;

                // Invoke this delegate on the GUI thread.
                Invoke(eventHandler, new object[] { sender, logItem });
                // Invoke is synchronous, so the raising thread waits until the row has been added.
                return;
            }

            // Declare new color which is used as foreground color of the log entry table XPTable.
            Color foreColor = Color.Black;

            // ... if service is an BaseResponse, ...
            if (service is BaseResponse)
            {
                // ... set Color to Red for a NegativeResponse and Green otherwise. 
                foreColor = service is NegativeResponse ? Color.Red : Color.Green;
            }
            // BeginUpdate suppresses repainting until EndUpdate below, so all changes to the new
            // row are drawn at once.
            xpTableUserControl1.XpTable.BeginUpdate();

            // Add a new XPTable row and set the BaseService object as tag.
            var currentRowIndex = xpTableUserControl1.XpTable.TableModel.Rows.Add(new Row());
            xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Tag = service;
            // Add new cell with timestamp of log item.
            string timestamp = string.Format(Resources.FormatLogTimestamp, logItem.Timestamp.Hour, logItem.Timestamp.Minute, logItem.Timestamp.Second, logItem.Timestamp.Millisecond);
            // Time and Dir must be set before RenderProtocolData runs, because it reads Dir and
            // Timevalue from these statics.
            Time = timestamp ;
            Timevalue = Time.Replace("[", "").Replace("]", "");
            // Add new cell with direction of log item's content: If service is a BaseRequest set "Tx" and "Rx" otherwise.
            string direction = service is Services.Requests.BaseRequest ? "Tx" : "Rx";
            Dir = direction ;
            // The first two UserData bytes are read as a little-endian Int16 counter. For example,
            // 0x2C 0x01 gives 300.
            byte[] by = new byte[2];
            byte[] temp1 = service.UserData.ToArray();
            by[0] = temp1[0];
            by[1] = temp1[1];
            
            // A Tx row stores its counter for the next comparison and keeps the colour chosen
            // above. An Rx row compares its counter with that stored value and overrides the
            // colour: Tx 300 followed by Rx 300 is green, while Rx 299 is red.
            if (Dir.Equals("Tx"))
            {
                SendingValue = BitConverter.ToInt16(by.ToArray(), 0);
            }
            else if (Dir.Equals("Rx"))
            {
                ReceivingValue = BitConverter.ToInt16(by.ToArray(), 0);
                if (SendingValue == ReceivingValue)
                {
                    foreColor = Color.Green;
                }
                else
                {
                    foreColor = Color.Red;
                }
            }
            // Cells are added in the same order as the four columns created in InitializeLogging:
            // timestamp, direction, interpretation, counter.
            int currentCellIndex = xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells.Add(new Cell(timestamp));
            xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells[currentCellIndex].ForeColor = foreColor;

            currentCellIndex = xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells.Add(new Cell(direction));
            xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells[currentCellIndex].ForeColor = foreColor;


            // RenderProtocolData, in the next cell, also updates the graph values and voltage and
            // appends the CSV line, once for each accepted trace.
            currentCellIndex = xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells.Add(new Cell(RenderInterpretation(service)));
            xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells[currentCellIndex].ForeColor = foreColor;

            // Add new cell with raw user data of log item's content. This is the unprocessed log trace entry.
            currentCellIndex = xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells.Add(new Cell(RenderProtocolData(service)));
            xpTableUserControl1.XpTable.TableModel.Rows[currentRowIndex].Cells[currentCellIndex].ForeColor = foreColor;


            // Set XPTable scroll bar to show lowest cell.
            xpTableUserControl1.XpTable.EnsureVisible(xpTableUserControl1.XpTable.RowCount - 1, 0);

            // Remove oldest log entries if number of trace log entries exceeds number of entries.
            RemovedOldestEntries();

            // End update.
            xpTableUserControl1.XpTable.EndUpdate();


            // Refresh XPTable to reflect all changes.
            xpTableUserControl1.XpTable.Refresh();
            // Assigned after RenderProtocolData, so an Rx row shows its own voltage and a Tx row
            // leaves the last received voltage in place.
            txtVoltageValue.Text = VoltageValue;
        }
        /// <summary>
        /// Relies on the caller's check for at least four UserData bytes. Bytes 0-1 give the
        /// counter, which is returned for the content cell. Bytes 2-3 give the voltage with their
        /// order swapped, so byte 2 becomes the high byte on a little-endian machine.
        /// </summary>
        static string RenderProtocolData(BaseMessage service)
        {
            StringBuilder renderedProtocolData = new StringBuilder();
            byte[] arr11 = new byte[2];
            byte[] arr21 = new byte[2];
            byte[] temp = service.UserData.ToArray();
            arr11[0] = temp[0];
            arr11[1] = temp[1];
            // For example, temp[2] = 0x01 and temp[3] = 0xF4 give 0x01F4 = 500.
            arr21[1] = temp[2];
            arr21[0] = temp[3];
            // Gives the same result as countValue below. ToInt16 is signed, so 0xFF 0xFF yields
            // -1.
            int Count1 = BitConverter.ToInt16(temp, 0);
            renderedProtocolData.Append(Count1);

            //updating the voltage on the textbox accessed by GUIregisters 
            int countValue = BitConverter.ToInt16(arr11.ToArray(), 0);
            int voltageValue = BitConverter.ToInt16(arr21.ToArray(), 0);
            Console.WriteLine("Count value:" + countValue + "Voltage Value:" + voltageValue);
            if (Dir.Equals("Rx"))
            {
                VoltageValue = voltageValue.ToString();
            }
            Value = renderedProtocolData.ToString();
            if (Dir.Equals("Tx"))
            {
                TxValue = Value;
            }
            // Routing depends on the last Tx counter, not on the Rx value. A TxValue of 0 to 300
            // feeds chart2, 301 to 600 feeds chart3, and any other value feeds neither. For
            // example, TxValue "450" with Rx counter 450 sets Graph2Value to "450".
            if ((int.Parse(TxValue) <= 300) && (int.Parse(TxValue) >= 0) && Dir.Equals("Rx"))
            {
                Graph1Value = Value;
            }
            else if ((int.Parse(TxValue) <= 600) && (int.Parse(TxValue) >= 301) && Dir.Equals("Rx"))
            {
                Graph2Value = Value;
            }
            Console.WriteLine("==>" + StoreLogs);
            WriteToCSV(Timevalue, Dir, Value, VoltageValue);
            return renderedProtocolData.ToString();
        }

        /// <summary>
        /// Wraps the SID/DID text in a separate resource template for requests, negative responses
        /// and positive responses. Any other message gives an empty string.
        /// </summary>
        internal static string RenderInterpretation(BaseMessage service)
        {
            // Declare text used as display version.
            string text;

            // Prepare text which should be used as display version.
            if (service is Services.Requests.BaseRequest)
            {
                var baseRequest = (Services.Requests.BaseRequest)service;
                text = string.Format(Resources.TraceInterpretationRequest, string.Format(Resources.FormatSidDid, baseRequest.ServiceIdentifier, baseRequest.DataIdentifierName));
            }
            else if (service is Services.Responses.BaseResponse)
            {
                var baseResponse = service as Services.Responses.BaseResponse;
                var negativeResponse = baseResponse as Services.Responses.NegativeResponse;

                if (negativeResponse != null)
                {
                    text = string.Format(Resources.TraceInterpretationNegativeResponse, string.Format(Resources.FormatSidDid, baseResponse.ServiceIdentifier, negativeResponse.DataIdentifierName));
                }
                else
                {
                    text = string.Format(Resources.TraceInterpretationPositiveResponse, string.Format(Resources.FormatSidDid, baseResponse.ServiceIdentifier, baseResponse.DataIdentifierName));
                }
            }
            else
            {
                text = string.Empty;
            }
            Console.WriteLine("Log result" + text);
            return text;
        }

        /// <summary>
        /// Appends one comma-joined line and prepends the header only when the file does not exist
        /// yet. Failures, including an empty EMCFileName, are shown in a message box instead of
        /// being thrown.
        /// </summary>
        static void WriteToCSV(string time, string dir, string Value, string voltageValue)
        {
            try
            {
                var newLine = string.Format("{0},{1},{2},{3}", time, dir, Value, voltageValue);


                if (!File.Exists(EMCFileName))
                {
                    nameHeader = "TimeStamp,Data Dir,Counter,Voltage\n";
                    newLine = nameHeader + newLine;
                }
                File.AppendAllText(EMCFileName, newLine + Environment.NewLine);
            }
            catch (Exception err2)
            {
                MessageBox.Show(err2.ToString());
            }
        }

        /// <summary>
        /// Binds the designer-created models to the table and rebuilds the four columns. It
        /// subscribes to the log last, so events only arrive once the columns exist.
        /// </summary>
        private void InitializeLogging()
        {
            // Enable and initialize XPTable.
            xpTableUserControl1.XpTable.TableModel = LogTableModel;
            xpTableUserControl1.XpTable.ColumnModel = LogColumnModel;

            xpTableUserControl1.XpTable.TableModel.Rows.Clear();
            xpTableUserControl1.XpTable.ColumnModel.Columns.Clear();

            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColTimestamp, 130));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColDirection, 50));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColInterpretation, 330));
            xpTableUserControl1.XpTable.ColumnModel.Columns.Add(new TextColumn(Resources.LogColContent, 250));
            xpTableUserControl1.XpTable.HeaderFont = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xpTableUserControl1.XpTable.Font = new Font("Courier new", 10, FontStyle.Regular, GraphicsUnit.Point, 0);


            LogManager.Instance.OnNewLogAvailable += LogOnNewLogAvailable;
        }


        /// <summary>
        /// Removes rows from the top, where the oldest are, until at most maxNumberOfEntries
        /// remain. For example, 1001 rows become 1000.
        /// </summary>
        private void RemovedOldestEntries()
        {
            // Delete log entries from data structure
            while (xpTableUserControl1.XpTable.TableModel.Rows.Count > maxNumberOfEntries)
            {
                xpTableUserControl1.XpTable.TableModel.Rows.RemoveAt(0);
            }
        }
        private void txtVoltageValue_TextChanged(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The handler is removed from the LogManager singleton on every call, not only when
        /// disposing is true. After that, log events no longer reach this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            LogManager.Instance.OnNewLogAvailable -= LogOnNewLogAvailable;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the voltage box and both charts on the left and the log table on the right. The
        /// series names CFG-IFU and CFG-MCU must match the names used by UpdateCpuChart and
        /// UpdateCpuChart2.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            this.splitContainer1 = new SplitContainer();
            this.toolStripContainer1 = new ToolStripContainer();
            this.txtVoltageValue = new TextBox();
            this.lblVoltage = new Label();
            this.xpTableUserControl1 = new XpTableUserControl();
            this.LogColumnModel = new ColumnModel();
            this.LogTableModel = new TableModel();
            this.chart2 = new Chart();
            this.chart3 = new Chart();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.toolStripContainer1);
            this.splitContainer1.Panel1.Paint += new PaintEventHandler(this.splitContainer1_Panel1_Paint);
            this.splitContainer1.Panel2.Controls.Add(this.xpTableUserControl1);
            this.splitContainer1.Size = new Size(1535, 794);
            this.splitContainer1.SplitterDistance = 539;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.chart3);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.chart2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.txtVoltageValue);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lblVoltage);
            this.toolStripContainer1.ContentPanel.Size = new Size(536, 757);
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new Size(536, 782);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // txtVoltageValue
            // 
            this.txtVoltageValue.Location = new Point(116, 18);
            this.txtVoltageValue.Name = "txtVoltageValue";
            this.txtVoltageValue.Size = new Size(187, 26);
            this.txtVoltageValue.TabIndex = 1;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Location = new Point(23, 18);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(64, 20);
            this.lblVoltage.TabIndex = 0;
            this.lblVoltage.Text = "Voltage";
            // 
            // xpTableUserControl1
            // 
            this.xpTableUserControl1.Location = new Point(56, 43);
            this.xpTableUserControl1.Margin = new Padding(4, 5, 4, 5);
            this.xpTableUserControl1.Name = "xpTableUserControl1";
            this.xpTableUserControl1.Size = new Size(923, 717);
            this.xpTableUserControl1.TabIndex = 0;
            // 
            // chart2
            // 
            chartArea1.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart2.Legends.Add(legend1);
            this.chart2.Location = new Point(0, 68);
            this.chart2.Name = "chart2";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "CFG-IFU";
            series1.ChartType = SeriesChartType.Line;
            this.chart2.Series.Add(series1);
            this.chart2.Size = new Size(536, 287);
            this.chart2.TabIndex = 2;
            this.chart2.Text = "chart2";
            // 
            // chart3
            // 
            chartArea2.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chart3.Legends.Add(legend2);
            this.chart3.Location = new Point(3, 421);
            this.chart3.Name = "chart3";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "CFG-MCU";
            series2.ChartType = SeriesChartType.Line;
            this.chart3.Series.Add(series2);
            this.chart3.Size = new Size(533, 300);
            this.chart3.TabIndex = 3;
            this.chart3.Text = "chart3";
            // 
            // EmcMonitorForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1535, 794);
            this.Controls.Add(this.splitContainer1);
            this.Name = "EmcMonitorForm";
            this.Text = "NewForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
