using System;
using System.Windows.Forms;

namespace Ixdalin.Exact.ScrewDriver.UserInterface
{
    /// <summary>
    /// Progress window of the MCU firmware update, run on its own thread by ScrewDriverLib
    /// </summary>
    public partial class McuUpdateProgress : Form
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public McuUpdateProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the transfer progress (ScrewDriverLib.showProgress) until the tool reports its own
        /// update progress (ScrewDriverLib.Responseval); closes when the tool reports 100 %
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void TimerProgressTick(object sender, EventArgs e)
        {
            int value = ScrewDriverLib.Responseval > 0 ? ScrewDriverLib.Responseval : (int)ScrewDriverLib.showProgress;
            this.progressBarUpdate.Value = Math.Max(0, Math.Min(100, value));
            if (ScrewDriverLib.Responseval >= 100)
            {
                this.timerProgress.Stop();
                Close();
            }
        }
    }
}
