namespace Ixdalin.Logging.UserInterface
{
    public partial class LogTableUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private XPTable.Models.ColumnModel LogColumnModel;
        private XPTable.Models.TableModel LogTableModel;
        private Ixdalin.Exact.Tools.XpTableExtension.XpTableUserControl xpTableUserControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogTableUserControl));
            this.LogColumnModel = new XPTable.Models.ColumnModel();
            this.LogTableModel = new XPTable.Models.TableModel();
            this.xpTableUserControl1 = new Ixdalin.Exact.Tools.XpTableExtension.XpTableUserControl();
            this.SuspendLayout();

            // xpTableUserControl1
            resources.ApplyResources(this.xpTableUserControl1, "xpTableUserControl1");
            this.xpTableUserControl1.Name = "xpTableUserControl1";

            // LogTableUserControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xpTableUserControl1);
            this.Name = "LogTableUserControl";
            this.ResumeLayout(false);
        }
    }
}
