using System.Windows.Forms;
using Ixdalin.Exact.Calibration.DeviceTable;

namespace Ixdalin.Exact.ScrewDriver.UserInterface
{
    /// <summary>
    /// This dialog is used to select the device type whose factory parameters are restored
    /// </summary>
    public partial class ScrewDriverSelectDialog : Form
    {
        /// <summary>
        /// ScrewDriverSelectDialog constructor
        /// </summary>
        /// <param name="interfaceSpecific">True lists the old (EXACT ION) devices, false the new (EXACT 12V) devices</param>
        public ScrewDriverSelectDialog(bool interfaceSpecific)
        {
            InitializeComponent();
            if (interfaceSpecific)
            {
                foreach (ScrewDriverOldDeviceEntry device in ScrewDriverDevices.OldDevices)
                {
                    this.listBoxDevices.Items.Add(device.DeviceType);
                }
            }
            else
            {
                foreach (ScrewDriverNewDeviceEntry device in ScrewDriverDevices.NewDevices)
                {
                    this.listBoxDevices.Items.Add(device.DeviceType);
                }
            }
        }

        /// <summary>
        /// The device type selected by the user, or null
        /// </summary>
        public string SelectedDevice
        {
            get
            {
                return this.listBoxDevices.SelectedItem as string;
            }
        }
    }
}
