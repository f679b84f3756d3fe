using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Tools.MessageBox;

namespace Ixdalin.Exact.Calibration
{
    /// <summary>
    /// Holds the dialog settings used for warnings after a failed read or write of all parameters,
    /// plus a custom user password.
    /// </summary>
    public class CalibrationSettings
    {
        /// <summary>
        /// Both dialog settings are created here so UpdateDesciption can set their texts without
        /// null checks; the password stays null until set.
        /// </summary>
        public CalibrationSettings()
        {
            UnreadParameterSettings = new ExtendedMessageBoxSettings();
            UnwrittenParameterSettings = new ExtendedMessageBoxSettings();
        }

        /// <summary>
        /// Gets or sets the unread parameter settings.
        /// </summary>
        /// <value>The unread parameter settings.</value>
        public ExtendedMessageBoxSettings UnreadParameterSettings { get; set; }
        /// <summary>
        /// Gets or sets the unwrite parameter settings.
        /// </summary>
        /// <value>The unwrite parameter settings.</value>
        public ExtendedMessageBoxSettings UnwrittenParameterSettings { get; set; }
        /// <summary>
        /// Gets or sets the custom user password.
        /// </summary>
        /// <value>The custom user password.</value>
        public string CustomUserPassword { get; set; }

        /// <summary>
        /// Sets the dialog texts from the localized strings, so call it again after the UI language
        /// changes for the texts to follow.
        /// </summary>
        public void UpdateDesciption()
        {
            UnreadParameterSettings.Description = DialogStrings.ShowDialog_ErrorDuringReadAll;
            UnwrittenParameterSettings.Description = DialogStrings.ShowDialog_ErrorDuringWriteAll;
        }
    }
}
