using System.Globalization;
using System.Threading;

namespace Ixdalin.Exact.Tools.Languange
{
    /// <summary>
    /// Holds the language of the application (a culture name such as "de-DE") and applies it to
    /// threads.
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// The current language.
        /// </summary>
        private static string currentLanguage;

        /// <summary>
        /// Gets or sets the current language. Setting it applies it to the calling thread; other
        /// threads call <see cref="ApplyLanguageToCurrentThread"/> themselves.
        /// </summary>
        /// <value>The culture name.</value>
        public static string CurrentLanguage
        {
            get
            {
                return currentLanguage;
            }

            set
            {
                currentLanguage = value;
                ApplyLanguageToCurrentThread();
            }
        }

        /// <summary>
        /// Sets the culture and the UI culture of the calling thread to the current language.
        /// Nothing changes while no language is set.
        /// </summary>
        public static void ApplyLanguageToCurrentThread()
        {
            if (string.IsNullOrEmpty(currentLanguage))
            {
                return;
            }

            CultureInfo culture = CultureInfo.GetCultureInfo(currentLanguage);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
