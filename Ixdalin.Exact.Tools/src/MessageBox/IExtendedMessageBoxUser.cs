using System.Collections.Generic;

namespace Ixdalin.Exact.Tools.MessageBox
{
    /// <summary>
    /// A part that shows extended message boxes and keeps their settings.
    /// </summary>
    public interface IExtendedMessageBoxUser
    {
        /// <summary>
        /// Gets the settings of the message boxes of this user.
        /// </summary>
        List<ExtendedMessageBoxSettings> MessageBoxSettings { get; }

        /// <summary>
        /// Gets this user and the users it contains.
        /// </summary>
        List<IExtendedMessageBoxUser> MessageBoxUsers { get; }

        /// <summary>
        /// Loads the message box settings.
        /// </summary>
        void LoadMessageBoxSettings();

        /// <summary>
        /// Saves the message box settings.
        /// </summary>
        void SaveMessageBoxSettings();
    }
}
