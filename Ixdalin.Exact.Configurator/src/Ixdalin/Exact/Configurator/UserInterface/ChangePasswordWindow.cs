namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Asks for the new password of the signed-in level; the same entry as the user password window,
    /// but OK is offered only for a non-empty password, as in the default password dialog.
    /// </summary>
    public class ChangePasswordWindow : UserPasswordWindow
    {
        protected override bool EmptyPasswordAllowed
        {
            get { return false; }
        }

        /// <summary>
        /// The password entered, valid after the dialog closed with OK.
        /// </summary>
        public string NewDevPassword
        {
            get { return NewPassword; }
        }
    }
}
