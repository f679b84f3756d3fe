using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Ixdalin.Exact.Tools.MessageBox
{
    /// <summary>
    /// A message box with a "do not show again" check box, which clears the
    /// <see cref="ExtendedMessageBoxSettings.ShowMessageBox"/> flag of its settings entry and lets
    /// the user save it.
    /// </summary>
    /// <remarks>
    /// Callers show it from worker threads and go on without its answer, so the box opens on the
    /// thread of <see cref="MessageBoxOwner"/> (or on a thread of its own while there is no owner)
    /// and <see cref="Show"/> returns at once.
    /// </remarks>
    public static class ExtendedMessageBox
    {
        /// <summary>
        /// Text of the check box.
        /// </summary>
        private const string DoNotShowAgainText = "Do not show this message again";

        /// <summary>
        /// Gets or sets the window that owns the message boxes (the main window).
        /// </summary>
        /// <value>The owner.</value>
        public static IWin32Window MessageBoxOwner { get; set; }

        /// <summary>
        /// Shows a message box unless its settings entry says not to.
        /// </summary>
        /// <param name="user">The user that saves the settings.</param>
        /// <param name="settings">The settings entry of this message box.</param>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="defaultButton">The default button.</param>
        /// <returns><see cref="DialogResult.None"/>: the box does not wait for the answer.</returns>
        public static DialogResult Show(IExtendedMessageBoxUser user, ExtendedMessageBoxSettings settings, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            if (!settings.ShowMessageBox)
            {
                return DialogResult.None;
            }

            Control owner = MessageBoxOwner as Control;
            if (owner != null && owner.IsHandleCreated && !owner.IsDisposed)
            {
                owner.BeginInvoke(new MethodInvoker(() => CreateBox(user, settings, text, caption, buttons, icon, defaultButton).Show(owner)));
            }
            else
            {
                Thread thread = new Thread(() => Application.Run(CreateBox(user, settings, text, caption, buttons, icon, defaultButton)));
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Builds the message box form.
        /// </summary>
        private static Form CreateBox(IExtendedMessageBoxUser user, ExtendedMessageBoxSettings settings, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Form form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            Icon image = GetIcon(icon);
            if (image != null)
            {
                layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
            }

            layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(10) }, 1, 0);
            CheckBox doNotShowAgain = new CheckBox { Text = DoNotShowAgainText, AutoSize = true };
            layout.Controls.Add(doNotShowAgain, 1, 1);
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(buttonPanel, 0, 2);
            layout.SetColumnSpan(buttonPanel, 2);
            form.Controls.Add(layout);

            DialogResult[] results = GetResults(buttons);
            for (int index = results.Length - 1; index >= 0; index--)
            {
                DialogResult result = results[index];
                Button button = new Button { Text = result.ToString() };
                button.Click += (sender, e) =>
                {
                    form.DialogResult = result;
                    form.Close();
                };
                buttonPanel.Controls.Add(button);
                if (index == (int)defaultButton / 0x100)
                {
                    form.AcceptButton = button;
                }
            }

            form.FormClosed += (sender, e) =>
            {
                if (doNotShowAgain.Checked)
                {
                    settings.ShowMessageBox = false;
                    user.SaveMessageBoxSettings();
                }
            };
            return form;
        }

        /// <summary>
        /// Gets the system icon for a message box icon.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the results of the buttons, left to right.
        /// </summary>
        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }
    }
}
