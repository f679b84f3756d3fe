using System.Linq;
using System.Windows.Forms;
using CorporateIdentity.Ixdalin;
using Ixdalin.Exact.Calibration.Parameter.Base.UserControls;

namespace Ixdalin.Exact.UserInterface.UserControls
{
    /// <summary>
    /// The content of one parameter tab page: the parameter controls one below the other, in the
    /// order they were added, above the company logo.
    /// </summary>
    public class PanelWithIxdalinLogo : Panel
    {
        public PanelWithIxdalinLogo()
        {
            this.AutoSize = true;
            this.Controls.Add(new PictureBox
            {
                Dock = DockStyle.Bottom,
                SizeMode = PictureBoxSizeMode.AutoSize,
                Image = ImagesAndIcons.Ixdalin_InventedForLife
            });
        }

        /// <summary>
        /// The number of parameter controls asked to be visible, whether or not the page is shown.
        /// </summary>
        public int NumberOfVisibleParameters
        {
            get
            {
                return this.Controls.OfType<BaseParameterUserControl>().Count(control => control.VisibleRequested);
            }
        }

        /// <summary>
        /// Docked controls are laid out from the last one in the collection to the first, so each
        /// new control is moved to the front to come below the ones added before it.
        /// </summary>
        public void AddControl(Control control)
        {
            this.Controls.Add(control);
            control.BringToFront();
        }
    }
}
