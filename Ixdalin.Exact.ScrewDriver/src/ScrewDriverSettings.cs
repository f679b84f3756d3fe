using Ixdalin.Exact.ScrewDriver.Localization;
using Ixdalin.Exact.Tools.MessageBox;

namespace Ixdalin.Exact.ScrewDriver
{
    /// <summary>
    /// Settings for screw driver
    /// </summary>
    public class ScrewDriverSettings
    {
        /// <summary>
        /// ScrewDriverSettings constructor
        /// </summary>
        public ScrewDriverSettings()
        {
            // Each dialog gets its own settings instance, so changing one never affects the other
            // two.
            this.RetryCounterReachedSettings = new ExtendedMessageBoxSettings();
            this.UnknwonMessageReceivedSettings = new ExtendedMessageBoxSettings();
            this.InvalidMessageChecksumSettings = new ExtendedMessageBoxSettings();
        }

        /// <summary>
        /// Gets or sets RetryCounterReachedSettings
        /// </summary>
        public ExtendedMessageBoxSettings RetryCounterReachedSettings { get; set; }

        /// <summary>
        /// Gets or sets UnknwonMessageReceivedSettings
        /// </summary>
        public ExtendedMessageBoxSettings UnknwonMessageReceivedSettings { get; set; }

        /// <summary>
        /// Gets or sets InvalidMessageChecksumSettings
        /// </summary>
        public ExtendedMessageBoxSettings InvalidMessageChecksumSettings { get; set; }

        /// <summary>
        /// UpdatedDesciption
        /// </summary>
        public void UpdatedDesciption()
        {
            // Description values come from the localized strings at the moment of the call, so
            // call this again after the UI culture changes or the dialogs keep the old text. This
            // throws a NullReferenceException if any of the three properties was set to null.
            this.RetryCounterReachedSettings.Description = DialogStrings.ShowDialog_RetryCounterReached;
            this.UnknwonMessageReceivedSettings.Description = DialogStrings.ShowDialog_UnknownMessageReceived;
            this.InvalidMessageChecksumSettings.Description = DialogStrings.ShowDialog_InvalidMessageChecksum;
        }
    }
}
