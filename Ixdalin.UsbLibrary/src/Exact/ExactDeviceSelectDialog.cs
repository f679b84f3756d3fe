using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Ixdalin.UsbLibrary.Devices.Mock;

namespace Ixdalin.UsbLibrary.Devices.Exact
{
    /// <summary>
    /// This dialog is used to show all available exact devices and select a device of interest 
    /// </summary>
    public partial class ExactDeviceSelectDialog : Form
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public ExactDeviceSelectDialog()
        {
            InitializeComponent();
            // The list is filled here, before Load runs, so the single-device check in Load sees
            // the current count.
            UpdateUsbDeviceList();
            DeviceManager.Instance.OnDeviceArrived += DeviceManagerOnDeviceArrived;
        }

        /// <summary>
        /// The preferred device selected by the user
        /// </summary>
        public IHidDevice SelectedDevice
        {
            get
            {
                // Cancel or closing the window yields null, even when an item is highlighted.
                if (DialogResult != DialogResult.OK)
                    return null;

                return (IHidDevice)listBoxUsbDevices.SelectedItem;
            }
        }
        
        /// <summary>
        /// Gets all available exact devices and adds them to the list, once per serial number
        /// </summary>
        private void UpdateUsbDeviceList()
        {
            listBoxUsbDevices.Items.Clear();
            // Get all available exact devices
            Collection<IHidDevice> devices = ExactDevice.GetAvailableDevices();

            List<IHidDevice> listedList = new List<IHidDevice>();
            foreach (IHidDevice item in devices)
            {
                bool alreadyAdded = false;
                foreach (IHidDevice alreadyListedItem in listedList)
                {
                    // The first device seen for a serial number wins; later ones with the same
                    // serial are neither listed nor subscribed to removal.
                    if (alreadyListedItem.SerialNumber == item.SerialNumber)
                        alreadyAdded = true;
                }

                if (!alreadyAdded)
                {
                    listBoxUsbDevices.Items.Add(item);
                    item.OnDeviceRemoved += AvailableDeviceOnDeviceRemoved;
                    listedList.Add(item);
                }
            }

            // The simulated tools follow the real ones, unless one has restarted after an update and is
            // listed among them.
            if (ExactDevice.MockDevicesEnabled && DeviceManager.Instance.SimulatedDevices.Length == 0)
            {
                listBoxUsbDevices.Items.Add(new MockDeviceGeneric());
                listBoxUsbDevices.Items.Add(new MockDevice());
            }

            // Preselecting the first item enables OK and gives the automatic close in Load an item
            // to return.
            if (listBoxUsbDevices.Items.Count > 0)
                listBoxUsbDevices.SelectedIndex = 0;
        }

        /// <summary>
        /// A closed dialog follows no more arrivals and removals: a listed tool that leaves later
        /// (a simulated tool restarting) would otherwise call into the closed window.
        /// </summary>
        /// <param name="e">passed on</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DeviceManager.Instance.OnDeviceArrived -= DeviceManagerOnDeviceArrived;
            foreach (object item in listBoxUsbDevices.Items)
            {
                ((IHidDevice)item).OnDeviceRemoved -= AvailableDeviceOnDeviceRemoved;
            }

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Removes a device from list box
        /// </summary>
        /// <param name="sender">actual device</param>
        /// <param name="e">not used</param>
        void AvailableDeviceOnDeviceRemoved(object sender, EventArgs e)
        {
            if (sender == null)
                throw new ArgumentNullException("sender");

            if (InvokeRequired)
            {
                // When raised off the UI thread, re-enter on it, because the list box may only be
                // changed on the thread that created it.
                Invoke(new EventHandler(AvailableDeviceOnDeviceRemoved), new [] { sender, e });
                return;
            }

            if (listBoxUsbDevices.Items.Contains(sender))
                listBoxUsbDevices.Items.Remove(sender);
        }

        /// <summary>
        /// Add new device to list
        /// </summary>
        /// <param name="sender">actual items</param>
        /// <param name="e">not used</param>
        void DeviceManagerOnDeviceArrived(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(DeviceManagerOnDeviceArrived), new[] { sender, e });
                return;
            }

            Collection<IHidDevice> devices = ExactDevice.GetAvailableDevices();
            foreach (IHidDevice item in devices)
            {
                // Contains uses the items' Equals, so an item already listed is not added or
                // subscribed a second time.
                if (!(listBoxUsbDevices.Items.Contains(item)))
                {
                    item.OnDeviceRemoved += AvailableDeviceOnDeviceRemoved;
                    listBoxUsbDevices.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// User changed the device to connect to
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        void ListBoxUsbDevicesSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection becomes null when the list is empty, for example after the selected device
            // was removed.
            if (listBoxUsbDevices.SelectedItem == null)
            {
                buttonOK.Enabled = false;
                return;
            }

            buttonOK.Enabled = true;
        }

        /// <summary>
        /// Closes the dialog right away when only one device is available
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        void ExactDeviceSelectDialogLoad(object sender, EventArgs e)
        {
            if (listBoxUsbDevices.Items.Count == 1)
            {
                // Closing in Load ends the dialog before it is shown; SelectedDevice then returns
                // the single item, since UpdateUsbDeviceList already selected index 0.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
