/*
 * Defines a base for panel-style settings and a sound setting built on it. Volume, length and
 * repeat count are edited through a track bar, a numeric box and two combos in a group box, and
 * summarised in one row of a DataGridView. Each value has a saved copy and a live copy: the
 * controls change the live copy, Save copies it to the saved copy and runs the apply callback, and
 * Reset copies the saved copy back. Clicking the summary row opens the panel, and applying or
 * resetting closes it.
 */
using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Common shape for settings panels: callbacks come from the owner, and Apply and Reset map
    /// onto one Apply(bool) in each subclass.
    /// </summary>
    internal abstract class VisualSetting
    {
        protected string name;
        protected string cfgName;
        protected Action<int, int, int, string> configActionTest;
        protected Action<VisualSetting, string> exportAction;
        protected Action<VisualSetting, string> importAction;
        protected Action configActionApply;
        /// <summary>
        /// Must be called before Apply, Test, Export or Import use these delegates, which start out
        /// null.
        /// </summary>
        public void AttachFunctions(Action<int, int, int, string> configActionTest, Action configActionApply, Action<VisualSetting, string> exportAction, Action<VisualSetting, string> importAction)
        {
            this.configActionTest = configActionTest;
            this.configActionApply = configActionApply;
            this.exportAction = exportAction;
            this.importAction = importAction;
        }

        public abstract void Hide();
        public abstract void Show();

        public void AttachActions(Action ActionUnsaved, Action<Control, bool> ActionChangeVisibility)
        {
            ChangeAction = ActionUnsaved;
            this.ActionChangeVisibility = ActionChangeVisibility;
        }

        /// <summary>
        /// No-op defaults let subclasses call these before AttachActions.
        /// </summary>
        protected Action<Control, bool> ActionChangeVisibility = delegate { };
        protected Action ChangeAction = delegate { };

        public void Name(string name) { this.name = name; }

        public void CfgName(string cfgName) { this.cfgName = cfgName; }

        public void Apply() { Apply(false); }

        /// <summary>
        /// Export and Import pass the setting itself and its config name to the owner's delegates.
        /// </summary>
        public void Export() { exportAction(this, cfgName); }

        public void Import() { importAction(this, cfgName); }

        public abstract bool IsEdited { get; }

        public void Reset() { Apply(true); }

        protected abstract void Apply(bool isReset);

        protected abstract void SetHandlers();
    }
    /// <summary>
    /// Pairs an integer value with its display text.
    /// </summary>
    public class DataStruct
    {
        public int valdata { get; set; }
        public string displayed { get; set; }
    }
    // Setting for one firmware-level thing and message to it
    internal class SoundSetting : VisualSetting
    {
        /// <summary>
        /// Length combo values are ten times the stored length: SelectedValue 20 is stored as 2 and
        /// sent to the test as 20 again.
        /// </summary>
        private const int LENGTH_COEFFICIENT = 10;

        private GroupBox MainWindow;

        private TrackBar trackVolume;
        private NumericUpDown numericVolume;

        private ComboBox cmbLength;
        private ComboBox cmbRepeat;

        private Button buttonSave;
        private Button buttonTest;
        private Button buttonReset;
        private DataGridView dataRow;

        /// <summary>
        /// Underscored fields hold the saved values; the others hold the live edits shown in the
        /// controls.
        /// </summary>
        private byte _volume;
        private byte _length;
        private byte _repeat;
        private byte volume;
        private byte length;
        private byte repeat;

        /// <summary>
        /// True only while the panel is open; the length and repeat handlers ignore changes
        /// otherwise.
        /// </summary>
        private bool IsActive;
        public override bool IsEdited { get { return !IsSavedState(); } }

        private SoundSetting() { }

        public static SoundSetting Init(ref
            GroupBox MainWindow,
            ref TrackBar trackVolume, ref NumericUpDown numericVolume,
            ref ComboBox cmbLength, ref ComboBox cmbRepeat, ref DataGridView dataRow,
            ref Button buttonSave, ref Button buttonTest, ref Button buttonReset
        )
        {
            SoundSetting thisSetting = new SoundSetting()
            {
                MainWindow = MainWindow,
                trackVolume = trackVolume, numericVolume = numericVolume,
                cmbLength = cmbLength, cmbRepeat = cmbRepeat,
                dataRow = dataRow,
                buttonSave = buttonSave, buttonTest = buttonTest, buttonReset = buttonReset
            };
            thisSetting.SetHandlers();
            return thisSetting;
        }

        /// <summary>
        /// Fills the single summary row, adding it if the grid is empty: cell 1 holds the volume,
        /// cell 2 a length label and cell 3 the repeat count. Length 10 maps to the short label, 20
        /// to medium, and any other value to long.
        /// </summary>
        private void UpdateDataRow()
        {
            if (dataRow.Rows.Count == 0) dataRow.Rows.Add();
            dataRow.Rows[0].Cells[1].Value = volume.ToString();
            switch(length)
            {
                case 10:
                    dataRow.Rows[0].Cells[2].Value = ResourceProvider.GetString("Length_short");
                    break;
                case 20:
                    dataRow.Rows[0].Cells[2].Value = ResourceProvider.GetString("Length_medium");
                    break;
                default:
                    dataRow.Rows[0].Cells[2].Value = ResourceProvider.GetString("Length_long");
                    break;
            }
            dataRow.Rows[0].Cells[3].Value = repeat.ToString();
            dataRow.ClearSelection();
        }

        /// <summary>
        /// Caps volume at 100, length at 30 and repeat at 3, so 150 becomes 100. Saved and live
        /// values are set together, so the state starts out unedited.
        /// </summary>
        public void SetSoundSetting(byte volume, byte length, byte repeat)
        {
            if (volume < 0 || volume > 100) volume = volume < 0 ? (byte)0 : (byte)100;
            if (length < 0 || length > 30) length = length < 0 ? (byte)0 : (byte)30;
            if (repeat < 0 || repeat > 3) repeat = repeat < 0 ? (byte)0 : (byte)3;
            _volume = this.volume = volume;
            _length = this.length = length;
            _repeat = this.repeat = repeat;
            trackVolume.Value = this.volume;
            UpdateDataRow();
        }

        public byte Volume() { return volume; }

        public byte Length() { return length; }

        public byte Repeat() { return repeat; }

        private bool IsSavedState()
        {
            return (_volume == volume && _length == length && _repeat == repeat);
        }

        protected override void SetHandlers()
        {
            trackVolume.ValueChanged += TrackVolumeChanger;
            numericVolume.ValueChanged += NumericVolumeChanger;
            cmbLength.SelectedValueChanged += ComboBoxLengthChanger;
            cmbRepeat.SelectedValueChanged += ComboBoxRepeatChanger;
            dataRow.CellClick += expandClicker;
            buttonSave.MouseClick += ButtonSaveClicker;
            buttonTest.MouseClick += ButtonTestClicker;
            buttonReset.MouseClick += ButtonResetClicker;
        }

        private void TrackVolumeChanger(object sender, EventArgs e)
        {
            // Each volume handler updates its partner only when the two differ, so the partner's
            // own change event sees equal values and stops instead of bouncing back.
            if (numericVolume.Value != trackVolume.Value)
            {
                volume = Convert.ToByte(trackVolume.Value);
                numericVolume.Value = trackVolume.Value;
                UpdateButtons();
            }
        }

        private void NumericVolumeChanger(object sender, EventArgs e)
        {
            if ((trackVolume.Value) != numericVolume.Value)
            {
                volume = Convert.ToByte(numericVolume.Value);
                trackVolume.Value = (int)numericVolume.Value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// Closes the panel and shows the summary row again.
        /// </summary>
        public override void Hide()
        {
            MainWindow.Visible = false;
            dataRow.Visible = true;
            IsActive = false;
        }

        private void ComboBoxLengthChanger(object sender, EventArgs e)
        {
            if (!IsActive) return;
            // Uses integer division by LENGTH_COEFFICIENT, so a value of 25 would store 2.
            length = Convert.ToByte(Convert.ToInt32(cmbLength.SelectedValue)/ LENGTH_COEFFICIENT);
            UpdateButtons();
        }

        private void ComboBoxRepeatChanger(object sender, EventArgs e)
        {
            if (!IsActive) return;
            repeat = Convert.ToByte(cmbRepeat.SelectedItem);
            UpdateButtons();
        }

        /// <summary>
        /// Test is enabled after any change, and ChangeAction tells the owner about the edit.
        /// </summary>
        private void UpdateButtons() { bool edited = !IsSavedState(); buttonSave.Enabled = edited; buttonTest.Enabled = true; buttonReset.Enabled = edited; ChangeAction(); }

        private void expandClicker(object sender, DataGridViewCellEventArgs e) { ((DataGridView)sender).ClearSelection(); Show(); }

        /// <summary>
        /// The combos are set from the live values before IsActive is set, so their change events
        /// return early here without touching the live fields.
        /// </summary>
        public override void Show() {
            ActionChangeVisibility(dataRow,true);
            cmbLength.SelectedValue = length * LENGTH_COEFFICIENT;
            cmbRepeat.SelectedItem = repeat.ToString();
            MainWindow.Visible = true;
            MainWindow.BringToFront();
            IsActive = true;
        }

        /// <summary>
        /// Shows the values just saved in the summary row and closes the panel.
        /// </summary>
        private void ButtonSaveClicker(object sender, MouseEventArgs e)
        {
            configActionApply();
            Apply(false);
            UpdateDataRow();
            MainWindow.Visible = false;
        }

        /// <summary>
        /// Sends the live values, so the test uses unsaved edits; length is scaled back up by
        /// LENGTH_COEFFICIENT.
        /// </summary>
        private void ButtonTestClicker(object sender, MouseEventArgs e) { configActionTest(Volume(), Length()*LENGTH_COEFFICIENT ,Repeat(), name); }

        private void ButtonResetClicker(object sender, MouseEventArgs e) { Apply(true); }

        /// <summary>
        /// Each value is handled only when live and saved differ: a reset copies saved to live and
        /// updates the control, while a save copies live to saved. The length combo is reselected
        /// in both cases. Afterwards, a save runs the apply callback, an open panel is closed and
        /// reported to the visibility callback as dataRow with false, and the summary row and
        /// buttons are refreshed.
        /// </summary>
        protected override void Apply(bool isReset)
        {
            if (volume != _volume)
            {
                if (isReset)
                {
                    volume = _volume;
                    trackVolume.Value = volume;
                }
                else _volume = volume;
            }
            if (length != _length)
            {
                if (isReset)
                {
                    length = _length;
                }
                else _length = length;
                cmbLength.SelectedValue = _length * LENGTH_COEFFICIENT;
            }
            if (repeat != _repeat)
            {
                if (isReset)
                {
                    repeat = _repeat;
                    cmbRepeat.SelectedItem = repeat.ToString();
                }
                else _repeat = repeat;
            }
            if (!isReset) configActionApply();
            if (IsActive) { Hide(); ActionChangeVisibility(dataRow,false); }
            UpdateDataRow();
            UpdateButtons();
        }
    }
}
