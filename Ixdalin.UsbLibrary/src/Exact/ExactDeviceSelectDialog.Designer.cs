namespace Ixdalin.UsbLibrary.Devices.Exact
{
    partial class ExactDeviceSelectDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExactDeviceSelectDialog));
            this.labelAvailableDevices = new System.Windows.Forms.Label();
            this.listBoxUsbDevices = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAvailableDevices
            // 
            resources.ApplyResources(this.labelAvailableDevices, "labelAvailableDevices");
            this.labelAvailableDevices.Name = "labelAvailableDevices";
            // 
            // listBoxUsbDevices
            // 
            this.listBoxUsbDevices.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxUsbDevices, "listBoxUsbDevices");
            this.listBoxUsbDevices.Name = "listBoxUsbDevices";
            this.listBoxUsbDevices.SelectedIndexChanged += new System.EventHandler(this.ListBoxUsbDevicesSelectedIndexChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ExactDeviceSelectDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBoxUsbDevices);
            this.Controls.Add(this.labelAvailableDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExactDeviceSelectDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ExactDeviceSelectDialogLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAvailableDevices;
        private System.Windows.Forms.ListBox listBoxUsbDevices;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
