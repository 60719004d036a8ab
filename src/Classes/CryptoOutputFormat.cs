/*
 * Binds the form controls that describe a card output format to a PutConfig delegate and to an XML
 * profile. The format is either a byte-order template or a decimal length with a reverse flag.
 * Save builds a StandartTemplate from the controls and passes its order and template to the
 * delegate. Export writes the controls to a section named Bank or Crypto plus the profile name and
 * records them as the underscore snapshot, Import reads them back, and Reset restores the controls
 * from that snapshot. A non-null Enable checkbox marks a bank format: it gates every control and
 * Save, and its state is written and read before the other fields.
 */
using System;
using System.Windows.Forms;



namespace ReaderConfigurator.Classes
{
    class CryptoOutputFormat
    {
        string ProfileName = "";
        /// <summary>
        /// Set by any change to the length, byte format or type, and by Clear. Only Save and Reset
        /// clear it; Export does not.
        /// </summary>
        public bool have_unsaved = false;

        NumericUpDown Length;
        ComboBox FormatType;
        CheckBox Reverse;
        HexBox ByteFormat;
        CheckBox Enable;

        Label label_ByteFormat;
        Button BtnAccept;
        Button BtnErase;

        /// <summary>
        /// Snapshot from the last Export or Import, used by Reset. Before either runs it holds
        /// these defaults.
        /// </summary>
        int _length = 1;
        string _format;
        bool _reverse;
        int _format_type;
        bool _enabled = true;

        /// <summary>
        /// True only when an Enable checkbox was passed in. Reset, Export and Import treat the
        /// format as a bank only in that case.
        /// </summary>
        bool IsBank = false;

        PutConfig cfgput;

        public delegate void PutConfig(byte[] format, byte[] groups);

        public CryptoOutputFormat(NumericUpDown Length, ComboBox FormatType, CheckBox Reverse, HexBox ByteFormat, Label label_ByteFormat, Button BtnAccept, Button BtnCancel, PutConfig cfg, String ProfileName = "", CheckBox Enable = null)
        {
            this.Length = Length;
            this.FormatType = FormatType;
            this.Reverse = Reverse;
            this.ByteFormat = ByteFormat;
            this.Enable = Enable;
            this.label_ByteFormat = label_ByteFormat;
            this.BtnAccept = BtnAccept;
            this.BtnErase = BtnCancel;

            cfgput = cfg;

            if (this.Enable != null)
            {
                IsBank = true;
                this.Enable.CheckedChanged += EnableChanged;
                // Applies the checkbox's initial state to the controls straight away.
                EnableChanged(this, EventArgs.Empty);
            }
            this.ByteFormat.TextChanged += FormatChanged;
            this.Length.ValueChanged += LengthChanged;
            this.FormatType.SelectedIndexChanged += FormatTypeChanged;

            this.BtnAccept.MouseClick += Accept;
            this.BtnErase.MouseClick += Clear;

            this.ProfileName = ProfileName;
        }

        public void Save()
        {
            if (Enable != null && Enable.Checked == false)
                return;           


            StandartTemplate simple;
            // Index 1 builds a decimal template. Any other index, including no selection, builds a
            // byte template from the format text.
            if (FormatType.SelectedIndex == 1)
                simple = StandartTemplate.CreateSimpleDecimalTemplate((int)Length.Value, Reverse.Checked);
            else
                simple = StandartTemplate.CreateByteTemplate(ByteFormat.Text);            

            cfgput(simple.order, simple.template);

            have_unsaved = false;
        }

        public void Reset()
        {
            if (IsBank)
                Enable.Checked = _enabled;

            // Setting the controls raises their change handlers, which set have_unsaved to true.
            // The assignment at the end of the method is what leaves it false.
            FormatType.SelectedIndex = _format_type;

            Length.Value = _length;

            // Only the field for the snapshot's type is restored. The other one keeps whatever it
            // currently shows.
            if (_format_type == 0)
            {
                ByteFormat.Text = _format;
            }
            else
            {
                Reverse.Checked = _reverse;
            }

            have_unsaved = false;
        }

        public void Export(string FilePath, bool Single = false)
        {
            IConfigProvider export = new XmlConfigProvider();
            export.Init(FilePath);
            // With Single the section is named just Bank or Crypto. Otherwise the profile name is
            // appended, as in Crypto followed by the profile name.
            export.OpenConfig((IsBank?"Bank":"Crypto") + (Single ? "" : ProfileName), true);

            if (IsBank)
            {
                _enabled = Enable.Checked;
                export.WriteField("Enabled", Enable.Checked.ToString());
            }

            // Each written value is also copied into the snapshot, so a later Reset returns to the
            // exported state.
            _format_type = FormatType.SelectedIndex;

            export.WriteField("FormatType",FormatType.SelectedIndex == 0 ? "Byte" : "Decimal");

            _length = (int)Length.Value;
            export.WriteField("ByteNum", Length.Value.ToString());
            if (FormatType.SelectedIndex == 0)
            {
                _format = ByteFormat.Text;
                export.WriteField("ByteFormat", ByteFormat.Text);
            }
            else
            {
                _reverse = Reverse.Checked;
                export.WriteField("Reverse", Reverse.Checked.ToString());
            }

            export.SaveConfig();
            export.CloseConfig();
        }

        public void Import(string FilePath, bool Single = false)
        {
            IConfigProvider import = new XmlConfigProvider();
            import.Init(FilePath);

            // When OpenConfig returns false, the method returns and leaves the controls and
            // snapshot unchanged.
            if (import.OpenConfig((IsBank ? "Bank" : "Crypto") + (Single ? "" : ProfileName), false) == false)
                return;

            string format_type;
            if (IsBank)
            {
                // A disabled bank stops after the flag is read. The other controls and snapshot
                // fields keep their current values.
                bool bank_enabled = Convert.ToBoolean(import.ReadField("Enabled"));
                _enabled = Enable.Checked = bank_enabled;
                if (!bank_enabled)
                    return;
            }

            format_type = import.ReadField("FormatType");

            // Length is set before the byte format text, so the filter in CheckLength runs the
            // imported text against the imported length.
            Length.Value = _length = Convert.ToInt32(import.ReadField("ByteNum"));
            // Any value other than Byte is treated as decimal.
            FormatType.SelectedIndex = _format_type = format_type == "Byte" ? 0 : 1;

            if (format_type == "Byte")
            {
                ByteFormat.Text = _format = import.ReadField("ByteFormat");
            }
            else
            {
                Reverse.Checked = _reverse = Convert.ToBoolean(import.ReadField("Reverse"));
            }

            import.CloseConfig();
        }

        public void EnableProfile()
        {
            Enable.Checked = true;
        }

        public bool GetEnabled()
        {
            return Enable.Checked;
        }

        void Accept(object sender, MouseEventArgs a)
        {
            Save();
            MessageBox.Show("Сохранено!");
        }

        /// <summary>
        /// Puts the form back to decimal, length 1, not reversed and an empty byte format. Nothing
        /// is passed to cfgput until Save, so the cleared form counts as unsaved.
        /// </summary>
        void Clear(object sender, MouseEventArgs a)
        {
            FormatType.SelectedIndex = 1;
            Reverse.Checked = false;
            ByteFormat.Clear();
            Length.Value = 1;
            have_unsaved = true;
        }

        void EnableChanged(Object sender, EventArgs e)
        {
            // Every editing control and both buttons follow the checkbox together.
            Length.Enabled = Enable.Checked;
            FormatType.Enabled = Enable.Checked;
            Reverse.Enabled = Enable.Checked;
            ByteFormat.Enabled = Enable.Checked;
            BtnAccept.Enabled = Enable.Checked;
            BtnErase.Enabled = Enable.Checked;
        }

        /// <summary>
        /// Keeps only the characters whose value c - '0' is below the length. For example, with
        /// length 4, "0135" becomes "013". Characters that sort below '0' give a negative value and
        /// are kept. Assigning Text can raise FormatChanged, which reruns the same filter on text
        /// that is already filtered.
        /// </summary>
        void CheckLength(Boolean ByNumber)
        {
            decimal value = Length.Value;
            string text = ByteFormat.Text;
            string res = "";
            foreach(Char c in text)
            {
                if((c - '0') < value)
                {
                    res += c;
                }
            }
            ByteFormat.Text = res;
            have_unsaved = true;
        }

        void LengthChanged(Object sender, EventArgs a)
        {
            CheckLength(true);
        }

        void FormatChanged(Object sender, EventArgs a)
        {
            CheckLength(false);
        }

        void FormatTypeChanged(object sender, EventArgs a)
        {
            // Index 0 shows the byte template box and its label. Index 1 shows the reverse
            // checkbox instead. Any other index changes only the unsaved flag.
            switch (FormatType.SelectedIndex)
            {
                case 0:
                    Reverse.Visible = false;
                    ByteFormat.Visible = true;
                    label_ByteFormat.Visible = true;
                    break;
                case 1:
                    Reverse.Visible = true;
                    ByteFormat.Visible = false;
                    label_ByteFormat.Visible = false;
                    break;
            }
            have_unsaved = true;
        }
    }
}
