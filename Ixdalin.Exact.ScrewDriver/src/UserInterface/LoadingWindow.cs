using System.Windows.Forms;

namespace Ixdalin.Exact.ScrewDriver.UserInterface
{
    /// <summary>
    /// Loading window shown on its own thread while the parameters of an EXACT 12V tool are
    /// transferred; ScrewDriverLib ends the thread when the transfer is done
    /// </summary>
    public partial class LoadingWindow : Form
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public LoadingWindow()
        {
            InitializeComponent();
        }
    }
}
