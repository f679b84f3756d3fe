using System.Windows.Forms;

namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Shows the name, the version and the logo of the application.
    /// </summary>
    public partial class AboutWindow : Form
    {
        public AboutWindow()
        {
            InitializeComponent();
            Text += " " + ConfiguratorApp.AppName;
            labelName.Text = ConfiguratorApp.AppName;
            labelVersion.Text = ConfiguratorApp.AppVersion;
            pictureBoxLogo.Image = CorporateIdentity.Ixdalin.ImagesAndIcons.Ixdalin_InventedForLife;
        }
    }
}
