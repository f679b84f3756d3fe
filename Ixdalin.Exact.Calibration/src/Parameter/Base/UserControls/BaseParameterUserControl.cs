using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.Parameter.Base.UserControls
{
    /// <summary>
    /// Shows one parameter with its name and an editor chosen by the parameter's base type: a
    /// number box for the scaled numeric parameters, a list of the valid items for the enumerated
    /// ones, a text box for the strings and a read-only text for the byte lists. The base types
    /// share no interface for these members, so they are read by name.
    /// </summary>
    public class BaseParameterUserControl : UserControl
    {
        #region Member variables

        private readonly Label labelName = new Label { Location = new Point(3, 6), Size = new Size(300, 20), AutoEllipsis = true };
        private readonly Label labelUnits = new Label { Location = new Point(515, 6), AutoSize = true };
        private readonly Button buttonPreDefinedValue = new Button { Location = new Point(560, 2), Size = new Size(90, 23), Text = "Predefined", Visible = false };
        private Control editor;
        private List<byte> validKeys = new List<byte>();

        /// <summary>
        /// Set while the editor is filled from the parameter, so that filling it is not taken for
        /// a change by the user.
        /// </summary>
        private bool updatingEditor;

        /// <summary>
        /// The visibility last asked for. Control.Visible also reports false for every control on a
        /// tab page that is not shown, so the page's panel counts this instead.
        /// </summary>
        private bool visibleRequested = true;

        /// <summary>
        /// Name and identifier of the parameter the user changed last. They are set before the new
        /// value is written, so handlers of OnValueChanged can read them.
        /// </summary>
        public static string GlobalCurrentParameterName = string.Empty;
        public static string GlobalCurrentParameterDID = string.Empty;

        #endregion

        #region Constructor

        public BaseParameterUserControl()
        {
            this.Size = new Size(660, 30);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelUnits);
            this.Controls.Add(this.buttonPreDefinedValue);
            this.buttonPreDefinedValue.Click += this.ButtonPreDefinedValueClick;
        }

        public BaseParameterUserControl(BaseCalibrationParameter parameter)
            : this()
        {
            this.CreateEditor(parameter);
            this.UpdateParameter(parameter);
            ParameterAccessLevelHandler.AccessLevelChanged += this.ParameterOnValueChanged;
        }

        #endregion

        #region Properties

        public BaseCalibrationParameter CurrentParameter { get; private set; }

        internal bool VisibleRequested
        {
            get { return this.visibleRequested; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the given parameter, which has the type of the one the control was built for,
        /// instead of the current one.
        /// </summary>
        public void UpdateParameter(BaseCalibrationParameter parameter)
        {
            if (this.CurrentParameter != null)
            {
                this.CurrentParameter.OnValueChanged -= this.ParameterOnValueChanged;
                this.CurrentParameter.OnEnabledChanged -= this.ParameterOnValueChanged;
                this.HookMinMaxScalingChanged(false);
            }

            this.CurrentParameter = parameter;
            this.CurrentParameter.OnValueChanged += this.ParameterOnValueChanged;
            this.CurrentParameter.OnEnabledChanged += this.ParameterOnValueChanged;
            this.HookMinMaxScalingChanged(true);

            this.labelName.Text = parameter.ParameterName;
            this.labelUnits.Text = this.GetMember("Units") as string;
            this.buttonPreDefinedValue.Visible = true.Equals(this.GetMember("HasPreDefinedValue"));
            this.RefreshEditor();
        }

        protected override void SetVisibleCore(bool value)
        {
            this.visibleRequested = value;
            base.SetVisibleCore(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ParameterAccessLevelHandler.AccessLevelChanged -= this.ParameterOnValueChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor is chosen once, by the members the parameter's base type has.
        /// </summary>
        private void CreateEditor(BaseCalibrationParameter parameter)
        {
            Type valueType = parameter.GetType().GetProperty("Value").PropertyType;

            if (this.HasMember(parameter, "PhysicalValue"))
            {
                NumericUpDown numericUpDown = new NumericUpDown();
                numericUpDown.ValueChanged += this.EditorValueChanged;
                this.editor = numericUpDown;
            }
            else if (valueType == typeof(byte) && this.HasMember(parameter, "ValidItems"))
            {
                ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                comboBox.SelectedIndexChanged += this.EditorValueChanged;
                this.editor = comboBox;
            }
            else
            {
                TextBox textBox = new TextBox();
                if (this.HasMember(parameter, "MaxLength"))
                {
                    textBox.MaxLength = Convert.ToInt32(parameter.GetType().GetProperty("MaxLength").GetValue(parameter, null));
                }
                textBox.TextChanged += this.EditorValueChanged;
                this.editor = textBox;
            }

            this.editor.Location = new Point(310, 3);
            this.editor.Size = new Size(200, 20);
            this.Controls.Add(this.editor);
        }

        /// <summary>
        /// Fills the editor from the parameter. Reading Value also records the value in
        /// GetparameterValue, on which the tracking of unwritten changes rests.
        /// </summary>
        private void RefreshEditor()
        {
            this.updatingEditor = true;
            try
            {
                object value = this.GetMember("CurrentValue") == null ? null : this.GetMember("Value");
                NumericUpDown numericUpDown = this.editor as NumericUpDown;
                ComboBox comboBox = this.editor as ComboBox;

                if (numericUpDown != null)
                {
                    decimal physicalValue = Convert.ToDecimal(this.GetMember("PhysicalValue"));
                    numericUpDown.DecimalPlaces = Convert.ToInt32(this.GetMember("DecimalPlaces") ?? 0);
                    numericUpDown.Increment = Convert.ToDecimal(this.GetMember("Scaling") ?? 1M);
                    // A value the tool reports outside the range is still shown as it is.
                    numericUpDown.Minimum = Math.Min(Convert.ToDecimal(this.GetMember("PhysicalMinimum")), physicalValue);
                    numericUpDown.Maximum = Math.Max(Convert.ToDecimal(this.GetMember("PhysicalMaximum")), physicalValue);
                    numericUpDown.Value = physicalValue;
                }
                else if (comboBox != null)
                {
                    Dictionary<byte, string> validItems = (Dictionary<byte, string>)this.GetMember("ValidItems");
                    this.validKeys = validItems.Keys.ToList();
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(validItems.Values.Cast<object>().ToArray());
                    comboBox.SelectedIndex = this.validKeys.IndexOf((byte)value);
                }
                else
                {
                    string text = value is List<byte> ? this.ListText((List<byte>)value) : Convert.ToString(value);
                    // Assigned only when it differs, so the caret stays where the user types.
                    if (this.editor.Text != text)
                    {
                        this.editor.Text = text;
                    }
                }

                // Only BaseParameterString is written by the user; the other strings and the byte
                // lists are what the tool reports. Text boxes are made read-only rather than
                // disabled, so their text can still be selected.
                bool readOnly = this.CurrentParameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) == ParameterAccessType.ReadOnly;
                TextBox textBox = this.editor as TextBox;
                if (textBox != null)
                {
                    textBox.ReadOnly = readOnly || !(this.CurrentParameter is BaseParameterString);
                    this.editor.Enabled = this.CurrentParameter.Enabled;
                }
                else
                {
                    this.editor.Enabled = this.CurrentParameter.Enabled && !readOnly;
                }
                this.buttonPreDefinedValue.Enabled = this.editor.Enabled;
            }
            finally
            {
                this.updatingEditor = false;
            }
        }

        /// <summary>
        /// Byte lists with item texts show the text of each entry, the tool identifiers show their
        /// bytes in hex, and the other lists (histogram, temperatures, currents) show their
        /// 4-byte integers, as the data logger writes them.
        /// </summary>
        private string ListText(List<byte> bytes)
        {
            Dictionary<byte, string> validItems = this.GetMember("ValidItems") as Dictionary<byte, string>;
            if (validItems != null && validItems.Count > 0)
            {
                return string.Join("; ", bytes.Select(b => validItems.ContainsKey(b) ? validItems[b] : b.ToString()));
            }
            if (this.CurrentParameter is BaseParameterBytePTIDList || this.CurrentParameter is BaseParameterByteUUIDList || bytes.Count % 4 != 0)
            {
                return string.Concat(bytes.Select(b => b.ToString("X2")));
            }

            List<int> numbers = new List<int>();
            for (int i = 0; i < bytes.Count; i = i + 4)
            {
                byte[] number = bytes.GetRange(i, 4).ToArray();
                if (!BitConverter.IsLittleEndian)
                {
                    Array.Reverse(number);
                }
                numbers.Add(BitConverter.ToInt32(number, 0));
            }
            return string.Join("; ", numbers);
        }

        /// <summary>
        /// Writes the edited value into the parameter.
        /// </summary>
        private void WriteEditorValue()
        {
            GlobalCurrentParameterName = this.CurrentParameter.ParameterName;
            GlobalCurrentParameterDID = this.CurrentParameter.DataIdentifier.ToString();

            if (this.editor is NumericUpDown)
            {
                // Some physical setters store the raw value without checking it or raising
                // OnValueChanged; writing Value again does both for every type.
                this.SetMember("PhysicalValue", ((NumericUpDown)this.editor).Value);
                this.SetMember("Value", this.GetMember("Value"));
            }
            else if (this.editor is ComboBox)
            {
                this.SetMember("Value", this.validKeys[((ComboBox)this.editor).SelectedIndex]);
            }
            else
            {
                this.SetMember("Value", this.editor.Text);
            }

            if (true.Equals(this.GetMember("ShowMessageOnChange")))
            {
                MessageBox.Show(this.GetMember("OnChangeMessage") as string, this.CurrentParameter.ParameterName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void HookMinMaxScalingChanged(bool hook)
        {
            EventInfo minMaxScalingChanged = this.CurrentParameter.GetType().GetEvent("OnPhysicalMinMaxScalingChanged");
            if (minMaxScalingChanged != null)
            {
                EventHandler handler = this.ParameterOnValueChanged;
                if (hook)
                {
                    minMaxScalingChanged.AddEventHandler(this.CurrentParameter, handler);
                }
                else
                {
                    minMaxScalingChanged.RemoveEventHandler(this.CurrentParameter, handler);
                }
            }
        }

        private bool HasMember(BaseCalibrationParameter parameter, string name)
        {
            return parameter.GetType().GetProperty(name) != null;
        }

        private object GetMember(string name)
        {
            PropertyInfo property = this.CurrentParameter.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(this.CurrentParameter, null);
        }

        private void SetMember(string name, object value)
        {
            PropertyInfo property = this.CurrentParameter.GetType().GetProperty(name);
            property.SetValue(this.CurrentParameter, Convert.ChangeType(value, property.PropertyType), null);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Also follows the access level. Parameters change on the thread that evaluates the
        /// tool's responses as well.
        /// </summary>
        private void ParameterOnValueChanged(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.RefreshEditor));
            }
            else
            {
                this.RefreshEditor();
            }
        }

        private void EditorValueChanged(object sender, EventArgs e)
        {
            if (!this.updatingEditor && !(this.editor is TextBox && ((TextBox)this.editor).ReadOnly))
            {
                this.WriteEditorValue();
            }
        }

        private void ButtonPreDefinedValueClick(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)this.editor;
            numericUpDown.Value = Math.Min(Math.Max(Convert.ToDecimal(this.GetMember("PreDefinedValue")), numericUpDown.Minimum), numericUpDown.Maximum);
        }

        #endregion
    }
}
