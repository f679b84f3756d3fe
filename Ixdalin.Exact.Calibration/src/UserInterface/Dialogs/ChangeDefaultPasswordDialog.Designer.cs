namespace Ixdalin.Exact.Calibration.UserInterface.Dialogs
{
	partial class ChangeDefaultPasswordDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelOldPassword;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.Label labelReenterPassword;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxOldPassword;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxNewPassword;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxReenterPassword;
		private System.Windows.Forms.CheckBox checkBoxNewPasswordToBeLocked;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The texts of the labels and buttons are set by the constructor from the localized
		/// strings.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelOldPassword = new System.Windows.Forms.Label();
			this.labelNewPassword = new System.Windows.Forms.Label();
			this.labelReenterPassword = new System.Windows.Forms.Label();
			this.maskedTextBoxOldPassword = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxNewPassword = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxReenterPassword = new System.Windows.Forms.MaskedTextBox();
			this.checkBoxNewPasswordToBeLocked = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkBoxNewPasswordToBeLocked
			// 
			this.checkBoxNewPasswordToBeLocked.AutoSize = true;
			this.checkBoxNewPasswordToBeLocked.Location = new System.Drawing.Point(12, 12);
			this.checkBoxNewPasswordToBeLocked.Name = "checkBoxNewPasswordToBeLocked";
			this.checkBoxNewPasswordToBeLocked.TabIndex = 0;
			this.checkBoxNewPasswordToBeLocked.Text = "Change the default password";
			// 
			// labelOldPassword
			// 
			this.labelOldPassword.AutoSize = true;
			this.labelOldPassword.Location = new System.Drawing.Point(12, 44);
			this.labelOldPassword.Name = "labelOldPassword";
			// 
			// maskedTextBoxOldPassword
			// 
			this.maskedTextBoxOldPassword.Location = new System.Drawing.Point(150, 41);
			this.maskedTextBoxOldPassword.Name = "maskedTextBoxOldPassword";
			this.maskedTextBoxOldPassword.PasswordChar = '*';
			this.maskedTextBoxOldPassword.Size = new System.Drawing.Size(160, 20);
			this.maskedTextBoxOldPassword.TabIndex = 1;
			// 
			// labelNewPassword
			// 
			this.labelNewPassword.AutoSize = true;
			this.labelNewPassword.Location = new System.Drawing.Point(12, 70);
			this.labelNewPassword.Name = "labelNewPassword";
			// 
			// maskedTextBoxNewPassword
			// 
			this.maskedTextBoxNewPassword.Location = new System.Drawing.Point(150, 67);
			this.maskedTextBoxNewPassword.Name = "maskedTextBoxNewPassword";
			this.maskedTextBoxNewPassword.PasswordChar = '*';
			this.maskedTextBoxNewPassword.Size = new System.Drawing.Size(160, 20);
			this.maskedTextBoxNewPassword.TabIndex = 2;
			// 
			// labelReenterPassword
			// 
			this.labelReenterPassword.AutoSize = true;
			this.labelReenterPassword.Location = new System.Drawing.Point(12, 96);
			this.labelReenterPassword.Name = "labelReenterPassword";
			// 
			// maskedTextBoxReenterPassword
			// 
			this.maskedTextBoxReenterPassword.Location = new System.Drawing.Point(150, 93);
			this.maskedTextBoxReenterPassword.Name = "maskedTextBoxReenterPassword";
			this.maskedTextBoxReenterPassword.PasswordChar = '*';
			this.maskedTextBoxReenterPassword.Size = new System.Drawing.Size(160, 20);
			this.maskedTextBoxReenterPassword.TabIndex = 3;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(154, 127);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 4;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(235, 127);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			// 
			// ChangeDefaultPasswordDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(322, 162);
			this.Controls.Add(this.checkBoxNewPasswordToBeLocked);
			this.Controls.Add(this.labelOldPassword);
			this.Controls.Add(this.maskedTextBoxOldPassword);
			this.Controls.Add(this.labelNewPassword);
			this.Controls.Add(this.maskedTextBoxNewPassword);
			this.Controls.Add(this.labelReenterPassword);
			this.Controls.Add(this.maskedTextBoxReenterPassword);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeDefaultPasswordDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
