using System;
using System.Security.Cryptography;
using System.Text;

namespace Ixdalin.Exact.DiagnosticHandler.Services
{
    /// <summary>
    /// Holds the access level the user signed in with and the security key used to log in to the
    /// device. Stored passwords are Base64 encoded SHA-512 hashes of the ASCII password.
    /// </summary>
    public class ParameterAccessLevelHandler
    {
        #region private members
        /// <summary>
        /// Password of the User level as long as no own user password is stored.
        /// </summary>
        private const string DefaultUserPassword = "CAFEAFFE";

        private static ParameterAccessLevel accessLevel = ParameterAccessLevel.None;
        #endregion

        #region public events
        /// <summary>
        /// Raised when the access level is set or refreshed.
        /// </summary>
        public static event EventHandler AccessLevelChanged;
        #endregion

        #region public properties
        /// <summary>
        /// Gets/sets the current access level.
        /// </summary>
        public static ParameterAccessLevel AccessLevel
        {
            get { return accessLevel; }
            set
            {
                accessLevel = value;
                RefreshAccessLevel();
            }
        }

        /// <summary>
        /// Gets/sets the security key the seed is combined with.
        /// </summary>
        public static int SecurityKey { get; set; }
        #endregion

        #region public methods
        /// <summary>
        /// Tells all subscribers to apply the current access level again.
        /// </summary>
        public static void RefreshAccessLevel()
        {
            if (AccessLevelChanged != null)
            {
                AccessLevelChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks if the password is the default password of a level that has to change it: the
        /// Admin level signs in with the service password until an own admin password is stored.
        /// On success the access level is set.
        /// </summary>
        public static bool CheckDefaultLogin(ParameterAccessLevel level, string password, string customDevelopmentPassword, string customAdminPassword, string customServicePassword)
        {
            if (level != ParameterAccessLevel.Admin || !string.IsNullOrEmpty(customAdminPassword) || !IsHashOf(customServicePassword, password))
            {
                return false;
            }

            AccessLevel = level;
            return true;
        }

        /// <summary>
        /// Checks the password of the given level. On success the access level is set.
        /// </summary>
        public static bool IsValidPassword(ParameterAccessLevel level, string password, string customUserPassword, string customDevelopmentPassword, string customAdminPassword, string customServicePassword)
        {
            bool isValid;
            switch (level)
            {
                case ParameterAccessLevel.User:
                    // The user password is stored upper-cased by the user password window and as
                    // typed by the other password windows.
                    isValid = string.IsNullOrEmpty(customUserPassword)
                        ? password == DefaultUserPassword
                        : IsHashOf(customUserPassword, password) || IsHashOf(customUserPassword, password.ToUpper());
                    break;
                case ParameterAccessLevel.Admin:
                    isValid = IsHashOf(string.IsNullOrEmpty(customAdminPassword) ? customServicePassword : customAdminPassword, password);
                    break;
                default:
                    isValid = false;
                    break;
            }

            if (isValid)
            {
                AccessLevel = level;
            }
            return isValid;
        }
        #endregion

        #region private methods
        private static bool IsHashOf(string storedHash, string password)
        {
            if (string.IsNullOrEmpty(storedHash) || password == null)
            {
                return false;
            }
            byte[] hash = new SHA512Managed().ComputeHash(Encoding.ASCII.GetBytes(password));
            return storedHash == Convert.ToBase64String(hash);
        }
        #endregion
    }
}
