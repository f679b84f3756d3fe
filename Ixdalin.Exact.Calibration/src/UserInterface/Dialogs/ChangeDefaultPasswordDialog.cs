using System.Windows.Forms;
using AppLocalizer = Ixdalin.Exact.Calibration.Localization.LocalizableStrings;

namespace Ixdalin.Exact.Calibration.UserInterface.Dialogs
{
	public partial class ChangeDefaultPasswordDialog : Form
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
			buttonOk.Enabled = false;
			maskedTextBoxNewPassword.TextChanged += PasswordTextChanged;
			maskedTextBoxReenterPassword.TextChanged += PasswordTextChanged;
		}

		/// <summary>
		/// The new password, valid after the dialog closed with OK.
		/// </summary>
		public string NewDevPassword
		{
			get { return maskedTextBoxNewPassword.Text; }
		}

		/// <summary>
		/// OK is offered only for a new password that was entered twice alike.
		/// </summary>
		void PasswordTextChanged(object sender, System.EventArgs e)
		{
			buttonOk.Enabled = checkBoxNewPasswordToBeLocked.Checked && maskedTextBoxNewPassword.Text.Length > 0
				&& maskedTextBoxNewPassword.Text == maskedTextBoxReenterPassword.Text;
		}

		/// <summary>
		/// The three password fields can be edited only while the check box is ticked.
		/// </summary>
		void CheckBoxNewPasswordToBeLockedCheckedChanged(object sender, System.EventArgs e)
		{
			maskedTextBoxOldPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
			maskedTextBoxNewPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
			maskedTextBoxReenterPassword.Enabled = checkBoxNewPasswordToBeLocked.Checked;
			PasswordTextChanged(sender, e);
		}
	}
}
