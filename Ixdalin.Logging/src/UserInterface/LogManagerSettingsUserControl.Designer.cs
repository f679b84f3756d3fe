namespace Ixdalin.Logging.UserInterface
{
    public partial class LogManagerSettingsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxLogErrorMessages;
        private System.Windows.Forms.CheckBox checkBoxLogInfoMessages;
        private System.Windows.Forms.CheckBox checkBoxLogUsbMessages;
        private System.Windows.Forms.CheckBox checkBoxLogDebugMessages;
        private System.Windows.Forms.CheckBox checkBoxLogMockMessages;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogManagerSettingsUserControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxLogDebugMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxLogMockMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxLogUsbMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxLogErrorMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxLogInfoMessages = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // groupBox1
            this.groupBox1.Controls.Add(this.checkBoxLogDebugMessages);
            this.groupBox1.Controls.Add(this.checkBoxLogMockMessages);
            this.groupBox1.Controls.Add(this.checkBoxLogUsbMessages);
            this.groupBox1.Controls.Add(this.checkBoxLogErrorMessages);
            this.groupBox1.Controls.Add(this.checkBoxLogInfoMessages);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // checkBoxLogDebugMessages
            resources.ApplyResources(this.checkBoxLogDebugMessages, "checkBoxLogDebugMessages");
            this.checkBoxLogDebugMessages.Name = "checkBoxLogDebugMessages";
            this.checkBoxLogDebugMessages.UseVisualStyleBackColor = true;
            this.checkBoxLogDebugMessages.CheckedChanged += new System.EventHandler(this.CheckBoxLogDebugMesasgesCheckedChanged);

            // checkBoxLogMockMessages
            resources.ApplyResources(this.checkBoxLogMockMessages, "checkBoxLogMockMessages");
            this.checkBoxLogMockMessages.Name = "checkBoxLogMockMessages";
            this.checkBoxLogMockMessages.UseVisualStyleBackColor = true;
            this.checkBoxLogMockMessages.CheckedChanged += new System.EventHandler(this.CheckBoxLogMockMessagesCheckedChanged);

            // checkBoxLogUsbMessages
            resources.ApplyResources(this.checkBoxLogUsbMessages, "checkBoxLogUsbMessages");
            this.checkBoxLogUsbMessages.Name = "checkBoxLogUsbMessages";
            this.checkBoxLogUsbMessages.UseVisualStyleBackColor = true;
            this.checkBoxLogUsbMessages.CheckedChanged += new System.EventHandler(this.CheckBoxLogUsbMessagesCheckedChanged);

            // checkBoxLogErrorMessages
            resources.ApplyResources(this.checkBoxLogErrorMessages, "checkBoxLogErrorMessages");
            this.checkBoxLogErrorMessages.Name = "checkBoxLogErrorMessages";
            this.checkBoxLogErrorMessages.UseVisualStyleBackColor = true;
            this.checkBoxLogErrorMessages.CheckedChanged += new System.EventHandler(this.CheckBoxLogErrorMessagesCheckedChanged);

            // checkBoxLogInfoMessages
            resources.ApplyResources(this.checkBoxLogInfoMessages, "checkBoxLogInfoMessages");
            this.checkBoxLogInfoMessages.Name = "checkBoxLogInfoMessages";
            this.checkBoxLogInfoMessages.UseVisualStyleBackColor = true;
            this.checkBoxLogInfoMessages.CheckedChanged += new System.EventHandler(this.CheckBoxLogInfoMessagesCheckedChanged);

            // LogManagerSettingsUserControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "LogManagerSettingsUserControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
