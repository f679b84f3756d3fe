using System.Windows.Forms;
using XPTable.Models;

namespace Ixdalin.Exact.Tools.XpTableExtension
{
    /// <summary>
    /// A user control that holds a table filling it.
    /// </summary>
    public class XpTableUserControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XpTableUserControl"/> class.
        /// </summary>
        public XpTableUserControl()
        {
            this.XpTable = new Table { Dock = DockStyle.Fill, Name = "xpTable" };
            this.Controls.Add(this.XpTable);
        }

        /// <summary>
        /// Gets the table.
        /// </summary>
        /// <value>The table.</value>
        public Table XpTable { get; private set; }
    }
}
