using System.Windows.Forms;

namespace Ixdalin.UsbLibrary.Devices.Mock
{
    /// <summary>
    /// The window a simulated tool may show while connected.
    /// </summary>
    public class MockWindow : Form
    {
    }
}
