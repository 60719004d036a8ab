/*
 * Keeps the Wiegand output type, per-band (HF and LF) byte order, padding and cropping choices,
 * and a user code size, and ties them to combo boxes, a numeric box and Set/Reset buttons on the
 * main form. Each setting has a saved field and a live control. Editing a control only rechecks
 * whether the two differ, and enables or disables both buttons to match. Set copies the controls
 * into the fields and writes them through an IConfigProvider, and Reset copies the fields back
 * into the controls. Init must run first, because it fills the combo boxes and wires the handlers
 * everything else relies on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    internal class CodeSetting
    {
        /// <summary>
        /// Saved index into the Wiegand combo box, from 0 to 3, in the order the four types are
        /// added in Init.
        /// </summary>
        private byte _weigand = 0;

        /// <summary>
        /// Saved per-band flags: true matches combo index 1 and false matches index 0, the same
        /// pairing used in SetCodeSettings, Apply and IsSavedState.
        /// </summary>
        private bool _orderHF = false;
        private bool _paddingHF = false;
        private bool _croppingHF = false;

        private bool _orderLF = false;
        private bool _paddingLF = false;
        private bool _croppingLF = false;

        /// <summary>
        /// Saved user code size, mirrored by UserCodeSize; it is 3 until settings are loaded.
        /// </summary>
        private byte _userCode = 3;

        private ComboBox WiegandTypeBox;

        private ComboBox ByteOrderHF;
        private ComboBox PaddingHF;
        private ComboBox CroppingHF;

        private ComboBox ByteOrderLF;
        private ComboBox PaddingLF;
        private ComboBox CroppingLF;

        private Button Set, Reset;

        private NumericUpDown UserCodeSize;

        /// <summary>
        /// These properties expose the saved fields, not the controls, so they lag behind unsaved
        /// edits.
        /// </summary>
        public bool OrderH { get { return _orderHF; } }
        public bool PaddingH { get { return _paddingHF; } }
        public bool CroppingH { get { return _croppingHF; } }

        public bool OrderL { get { return _orderLF; } }
        public bool PaddingL { get { return _paddingLF; } }
        public bool CroppingL { get { return _croppingLF; } }

        public byte UserCode { get { return _userCode; } }

        public byte WeigandType { get { return _weigand; } }

        private Action<string> configActionApply = delegate { };

        private List<Wiegand_selector> wiegand_types = new List<Wiegand_selector>();

        public string ProfileName;

        private IConfigProvider cfg;

        private CodeSetting() { }

        /// <summary>
        /// Adds two entries to each byte order, padding and cropping box from the MainForm
        /// resources, so indexes 0 and 1 line up with false and true in the saved flags. It then
        /// binds the Wiegand box to four selector items and attaches the handlers.
        /// </summary>
        public static CodeSetting Init(ref
             ComboBox WiegandBox,
             ref ComboBox ByteOrderH, ref ComboBox PaddingH, ref ComboBox CroppingH,
             ref ComboBox ByteOrderL, ref ComboBox PaddingL, ref ComboBox CroppingL,
             ref Button Set, ref Button Reset,
             ref NumericUpDown uc,
             string ProfileName = "",
             IConfigProvider cfg = null
         )
        {
            // Without a provider, the settings are stored through XmlConfigProvider.
            if (cfg == null) cfg = new XmlConfigProvider();
            var res = new  System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            List<ComboBox> boxes = new List<ComboBox>();
            boxes.Add(ByteOrderH);
            boxes.Add(ByteOrderL);
            foreach (var box in boxes)
            {
                box.Items.Add(res.GetString("ByteOrder_DIR"));
                box.Items.Add(res.GetString("ByteOrder_REV"));
            }
            boxes = new List<ComboBox>();
            boxes.Add(PaddingH);
            boxes.Add(PaddingL);
            foreach (var box in boxes)
            {
                box.Items.Add(res.GetString("Padding_front"));
                box.Items.Add(res.GetString("Padding_back"));
            }
            boxes = new List<ComboBox>();
            boxes.Add(CroppingH);
            boxes.Add(CroppingL);
            foreach (var box in boxes)
            {
                box.Items.Add(res.GetString("Cropping_front"));
                box.Items.Add(res.GetString("Cropping_back"));
            }
            CodeSetting thisSetting = new CodeSetting()
            {
                WiegandTypeBox = WiegandBox,
                ByteOrderHF = ByteOrderH, PaddingHF = PaddingH, CroppingHF = CroppingH,
                ByteOrderLF = ByteOrderL, PaddingLF = PaddingL, CroppingLF = CroppingL,
                Set = Set, Reset = Reset,
                UserCodeSize = uc, ProfileName = ProfileName, cfg = cfg
            };

            // List order fixes the index stored in _weigand: 0 is Wiegand 26, 1 is Wiegand 34, 2
            // is Wiegand 42 and 3 is Wiegand 58. SelectedValue returns the Data member, which
            // Encode casts to Wiegand_type.
            thisSetting.wiegand_types.Add(new Wiegand_selector("Wiegand 26", Classes.Wiegand_type.WIEGAND_26));
            thisSetting.wiegand_types.Add(new Wiegand_selector("Wiegand 34", Classes.Wiegand_type.WIEGAND_34));
            thisSetting.wiegand_types.Add(new Wiegand_selector("Wiegand 42", Classes.Wiegand_type.WIEGAND_42));
            thisSetting.wiegand_types.Add(new Wiegand_selector("Wiegand 58", Classes.Wiegand_type.WIEGAND_58));
            WiegandBox.DataSource = thisSetting.wiegand_types;
            WiegandBox.DisplayMember = "Type_name";
            WiegandBox.ValueMember = "Data";
            // Handlers are attached last, so nothing above triggers a button refresh.
            thisSetting.SetHandlers();
            return thisSetting;
        }

        /// <summary>
        /// Each line stores the saved field before setting its control, so when that control's
        /// change event rechecks the saved state, the field already holds the new value. The
        /// weigand byte is used directly as the combo index, so 1 selects Wiegand 34.
        /// </summary>
        public void SetCodeSettings(byte weigand, bool reverseH, bool backPadH, bool firstByteCroppedH, bool reverseL, bool backPadL, bool firstByteCroppedL, byte UserCode)
        {
            WiegandTypeBox.SelectedIndex = (_weigand = weigand);
            ByteOrderHF.SelectedIndex = ((_orderHF) = reverseH) ? 1 : 0;
            PaddingHF.SelectedIndex = ((_paddingHF) = backPadH) ? 1 : 0;
            CroppingHF.SelectedIndex = ((_croppingHF) = firstByteCroppedH) ? 1 : 0;

            ByteOrderLF.SelectedIndex = ((_orderLF) = reverseL) ? 1 : 0;
            PaddingLF.SelectedIndex = ((_paddingLF) = backPadL) ? 1 : 0;
            CroppingLF.SelectedIndex = ((_croppingLF) = firstByteCroppedL) ? 1 : 0;

            _userCode = UserCode;
            // UserCodeSize.Value is a decimal, and a value outside the control's Minimum and
            // Maximum makes the setter throw ArgumentOutOfRangeException.
            UserCodeSize.Value = UserCode;
        }

        /// <summary>
        /// True while any control differs from its saved field.
        /// </summary>
        public bool IsEdited { get { return !IsSavedState(); } }

        private void SetHandlers()
        {
            WiegandTypeBox.SelectedIndexChanged += SelectedChanged;

            ByteOrderHF.SelectedIndexChanged += SelectedChanged;
            PaddingHF.SelectedIndexChanged += SelectedChanged;
            CroppingHF.SelectedIndexChanged += SelectedChanged;

            ByteOrderLF.SelectedIndexChanged += SelectedChanged;
            PaddingLF.SelectedIndexChanged += SelectedChanged;
            CroppingLF.SelectedIndexChanged += SelectedChanged;

            UserCodeSize.ValueChanged += SelectedChanged;

            Set.MouseClick += ButtonSaveClicker;
            Reset.MouseClick += ButtonResetClick;
        }

        /// <summary>
        /// Builds an encoder for the Wiegand type currently selected and passes it flags taken from
        /// the live HF combo selections, so unsaved edits already take effect here; the LF boxes
        /// are not consulted.
        /// </summary>
        public void Encode(byte[] input, ref byte[] output)
        {
            Encoder.InitEncoder((Wiegand_type)WiegandTypeBox.SelectedValue).Encode(input, ref output, ByteOrderHF.SelectedIndex == 1, PaddingHF.SelectedIndex == 0, CroppingHF.SelectedIndex == 1);
        }

        public void AttachFunctions(Action<string> configActionApply)
        {
            this.configActionApply = configActionApply;
        }

        /// <summary>
        /// Both buttons share one state: they are enabled only while some control differs from its
        /// saved field.
        /// </summary>
        private void SetBtnsActive()
        {
            Set.Enabled = Reset.Enabled = !IsSavedState();
        }

        private void SelectedChanged(object Sender, EventArgs a)
        {
            SetBtnsActive();
        }

        /// <summary>
        /// Each XOR is true exactly when flag and index agree. A true flag with index 1 gives true
        /// ^ false = true, a false flag with index 0 gives false ^ true = true, and any mismatch
        /// gives false.
        /// </summary>
        private bool IsSavedState()
        {
            return (_weigand == WiegandTypeBox.SelectedIndex) &&
                   ((_orderHF ^ (ByteOrderHF.SelectedIndex == 0))) &&
                   ((_paddingHF ^ (PaddingHF.SelectedIndex == 0))) &&
                   ((_croppingHF ^ (CroppingHF.SelectedIndex == 0))) &&

                   ((_orderLF ^ (ByteOrderLF.SelectedIndex == 0))) &&
                   ((_paddingLF ^ (PaddingLF.SelectedIndex == 0))) &&
                   ((_croppingLF ^ (CroppingLF.SelectedIndex == 0))) &&
                   ((_userCode == UserCodeSize.Value));
        }

        /// <summary>
        /// The target file sits in the user's roaming AppData folder and is named from "Weigand",
        /// the profile name and ".xml"; an empty ProfileName gives Weigand.xml.
        /// </summary>
        private void ConfigActionApply() { ExportEncodingSettings(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Weigand"+ ProfileName +".xml"); }

        /// <summary>
        /// Writes the saved fields, not the controls, under the section "Encoder" plus ConfigName,
        /// so Apply(false) must run first for edits to reach the file. Booleans are stored through
        /// ToString as True or False, which SetEncodingSetting reads back with Convert.ToBoolean.
        /// </summary>
        public void ExportEncodingSettings(string Path, string ConfigName = "")
        {
            cfg.Init(Path);
            cfg.OpenConfig("Encoder" + ConfigName, true);
            cfg.OpenConfig("Encoder" + ConfigName, true);

            cfg.WriteField("WeigandType", WeigandType.ToString());
            cfg.WriteField("UserCode", UserCode.ToString());

            cfg.WriteField("PaddingHF", PaddingH.ToString());
            cfg.WriteField("OrderHF", OrderH.ToString());
            cfg.WriteField("CroppingHF", CroppingH.ToString());

            cfg.WriteField("PaddingLF", PaddingL.ToString());
            cfg.WriteField("OrderLF", OrderL.ToString());
            cfg.WriteField("CroppingLF", CroppingL.ToString());

            cfg.SaveConfig();
        }

        /// <summary>
        /// Loads a section written by ExportEncodingSettings and pushes it into fields and controls
        /// together, leaving the state unedited. A missing section falls back to index 1 (Wiegand
        /// 34), every flag false and user code 4. Convert throws FormatException on a field that is
        /// not a number or a boolean word.
        /// </summary>
        public void SetEncodingSetting(string Path, string ConfigName = "")
        {
            cfg.Init(Path);
            if (cfg.OpenConfig("Encoder" + ConfigName, false))
            {
                byte WeigandType = Convert.ToByte(cfg.ReadField("WeigandType"));

                byte UserCode = Convert.ToByte(cfg.ReadField("UserCode"));

                bool PaddingH = Convert.ToBoolean(cfg.ReadField("PaddingHF"));
                bool OrderH = Convert.ToBoolean(cfg.ReadField("OrderHF"));
                bool CroppingH = Convert.ToBoolean(cfg.ReadField("CroppingHF"));

                bool PaddingL = Convert.ToBoolean(cfg.ReadField("PaddingLF"));
                bool OrderL = Convert.ToBoolean(cfg.ReadField("OrderLF"));
                bool CroppingL = Convert.ToBoolean(cfg.ReadField("CroppingLF"));

                SetCodeSettings(WeigandType, OrderH, PaddingH, CroppingH, OrderL, PaddingL, CroppingL, UserCode);
            }
            else
            {
                SetCodeSettings(1, false, false, false, false, false, false, 4);
            }

        }

        /// <summary>
        /// Captures the controls into the fields, then writes them to the profile file.
        /// </summary>
        private void ButtonSaveClicker(object sender, MouseEventArgs e)
        {
            Apply(false);
            ConfigActionApply();
        }

        private void ButtonResetClick(object sender, MouseEventArgs e) { Apply(true); }

        public void ApplyAndSave()
        {
            Apply(false);
            ConfigActionApply();
        }

        /// <summary>
        /// With isReset false, the controls are copied into the saved fields. With true, the saved
        /// fields are pushed back into the controls, which fires their change handlers. In both
        /// cases the buttons are refreshed afterwards.
        /// </summary>
        private void Apply(bool isReset)
        {
            if (!isReset)
            {
                _weigand = (byte)WiegandTypeBox.SelectedIndex;
                _orderHF = ByteOrderHF.SelectedIndex == 1;
                _paddingHF = PaddingHF.SelectedIndex == 1;
                _croppingHF = CroppingHF.SelectedIndex == 1;
                _orderLF = ByteOrderLF.SelectedIndex == 1;
                _paddingLF = PaddingLF.SelectedIndex == 1;
                _croppingLF = CroppingLF.SelectedIndex == 1;
                _userCode = (byte)UserCodeSize.Value;
            }
            else
            {
                WiegandTypeBox.SelectedIndex = _weigand;
                ByteOrderHF.SelectedIndex = _orderHF?1:0;
                PaddingHF.SelectedIndex = _paddingHF ? 1 : 0;
                CroppingHF.SelectedIndex = _croppingHF ? 1 : 0;
                ByteOrderLF.SelectedIndex = _orderLF ? 1 : 0;
                PaddingLF.SelectedIndex = _paddingLF ? 1 : 0;
                CroppingLF.SelectedIndex = _croppingLF ? 1 : 0;
                UserCodeSize.Value = _userCode;
            }
            SetBtnsActive();
        }

        /// <summary>
        /// Packs the saved settings into the first six bytes of DataBlock, which must be at least
        /// six long. Byte 0 is fixed at 1. Bytes 2 to 4 each hold one band pair, with bit 0 for HF
        /// and bit 1 for LF, so reverse order on both bands gives 1 + 1*2 = 3.
        /// </summary>
        public void EncodeOnMC(ref byte[] DataBlock)
        {
            DataBlock[0] = 1;
            DataBlock[1] = _weigand;
            DataBlock[2] = (byte)((_orderHF ? 1 : 0) + (_orderLF ? 1 : 0) * 2);
            DataBlock[3] = (byte)((_paddingHF ? 1 : 0) + (_paddingLF ? 1 : 0) * 2);
            DataBlock[4] = (byte)((_croppingHF ? 1 : 0) + (_croppingLF ? 1 : 0) * 2);
            DataBlock[5] = _userCode;
        }

        /// <summary>
        /// Reads the layout of bytes 1 to 5 of EncodeOnMC, starting at offset, into the controls
        /// only. The saved fields are untouched, so any difference shows as an edit until Set is
        /// pressed. A packed byte of 2 gives HF index 2 &amp; 1 = 0 and LF index 2 &gt;&gt; 1 = 1.
        /// </summary>
        public void SetEncodingFromMC(byte[] DataBlock, int offset)
        {
            WiegandTypeBox.SelectedIndex = DataBlock[offset++];
            ByteOrderHF.SelectedIndex = DataBlock[offset] & 1;
            ByteOrderLF.SelectedIndex = DataBlock[offset++] >> 1;
            PaddingHF.SelectedIndex = DataBlock[offset] & 1;
            PaddingLF.SelectedIndex = DataBlock[offset++] >> 1;
            CroppingHF.SelectedIndex = DataBlock[offset] & 1;
            CroppingLF.SelectedIndex = DataBlock[offset++] >> 1;
            UserCodeSize.Value = DataBlock[offset];
        }

        /// <summary>
        /// Reads the live control, so it reflects unsaved edits, unlike UserCode.
        /// </summary>
        public int UserCodeLength { get { return (int)UserCodeSize.Value; } }
    }
}
