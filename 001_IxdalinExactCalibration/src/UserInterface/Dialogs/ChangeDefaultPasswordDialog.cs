using System.Windows.Forms;
using AppLocalizer = Ixdalin.Exact.Calibration.Localization.LocalizableStrings;

namespace Ixdalin.Exact.Calibration.UserInterface.Dialogs
{
	partial class ChangeDefaultPasswordDialog : Form
	{
		public ChangeDefaultPasswordDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			this.Text = AppLocalizer.CaptionDefaultPassword;
			// Each label gets " :" appended to its localized text.
			labelOldPassword.Text = AppLocalizer.TextOldPassword + " :";
			labelNewPassword.Text = AppLocalizer.TextNewPassword + " :";
			labelReenterPassword.Text = AppLocalizer.TextReenterPassword + " :";
			buttonCancel.Text = AppLocalizer.CaptionCancel;
			buttonOk.Text = AppLocalizer.CaptionOK;
			// This handler is attached in code rather than in the designer.
			checkBoxNewPasswordToBeLocked.CheckedChanged += CheckBoxNewPasswordToBeLockedCheckedChanged;

			// All three password fields start out disabled.
			maskedTextBoxOldPassword.Enabled = false;
			maskedTextBoxNewPassword.Enabled = false;
			maskedTextBoxReenterPassword.Enabled = false;
		}

		/// <summary>
		/// The three password fields can be edited only while the check box is ticked.
		/// </summary>
		void CheckBoxNewPasswordToBeLockedCheckedChanged(object sender, System.EventArgs e)
		{
			maskedTextBoxOldPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
			maskedTextBoxNewPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
			maskedTextBoxReenterPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
		}
	}
}
