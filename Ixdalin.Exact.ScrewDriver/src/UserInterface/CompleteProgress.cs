using System;
using System.Windows.Forms;

namespace Ixdalin.Exact.ScrewDriver.UserInterface
{
    /// <summary>
    /// Progress window of the combined MCU and IFU firmware update, run on its own thread by
    /// ScrewDriverLib; ScrewDriverLib finds it by its name "CompleteProgress" and ends its thread
    /// </summary>
    public partial class CompleteProgress : Form
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public CompleteProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The MCU update fills the first half of the bar, the IFU update (ScrewDriverLib.IFUProgress)
        /// the second half. The bar does not go back unless ScrewDriverLib restarts the MCU update
        /// (RestartProgressBarValue 0).
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void TimerProgressTick(object sender, EventArgs e)
        {
            int value;
            if (ScrewDriverLib.MCUUpdateFinished == 2 || ScrewDriverLib.UpdateTime == 2)
            {
                value = 50 + ScrewDriverLib.IFUProgress / 2;
            }
            else
            {
                value = (ScrewDriverLib.Responseval > 0 ? ScrewDriverLib.Responseval : (int)ScrewDriverLib.showProgress) / 2;
            }
            value = Math.Max(0, Math.Min(100, value));
            if (ScrewDriverLib.RestartProgressBarValue == 0)
            {
                ScrewDriverLib.RestartProgressBarValue = 1;
                this.progressBarUpdate.Value = value;
            }
            else if (value > this.progressBarUpdate.Value)
            {
                this.progressBarUpdate.Value = value;
            }
            this.labelRetry.Visible = ScrewDriverLib.RetryingMcuUpdate;
        }
    }
}
