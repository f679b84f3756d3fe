namespace Ixdalin.Logging.UserInterface
{
    using System;
    using Localization;

    /// <summary>
    /// This is a user control for <see cref="LogManager"/> settings
    /// </summary>
    public partial class LogManagerSettingsUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The current settings
        /// </summary>
        private readonly LogManagerSettings currentSettings;

        /// <summary>
        /// Initializes a new instance of the LogManagerSettingsUserControl class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public LogManagerSettingsUserControl(LogManagerSettings settings)
        {
            // Rejected before InitializeComponent, so no controls are created for a null settings
            // object.
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            InitializeComponent();
            this.currentSettings = settings;
            // Subscribing means changes made elsewhere, for example by ReloadSettings on the same
            // object, refresh the check boxes.
            this.currentSettings.SettingsChanged += this.CurrentSettingsSettingsChanged;
            // Setting Checked to a different value fires CheckedChanged, which writes the same
            // value back. Setting an equal value fires nothing, so the round trip stops.
            this.UpdatedControls();

            // reserved for future using
            this.checkBoxLogDebugMessages.Visible = this.checkBoxLogDebugMessages.Enabled = false;
            // Hiding these boxes leaves the stored Debug and Mock flags in force; they still
            // filter messages.
            this.checkBoxLogMockMessages.Visible = this.checkBoxLogMockMessages.Enabled = false;
        }

        /// <summary>
        /// Handles the SettingsChanged event of the currentSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CurrentSettingsSettingsChanged(object sender, EventArgs e)
        {
            // SettingsChanged may be raised on any thread. Invoke blocks that thread until the UI
            // thread has refreshed the boxes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.CurrentSettingsSettingsChanged), new object[] { sender, e });
                return;
            }

            this.UpdatedControls();
        }

        /// <summary>
        /// Updateds the controls.
        /// </summary>
        private void UpdatedControls()
        {
            this.checkBoxLogDebugMessages.Checked = this.currentSettings.LogDebug;
            this.checkBoxLogErrorMessages.Checked = this.currentSettings.LogErrors;
            this.checkBoxLogInfoMessages.Checked = this.currentSettings.LogInfo;
            this.checkBoxLogMockMessages.Checked = this.currentSettings.LogMock;
            // The Trace flag is shown and edited through the box named checkBoxLogUsbMessages.
            this.checkBoxLogUsbMessages.Checked = this.currentSettings.LogTrace;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxLogInfoMessages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxLogInfoMessagesCheckedChanged(object sender, System.EventArgs e)
        {
            this.currentSettings.LogInfo = this.checkBoxLogInfoMessages.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxLogErrorMessages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxLogErrorMessagesCheckedChanged(object sender, System.EventArgs e)
        {
            this.currentSettings.LogErrors = this.checkBoxLogErrorMessages.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxLogUsbMessages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxLogUsbMessagesCheckedChanged(object sender, System.EventArgs e)
        {
            // This box controls the Trace filter.
            this.currentSettings.LogTrace = this.checkBoxLogUsbMessages.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxLogMockMessages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxLogMockMessagesCheckedChanged(object sender, System.EventArgs e)
        {
            this.currentSettings.LogMock = this.checkBoxLogMockMessages.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the CheckBoxLogDebugMessagesCheckedChanged control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxLogDebugMesasgesCheckedChanged(object sender, EventArgs e)
        {
            this.currentSettings.LogDebug = this.checkBoxLogDebugMessages.Checked;
        }
    }
}
