namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Asks for the new password of the signed-in level; the same entry as the user password window.
    /// </summary>
    public class ChangePasswordWindow : UserPasswordWindow
    {
        /// <summary>
        /// The password entered, valid after the dialog closed with OK.
        /// </summary>
        public string NewDevPassword
        {
            get { return NewPassword; }
        }
    }
}
