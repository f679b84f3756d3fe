using System;
using System.Windows.Forms;

namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Asks for a new password twice. OK is offered only while both entries match; an empty password is allowed.
    /// </summary>
    public partial class UserPasswordWindow : Form
    {
        public UserPasswordWindow()
        {
            InitializeComponent();
            buttonOk.Enabled = EmptyPasswordAllowed;
        }

        /// <summary>
        /// Whether OK is offered for an empty new password.
        /// </summary>
        protected virtual bool EmptyPasswordAllowed
        {
            get { return true; }
        }

        /// <summary>
        /// The password entered, valid after the dialog closed with OK.
        /// </summary>
        public string NewPassword
        {
            get { return textBoxNewPassword.Text; }
        }

        private void TextBoxPasswordTextChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = textBoxNewPassword.Text == textBoxReenterPassword.Text && (EmptyPasswordAllowed || textBoxNewPassword.Text.Length > 0);
        }
    }
}
