/*
 * Binds two check boxes to the ShowMessageBox flags of a shared CalibrationSettings object and
 * writes each change straight into it. Through the designer wiring, checkBoxShowDialogOnWriteError
 * both reads and writes UnreadParameterSettings, and checkBoxShowDialogOnReadError both reads and
 * writes UnwrittenParameterSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.Exact.UserInterface.UserControls;
using Ixdalin.Exact.Calibration.CalibrationMemoryManagement;
using AppLocalizer = Ixdalin.Exact.Calibration.Localization.LocalizableStrings;
namespace Ixdalin.Exact.Calibration.UserInterface{
	public class CalibrationSettingsUserControl : UserControl
	{
		readonly CalibrationSettings currentSettings;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxShowDialogOnReadError;
		private System.Windows.Forms.CheckBox checkBoxShowDialogOnWriteError;
		/// <summary>
		/// currentSettings is assigned before the Checked values because their CheckedChanged
		/// handlers fire when an assignment changes a box. Those handlers then write back the value
		/// just read.
		/// </summary>
		public CalibrationSettingsUserControl(CalibrationSettings settings)
		{
			InitializeComponent();
			currentSettings = settings;
			checkBoxShowDialogOnWriteError.Checked = currentSettings.UnreadParameterSettings.ShowMessageBox;
			checkBoxShowDialogOnReadError.Checked = currentSettings.UnwrittenParameterSettings.ShowMessageBox;
		}
		/// <summary>
		/// Wired to the CheckedChanged event of checkBoxShowDialogOnWriteError.
		/// </summary>
		void CheckBoxShowDialogOnReadErrorCheckedChanged(object sender, EventArgs e)
		{
			currentSettings.UnreadParameterSettings.ShowMessageBox = checkBoxShowDialogOnWriteError.Checked;
		}
		/// <summary>
		/// Wired to the CheckedChanged event of checkBoxShowDialogOnReadError.
		/// </summary>
		void CheckBoxShowDialogOnWriteErrorCheckedChanged(object sender, EventArgs e)
		{
			currentSettings.UnwrittenParameterSettings.ShowMessageBox = checkBoxShowDialogOnReadError.Checked;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationSettingsUserControl));
			this.checkBoxShowDialogOnReadError = new System.Windows.Forms.CheckBox();
			this.checkBoxShowDialogOnWriteError = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkBoxShowDialogOnReadError
			// 
			this.checkBoxShowDialogOnReadError.AccessibleDescription = null;
			this.checkBoxShowDialogOnReadError.AccessibleName = null;
			resources.ApplyResources(this.checkBoxShowDialogOnReadError, "checkBoxShowDialogOnReadError");
			this.checkBoxShowDialogOnReadError.BackgroundImage = null;
			this.checkBoxShowDialogOnReadError.Font = null;
			this.checkBoxShowDialogOnReadError.Name = "checkBoxShowDialogOnReadError";
			this.checkBoxShowDialogOnReadError.UseVisualStyleBackColor = true;
			this.checkBoxShowDialogOnReadError.CheckedChanged += new System.EventHandler(this.CheckBoxShowDialogOnWriteErrorCheckedChanged);
			// 
			// checkBoxShowDialogOnWriteError
			// 
			this.checkBoxShowDialogOnWriteError.AccessibleDescription = null;
			this.checkBoxShowDialogOnWriteError.AccessibleName = null;
			resources.ApplyResources(this.checkBoxShowDialogOnWriteError, "checkBoxShowDialogOnWriteError");
			this.checkBoxShowDialogOnWriteError.BackgroundImage = null;
			this.checkBoxShowDialogOnWriteError.Font = null;
			this.checkBoxShowDialogOnWriteError.Name = "checkBoxShowDialogOnWriteError";
			this.checkBoxShowDialogOnWriteError.UseVisualStyleBackColor = true;
			this.checkBoxShowDialogOnWriteError.CheckedChanged += new System.EventHandler(this.CheckBoxShowDialogOnReadErrorCheckedChanged);
			// 
			// CalibrationSettingsUserControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.checkBoxShowDialogOnWriteError);
			this.Controls.Add(this.checkBoxShowDialogOnReadError);
			this.Font = null;
			this.Name = "CalibrationSettingsUserControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
