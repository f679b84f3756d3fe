using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Configurator.UserInterface
{
    /// <summary>
    /// Chooses the parameters to log during endurance testing, by their data identifier names, and how often they are read.
    /// </summary>
    public partial class Parameters : Form
    {
        /// <summary>
        /// The chosen reading interval: "10sec", "15sec", "20sec", "30sec", "1min", "2min", "5min" or "10min".
        /// </summary>
        public static string frequency;

        public Parameters()
        {
            InitializeComponent();
            checkedListBoxParameters.Items.AddRange(Enum.GetNames(typeof(DataIdentifierType)));
            comboBoxFrequency.SelectedIndex = 0;
        }

        public List<string> getListOfParametersToReadFromIFU()
        {
            List<string> parameters = new List<string>();
            foreach (object item in checkedListBoxParameters.CheckedItems)
            {
                parameters.Add(item.ToString());
            }

            return parameters;
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            frequency = comboBoxFrequency.Text;
        }
    }
}
