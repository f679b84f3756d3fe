/*
 * A modal login dialog: the user types an access level name and a password, and OK checks them
 * through ParameterAccessLevelHandler. The host passes in the custom passwords, the current retry
 * count and the lock time through properties. It learns the outcome through three events: a
 * default password to replace, a new retry count, or a lock time after the third failure. The
 * password field is shown, hidden or prefilled as the level text and CustomUserPassword change.
 */
using System;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.Calibration.Localization;
using System.Windows.Forms;
using Ixdalin.Exact.Calibration.UserInterface;

namespace Ixdalin.Exact.Calibration.UserInterface
{
	public class AccessLevelSelectDialog : Form
	{
		/// <summary>
		/// Text put into the password field whenever the User level has no custom password, so this
		/// text is what IsValidPassword receives.
		/// </summary>
		const string UserPassword = "CAFEAFFE";
		string _CustomUserPassword;

		/// <summary>
		/// Raised with the new count after a failed attempt that leaves the count below three.
		/// </summary>
		public event MyCustomEvent ChangeRetriesValue;
		/// <summary>
		/// Raised with DateTime.Now once a failed attempt brings the count to three or more.
		/// </summary>
		public event MyCustomEventTimer ChangeToolLockTime;

		int _CustomRetries;
		/// <summary>
		/// Raised with the selected level when a level other than User is entered with its default
		/// password.
		/// </summary>
		public event ChangeDefaultPasswordInformation ChangeDefaultPasswordInitially;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelAccessLevel;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxPassword;
		private System.Windows.Forms.TextBox textBoxAccessLevel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Button ShowButton;

		public string CustomUserPassword
		{
			get { return _CustomUserPassword; }
			set
			{
				if (_CustomUserPassword != value)
				{
					_CustomUserPassword = value;
					// Rerunning the visibility rule lets a password assigned after the level text
					// still show or hide the field. With no level text yet, it changes nothing.
					SetControlVisibility();
				}
			}
		}
		public int CustomRetries
		{
			get { return _CustomRetries; }
			// Only stores the value. This dialog never resets the count, so the host must pass in
			// the count carried over from earlier attempts.
			set
			{
				if (_CustomRetries != value)
				{
					_CustomRetries = value;
				}
			}
		}
		ParameterAccessLevelHandler _UserAccess;
		public ParameterAccessLevelHandler UserAccess
		{
			get { return _UserAccess; }
			set
			{
				if (_UserAccess != value)
				{
					_UserAccess = value;
				}
			}
		}
		DateTime _CustomLockTime;
		public DateTime CustomLockTime
		{
			get { return _CustomLockTime; }
			set
			{
				if (_CustomLockTime != value)
				{
					_CustomLockTime = value;
				}
			}
		}
		string _CustomDevelopmentPassword;
		public string CustomDevelopmentPassword
		{
			get
			{
				return _CustomDevelopmentPassword;
			}
			set
			{
				if (_CustomDevelopmentPassword != value)
				{
					_CustomDevelopmentPassword = value;
				}
			}
		}
		string _CustomAdminPassword;
		public string CustomAdminPassword
		{
			get { return _CustomAdminPassword; }
			set
			{
					if (_CustomAdminPassword != value)
					{
						_CustomAdminPassword = value;
					}
			}
		}
		string _CustomServicePassword;
		public string CustomServicePassword
		{
			get { return _CustomServicePassword; }
				set
			{
				if (_CustomServicePassword != value)
				{
					_CustomServicePassword = value;
				}
			}
		}
		public AccessLevelSelectDialog()
		{
			InitializeComponent();	
			// The field is prefilled so that a User login without a custom password succeeds
			// without typing. SetControlVisibility puts this value back when it hides the field.
			maskedTextBoxPassword.Text = UserPassword;
		}
		ParameterAccessLevel SelectedUserLevel
		{
			get
			{
				foreach (ParameterAccessLevel parameterAccesslevel in Enum.GetValues(typeof(ParameterAccessLevel)))
				{
					// The match ignores case and uses the untrimmed text; unknown or empty text
					// yields None.
					if (textBoxAccessLevel.Text.Equals(parameterAccesslevel.ToString(), StringComparison.InvariantCultureIgnoreCase))
					{
						return parameterAccesslevel;
					}
				}
				return ParameterAccessLevel.None;
			}
		}
		/// <summary>
		/// The OK button has no DialogResult of its own, so the dialog closes only where this
		/// handler sets DialogResult.OK. An unknown level or a wrong password keeps it open for
		/// another try.
		/// </summary>
		void ButtonOkClick(object sender, EventArgs e)
		{
			Console.WriteLine("CustomLockTime value: ButtonOkClick " + CustomLockTime);
			// With no matching level nothing is checked, and the retry count stays unchanged.
			if (SelectedUserLevel.Equals(ParameterAccessLevel.None))
			{
				System.Windows.Forms.MessageBox.Show(MessageBoxStrings.Text_PleaseSelectAnAccessLevelFirst, MessageBoxStrings.Title_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// A default password on any level other than User raises ChangeDefaultPasswordInitially
			// and closes with OK before IsValidPassword is tried.
			if (ParameterAccessLevelHandler.CheckDefaultLogin(SelectedUserLevel, maskedTextBoxPassword.Text, CustomDevelopmentPassword, CustomAdminPassword, CustomServicePassword) && !SelectedUserLevel.Equals(ParameterAccessLevel.User))
			{
				ChangeDefaultPasswordInitially?.Invoke(SelectedUserLevel);
				DialogResult = DialogResult.OK;
			}
			else if (ParameterAccessLevelHandler.IsValidPassword(SelectedUserLevel, maskedTextBoxPassword.Text, CustomUserPassword, CustomDevelopmentPassword, CustomAdminPassword, CustomServicePassword))
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				// The post-increment logs the old count and the message uses the new one. Starting
				// at 0, it logs 0, stores 1 and reports 2 remaining. Starting at 2, it stores 3,
				// reports 0 and takes the lock branch.
				Console.WriteLine("Retries: " + CustomRetries++);
				System.Windows.Forms.MessageBox.Show(MessageBoxStrings.Text_InvalidPassword + " , " + (3 - CustomRetries) + " " + MessageBoxStrings.Text_RemainingAttempts, MessageBoxStrings.Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Each failure raises only one of the two events, so at the lock
				// ChangeRetriesValue is not raised.
				if (CustomRetries >= 3)
				{
					CustomLockTime = DateTime.Now;
					ChangeToolLockTime?.Invoke(CustomLockTime);
				}
				else
				{
					ChangeRetriesValue?.Invoke(CustomRetries);
				}
			}
		}
		/// <summary>
		/// A null or an empty value both count as no custom User password.
		/// </summary>
		public bool IsCustomPasswordUsed
		{
			get
			{
				return !String.IsNullOrEmpty(CustomUserPassword);
			}
		}
		/// <summary>
		/// Runs on every keystroke, so partial text such as "Ad" matches no level and leaves the
		/// field as the last match set it.
		/// </summary>
		void TextBoxAccessLevelTextChanged(object sender, System.EventArgs e)
		{
			SetControlVisibility();
		}
		void SetControlVisibility()
		{
			string userlevel = textBoxAccessLevel.Text.Trim();
			// User without a custom password hides the field and refills the default. Admin, or User
			// with a custom password, shows the field and clears it. Any other level leaves the
			// field unchanged.
			if (userlevel.Equals(ParameterAccessLevel.User.ToString(), StringComparison.InvariantCultureIgnoreCase) && !IsCustomPasswordUsed)
			{
				labelPassword.Visible = false;
				maskedTextBoxPassword.Visible = false;
				maskedTextBoxPassword.Text = UserPassword;
			}
			else if (userlevel.Equals(ParameterAccessLevel.Admin.ToString(), StringComparison.InvariantCultureIgnoreCase)
			         || ((userlevel.Equals(ParameterAccessLevel.User.ToString(), StringComparison.InvariantCultureIgnoreCase) && IsCustomPasswordUsed)))
			{
				labelPassword.Visible = true;
				maskedTextBoxPassword.Visible = true;
				ShowButton.Image = Ixdalin.Exact.Calibration.Properties.Resources.HidePassword;
				ShowButton.Visible = true;
				maskedTextBoxPassword.Text = string.Empty;
			}
		}
		/// <summary>
		/// Toggles between '*' masking and '\0', which shows the text in the clear, and swaps the
		/// image with it. Any other PasswordChar is left as is.
		/// </summary>
		void ShowButton_Click(object sender, System.EventArgs e)
		{
			if (maskedTextBoxPassword.PasswordChar == '*')
			{
				ShowButton.Image = Ixdalin.Exact.Calibration.Properties.Resources.ShowPassword;
				maskedTextBoxPassword.PasswordChar = '\0';
				return;
			}
			if (maskedTextBoxPassword.PasswordChar == '\0')
			{
				ShowButton.Image = Ixdalin.Exact.Calibration.Properties.Resources.HidePassword;
				maskedTextBoxPassword.PasswordChar = '*';
				return;
			}
		}	

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter triggers OK through AcceptButton. Escape triggers Cancel, whose DialogResult
		/// closes the form without any check.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessLevelSelectDialog));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelAccessLevel = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.maskedTextBoxPassword = new System.Windows.Forms.MaskedTextBox();
			this.textBoxAccessLevel = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ShowButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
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
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// labelAccessLevel
			// 
			resources.ApplyResources(this.labelAccessLevel, "labelAccessLevel");
			this.labelAccessLevel.Name = "labelAccessLevel";
			// 
			// labelPassword
			// 
			resources.ApplyResources(this.labelPassword, "labelPassword");
			this.labelPassword.Name = "labelPassword";
			// 
			// maskedTextBoxPassword
			// 
			resources.ApplyResources(this.maskedTextBoxPassword, "maskedTextBoxPassword");
			this.maskedTextBoxPassword.Name = "maskedTextBoxPassword";
			this.maskedTextBoxPassword.PasswordChar = '*';
			// 
			// textBoxAccessLevel
			// 
			resources.ApplyResources(this.textBoxAccessLevel, "textBoxAccessLevel");
			this.textBoxAccessLevel.Name = "textBoxAccessLevel";
			this.textBoxAccessLevel.TextChanged += new System.EventHandler(this.TextBoxAccessLevelTextChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.Controls.Add(this.labelAccessLevel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelPassword, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxPassword, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxAccessLevel, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.ShowButton, 4, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// ShowButton
			// 
			resources.ApplyResources(this.ShowButton, "ShowButton");
			this.ShowButton.Name = "ShowButton";
			this.ShowButton.UseVisualStyleBackColor = true;
			this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.Controls.Add(this.buttonOK, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonCancel, 2, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// AccessLevelSelectDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tableLayoutPanel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccessLevelSelectDialog";
			this.ShowInTaskbar = false;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
