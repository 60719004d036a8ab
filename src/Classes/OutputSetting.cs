/*
 * Lets the user pick one output format for a band from the formats OutFormat lists, with an
 * optional reverse checkbox, and hands out the chosen byte order and template through Format. The
 * live choice is formatKey plus the checkbox, and the saved choice is _formatKey plus _inverted.
 * Each control change rechecks whether the two differ and enables or disables Save and Reset
 * together. The combo is bound to a dictionary of keys and display texts whose contents depend on
 * the checkbox, so toggling the checkbox rebuilds the binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ReaderConfigurator.Classes
{
    class OutputSetting
    {
        private Action configActionApply;
        private Format SettingFormat;
        private Label lblFormat;
        private ComboBox cmbFormat;
        private Button buttonSave;
        private Button buttonReset;
        private CheckBox cbReverse;
        private string formatKey;
        private string _formatKey;
        private bool _inverted;
        public string Name;
        

        /// <summary>
        /// Binding happens before the handlers are attached, so the selection made during binding
        /// and the reset to no selection do not run ComboBoxFormatChanger. Nothing is selected
        /// until SetFormat is called.
        /// </summary>
        public static OutputSetting Init(Format band,ref Label lblFormat, ref ComboBox cmbFormat, ref Button buttonSave, ref Button buttonReset, ref CheckBox cbReverse)
        {
            OutputSetting Settings = new OutputSetting() { SettingFormat = band, lblFormat = lblFormat, cmbFormat = cmbFormat, buttonSave = buttonSave, buttonReset = buttonReset, cbReverse = cbReverse };
            Settings.SetDictionary();
            Settings.cmbFormat.SelectedIndex = -1;
            Settings.AutoDropDownWidth(Settings.cmbFormat);
            Settings.SetHandlers();
            return Settings;
        }

        public bool IsEdited { get { return !IsSavedState(); } }

        /// <summary>
        /// Sizes the drop-down list to the widest item text in the combo's font.
        /// </summary>
        private void AutoDropDownWidth(ComboBox myCombo)
        {
            int maxWidth = 0;
            foreach (var item in myCombo.Items)
            {
                int itemWidth = TextRenderer.MeasureText(myCombo.GetItemText(item), myCombo.Font).Width;
                if (itemWidth > maxWidth)
                {
                    maxWidth = itemWidth;
                }
            }
            myCombo.DropDownWidth = maxWidth;
        }

        /// <summary>
        /// The dictionary maps format key to display text; with ValueMember set to "Key",
        /// SelectedValue reads and sets format keys.
        /// </summary>
        private void SetDictionary()
        {
            Dictionary<string, string> dict = OutFormat.GetFormats(SettingFormat, cbReverse.Checked);
            cmbFormat.DataSource = new BindingSource(dict, "");
            cmbFormat.DisplayMember = "Value";
            cmbFormat.ValueMember = "Key";
        }

        private void SetHandlers()
        {
            cmbFormat.SelectedValueChanged += ComboBoxFormatChanger;
            buttonSave.MouseClick += ButtonSaveClicker;
            buttonReset.MouseClick += ButtonResetClicker;
            cbReverse.CheckedChanged += InvertedChanged;
        }

        /// <summary>
        /// A known key sets both live and saved state and returns true. An unknown key selects the
        /// band's first format, leaves _formatKey unchanged so the result shows as an edit, and
        /// returns false.
        /// </summary>
        public bool SetFormat(string format, bool inverted)
        {
            if (OutFormat.Contains(format, SettingFormat))
            {
                this.formatKey = format;
                this._formatKey = format;
                this._inverted = inverted;
                cmbFormat.SelectedValue = format;
                cbReverse.Checked = inverted;
                return true;
            }
            else
            {
                format = OutFormat.GetFirst(SettingFormat);
                formatKey = format;
                cmbFormat.SelectedValue = format;
                cbReverse.Checked = false;
                _inverted = false;
                return false;
            }
        }

        private void UpdateDescription()
        {
            // SelectedItem is a KeyValuePair from the bound dictionary; with nothing selected the
            // cast fails, so a selection is required here.
            string example = OutFormat.Example(((KeyValuePair<string, string>)cmbFormat.SelectedItem).Key,cbReverse.Checked);
            lblFormat.Text = OutFormat.Description(((KeyValuePair<string, string>)cmbFormat.SelectedItem).Key)+'\n'+example;
        }


        /// <summary>
        /// Keeps the position, not the key, across the rebuild, so the same index is reselected in
        /// the new dictionary.
        /// </summary>
        private void UpdateBinding()
        {
            int selectedIndex = cmbFormat.SelectedIndex;
            SetDictionary();
            cmbFormat.SelectedIndex = selectedIndex;
        }

        private void ComboBoxFormatChanger(object sender, EventArgs e)
        {
            this.formatKey = ((KeyValuePair<string, string>)cmbFormat.SelectedItem).Key;
            // The checkbox is shown only for reversible formats.
            cbReverse.Visible = OutFormat.Template(formatKey).Reversible;
            UpdateDescription();
            UpdateButtons();
        }

        private void InvertedChanged(object sender, EventArgs e)
        {
            UpdateBinding();
            UpdateDescription();
            UpdateButtons();
        }

        public void AttachFunctions(Action configActionApply)
        {
            this.configActionApply = configActionApply;
        }

        public void Apply()
        {
            Apply(false);
        }

        /// <summary>
        /// While the checkbox is hidden its state is ignored, so only the key counts.
        /// </summary>
        private bool IsSavedState()
        {
            return (_formatKey == formatKey && (cbReverse.Checked == _inverted || !cbReverse.Visible));
        }

        private void UpdateButtons()
        {
            bool edited = !IsSavedState();
            buttonSave.Enabled = edited;
            buttonReset.Enabled = edited;
        }

        private void ButtonSaveClicker(object sender, MouseEventArgs e)
        {
            Apply(false);
            configActionApply();
        }

        private void ButtonResetClicker(object sender, MouseEventArgs e)
        {
            Apply(true);
        }

        public void Save()
        {
            Apply(false);
            configActionApply();
        }

        public void Reset()
        {
            Apply(true);
        }

        /// <summary>
        /// When key and checkbox both match the saved values, this only refreshes the buttons.
        /// Unlike IsSavedState, this check compares the checkbox even when it is hidden. A reset
        /// that cannot select the saved key falls back to the first item.
        /// </summary>
        private void Apply(bool isReset)
        {
            if (formatKey != _formatKey || cbReverse.Checked != _inverted)
            {
                if (isReset)
                {
                    formatKey = _formatKey;
                    cbReverse.Checked = _inverted;
                    try
                    {
                        cmbFormat.SelectedValue = _formatKey;
                    }
                    catch
                    {
                        cmbFormat.SelectedIndex = 0;
                    }
                }
                else
                {
                    cmbFormat.SelectedValue = formatKey;
                    _formatKey = formatKey;
                    _inverted = cbReverse.Checked;
                }
            }
            UpdateButtons();
        }

        /// <summary>
        /// Uses the live key and checkbox, so unsaved edits take effect. Item1 is the byte order
        /// (the reverse order when the box is checked), and Item2 is the template.
        /// </summary>
        public Tuple<byte[], byte[]> Format()
        {
            Tuple<byte[], byte[]> retFormat;
            StandartTemplate t = OutFormat.Template(formatKey);
            if (cbReverse.Checked)
            {
                retFormat = new Tuple<byte[], byte[]>(t.order_reverse, t.template);
            }
            else
            {
                retFormat = new Tuple<byte[], byte[]>(t.order, t.template);
            }
            return retFormat;
        }
    }
}
