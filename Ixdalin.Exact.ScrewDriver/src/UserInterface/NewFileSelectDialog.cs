using System.Windows.Forms;

namespace Ixdalin.Exact.ScrewDriver.UserInterface
{
    /// <summary>
    /// This dialog is used to select the tool for which a new, empty configuration is created
    /// </summary>
    public partial class NewFileSelectDialog : Form
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public NewFileSelectDialog()
        {
            InitializeComponent();
            this.comboBoxTool.SelectedIndex = 0;
        }

        /// <summary>
        /// The tool selected by the user; one of the names ScrewDriverLib knows
        /// </summary>
        public string SelectedTool
        {
            get
            {
                return this.comboBoxTool.SelectedItem as string;
            }
        }
    }
}
