using System;
using System.Windows.Forms;
using Ixdalin.Logging;

namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Shows the log filter settings of the LogManager. OK applies them, Cancel reloads the stored ones.
    /// </summary>
    public partial class SettingsWindow : Form
    {
        public SettingsWindow()
        {
            InitializeComponent();
            LogManager.Instance.SettingsUserInterface.Dock = DockStyle.Fill;
            panelSettings.Controls.Add(LogManager.Instance.SettingsUserInterface);
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            LogManager.Instance.ApplySettings();
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            LogManager.Instance.ReloadSettings();
        }

        /// <summary>
        /// The settings control belongs to the LogManager and outlives this window.
        /// </summary>
        private void SettingsWindowFormClosed(object sender, FormClosedEventArgs e)
        {
            panelSettings.Controls.Remove(LogManager.Instance.SettingsUserInterface);
        }
    }
}
