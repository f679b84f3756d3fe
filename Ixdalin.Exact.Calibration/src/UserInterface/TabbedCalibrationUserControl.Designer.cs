namespace Ixdalin.Exact.Calibration.UserInterface
{
    partial class TabbedCalibrationUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedCalibrationUserControl));
            this.tabControlParameters = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabControlParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlParameters
            // 
            this.tabControlParameters.Controls.Add(this.tabPageGeneral);
            resources.ApplyResources(this.tabControlParameters, "tabControlParameters");
            this.tabControlParameters.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlParameters.Name = "tabControlParameters";
            this.tabControlParameters.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGeneral.Name = "tabPageGeneral";
            // 
            // TabbedCalibrationUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlParameters);
            this.Name = "TabbedCalibrationUserControl";
            this.tabControlParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TabControl tabControlParameters;
        private System.Windows.Forms.TabPage tabPageGeneral;
    }
}
