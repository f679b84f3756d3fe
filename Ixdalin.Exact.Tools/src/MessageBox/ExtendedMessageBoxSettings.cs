namespace Ixdalin.Exact.Tools.MessageBox
{
    /// <summary>
    /// Settings entry of one <see cref="ExtendedMessageBox"/>: whether it is shown, and the text
    /// that names it in the settings.
    /// </summary>
    public class ExtendedMessageBoxSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedMessageBoxSettings"/> class; the
        /// box is shown.
        /// </summary>
        public ExtendedMessageBoxSettings()
        {
            this.ShowMessageBox = true;
        }

        /// <summary>
        /// Gets or sets the description of the message box.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the message box is shown.
        /// </summary>
        /// <value><c>true</c> to show it; otherwise, <c>false</c>.</value>
        public bool ShowMessageBox { get; set; }
    }
}
