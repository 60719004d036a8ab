/*
 * Builds and wires up the card-standard editors of a reader configuration page. The constructor
 * creates one CardStandart for each supported card family from the given controls, hooks the tab,
 * button and check box events, and reads the reader's current security byte into the standards'
 * enabled flags. The class then turns the enabled standards into a mask byte (MasterConfigByte),
 * writes each standard's settings to the reader, and fills key buffers from them. Card read and
 * write calls pick the standard that matches the card type ElroliaApiWrapper reports, and written
 * card data goes into a record store that can be exported to CSV. The order of standarts is fixed
 * by the constructor, and many members index it directly: 1 is Mifare Classic, 2 Mifare Plus, 3
 * Infineon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReaderConfigurator.Database;
using ReaderConfigurator.Exporter;

namespace ReaderConfigurator.Classes
{
    class KeyRW
    {
        /// <summary>
        /// Static methods GetCardData and WriteKeyStatic dereference this, so it must be set before
        /// either is called.
        /// </summary>
        public static KeyRW FirstInstance { private get; set; }
        /// <summary>
        /// True when the ClassicMode check box is unchecked; in this mode the tabs and buttons are
        /// disabled and MasterConfigByte reads 0.
        /// </summary>
        public bool ClassicModeFlag { get; private set; }
        private readonly GroupBox mainGB;
        private readonly TabControl standardTabs;

        /// <summary>
        /// Indexes come from the order of the Add calls in the constructor: 0 MifareUL, 1 Mifare
        /// Classic, 2 Mifare Plus, 3 Infineon, 4 NoCard.
        /// </summary>
        public List<CardStandart> standarts = new List<CardStandart>();

        /// <summary>
        /// Until AttachDelegates replaces them these return false, so the bank card bit is never
        /// set and the Save button never writes to the reader.
        /// </summary>
        private Func<bool> DelegateGetSaveToDevice = () => false;
        private Func<bool> DelegateGetWiegand = () => false;
        private Func<bool> DelegateGetBankCard = () => false;

        private readonly Button Save;
        private readonly Button Activate;
        private readonly Button Reset;
        private readonly SaveFileDialog SaveDialog;
        private CardStandart ActiveElement;
        /// <summary>
        /// The item chosen in the combo box passed as cbOnAnotherStr; WriteKey refuses a card whose
        /// type differs from its Type.
        /// </summary>
        private CardStandart SelectedOnAnotherForm;
        private readonly TabPage hostPage;

        private readonly ComboBox cbSelectCoding;
        private readonly IDbConnection dbConn;

        private Button StandardEdit;

        private readonly GroupBox ClassicModeSettings;
        private readonly CheckBox ClassicMode;
        private readonly GroupBox SecureModeSettings;

        /// <summary>
        /// No-ops until AttachAction supplies the real actions.
        /// </summary>
        private Action SetFlagAction = () => {};
        private Action ChooseClassicMode = () => {};
        private Action SetBankCard = () => {};

        /// <summary>
        /// Set by a successful WriteKey and cleared after the records are exported.
        /// </summary>
        private bool HaveUnsaved;
        /// <summary>
        /// Set when the security byte has the bank card bit before AttachAction runs, so
        /// AttachAction can invoke the bank action late.
        /// </summary>
        private bool BankAttachmentNeeded;

        /// <summary>
        /// The mode as of construction or the last successful SaveAll; HaveEditedStandarts compares
        /// against it and ResetAll restores it.
        /// </summary>
        private bool savedClassicModeFlag;
        /// <summary>
        /// The security byte read from the reader at construction, compared with MasterConfigByte
        /// to detect changes.
        /// </summary>
        private byte _SecurityModes;

        private readonly IExporter Exporter;
        private static XmlConfigProvider prov;

        /// <summary>
        /// The order of steps matters: the standards must exist before the shared config provider
        /// and the callbacks are given to them, and the check box handler must be attached before
        /// Checked is set so that a change runs it. MasterConfigByte's setter then turns the
        /// reader's byte into enabled flags, and the setter only switches flags on.
        /// </summary>
        public KeyRW(
            ref GroupBox MainGB,
            ref TabControl KeyStandartBox,
            ref TabPage MifareOptions,
            HexBox MifareValue,
            ref ComboBox MifareBlock,
            ref ComboBox MifareBlock16,
            ref ComboBox MifareSector,
            ref ComboBox MifareKeys,
            ref TabPage MifarePlusOptions,
            HexBox MifarePlusValue,
            ref ComboBox MifarePlusBlock,
            ref ComboBox MifarePlusBlock16,
            ref ComboBox MifarePlusSector,
            ref ComboBox MifarePlusKeys,
            ref TabPage MifareULOptions,
            ref ComboBox MifareULPage,
            ref ComboBox MifareULNumber,
            ref TabPage InfineonOptions,
            HexBox InfineonADF,
            ref CheckBox InfineonAllowSFID,
            ref Label InfineonIDType,
            HexBox InfineonFileID,
            ref HexBox InfineonKey,
            ref Button Save,
            ref Button Activate,
            ref Button Reset,
            TabPage thisPage,
            Button SaveBtn,
            ref SaveFileDialog SaveFiles,
            CheckBox ClassicMode,
            Action SetClassicMode,
            GroupBox SecureModeSettings,
            ComboBox cbOnAnotherStr = null,
            TextBox txtBoxOnAnotherStr = null,
            Button btnOnAnotherStr = null,
            string ProfileName = "")
        {
            mainGB = MainGB;
            this.Save = Save;
            this.Activate = Activate;
            this.Reset = Reset;
            hostPage = thisPage;
            cbSelectCoding = cbOnAnotherStr;
            SaveDialog = SaveFiles;
            ChooseClassicMode = SetClassicMode;
            this.ClassicMode = ClassicMode;
            this.SecureModeSettings = SecureModeSettings;
            Exporter = new CsvExporter();

            // The order of these Add calls defines the indexes that MasterConfigByte, the key
            // methods and SetActiveStandarts rely on.
            standarts.Add(MifareUL.Init(ref MifareULOptions, ref MifareULPage, ref MifareULNumber));
            standarts.Add(Mifare.InitMifare(ref MifareOptions, ref MifareValue, ref MifareSector, ref MifareBlock,
                ref MifareBlock16, ref MifareKeys));
            standarts.Add(Mifare.InitMifarePlus(ref MifarePlusOptions, ref MifarePlusValue, ref MifarePlusSector,
                ref MifarePlusBlock, ref MifarePlusBlock16, ref MifarePlusKeys));
            standarts.Add(Infineon.Init(ref InfineonOptions, ref InfineonADF, ref InfineonAllowSFID, ref InfineonIDType,
                ref InfineonFileID, ref InfineonKey));
            standarts.Add(new NoCard());

            // All instances share one keys.xml document, made anew by the USB page's instance (the
            // first one), so that a save keeps what the other instances saved before it.
            if (ProfileName == "" || prov == null)
            {
                prov = new XmlConfigProvider();
                prov.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\keys.xml");
            }

            standardTabs = KeyStandartBox;
            KeyStandartBox.SelectedIndexChanged += KeyStandartSelect;

            foreach (var std in standarts)
            {
                // Each standard reports back through these callbacks: its enabled state goes to
                // the Activate text, its edit state to Save and Reset, and written card data to
                // the record store.
                std.SetActions(ActionEnable, ActionToggleButtons, ActionWriteCard);
                std.SetConfigProvider(prov, ProfileName);
            }

            Activate.Click += ActivateButtonHandler;
            Save.Click += SaveActiveElement;
            Reset.Click += ResetActiveElement;

            if (SaveBtn != null)
            {
                SaveBtn.MouseClick += SaveClick;
            }

            // If setting Checked below changes the box, this handler sets ClassicModeFlag and the
            // tab and button states for the mode.
            ClassicMode.CheckedChanged += ClassicModeCheckbox;

            // A nonzero byte checks the box, which is secure mode; zero leaves it unchecked, which
            // is classic mode.
            _SecurityModes = ElroliaApiWrapper.ElroliaGetSecured();
            ClassicMode.Checked = _SecurityModes != 0;

            // The setter enables a standard per bit; for example 6 gives 4, enabling standarts[1],
            // then 2, enabling standarts[2].
            MasterConfigByte = _SecurityModes;

            if (cbOnAnotherStr != null && btnOnAnotherStr != null)
            {
                // The combo box lists the same standard objects, so a selection there is the very
                // instance the tabs edit.
                cbOnAnotherStr.DataSource = standarts;
                // Mono reads a DisplayMember through the first item's own type, which fails for the
                // other standards, so each item's name is given here.
                cbOnAnotherStr.Format += (o, e) => e.Value = ((CardStandart)e.ListItem).ClassName;
                // The Tag values chain the controls: the button holds the combo box and the combo
                // box holds the text box, which SelectStandard and StandardShow read back.
                cbOnAnotherStr.Tag = txtBoxOnAnotherStr;

                btnOnAnotherStr.Tag = cbOnAnotherStr;
                cbOnAnotherStr.SelectedIndexChanged += SelectStandard;
                btnOnAnotherStr.MouseClick += StandardShow;

                // SelectStandard is called directly so the text box is filled even when the index
                // was already 0 and no change event is raised.
                cbOnAnotherStr.SelectedIndex = 0;
                SelectStandard(cbOnAnotherStr, EventArgs.Empty);

                StandardEdit = btnOnAnotherStr;
            }

            dbConn = new MemoryPlacing();
            dbConn.InitConnection("db.db", out _);

            // A starting value; KeyBoxRefresh below replaces it with the standard whose tab is
            // selected.
            ActiveElement = standarts[0];

            // Owner drawing lets TabPageItemDrawer show enabled standards in bold.
            KeyStandartBox.DrawMode = TabDrawMode.OwnerDrawFixed;
            KeyStandartBox.DrawItem += TabPageItemDrawer;

            KeyBoxRefresh();

            // Taken after the check box handler may have run, so it records the mode the page
            // starts in.
            savedClassicModeFlag = ClassicModeFlag;
        }

        /// <summary>
        /// Makes the selected tab's standard active and repaints the tabs so their bold state
        /// follows each standard's Enabled flag.
        /// </summary>
        private void KeyBoxRefresh()
        {
            KeyStandartSelect(standardTabs, EventArgs.Empty);
            standardTabs.Refresh();
        }


        ~KeyRW()
        {
        }

        /// <summary>
        /// Draws each tab's caption in bold when its standard is enabled and regular otherwise; the
        /// brush and font are created per call and disposed at the end.
        /// </summary>
        private void TabPageItemDrawer(object sender, DrawItemEventArgs e)
        {
            var textBrush = new SolidBrush(Color.Black);

            // Every tab page in standardTabs must belong to a standard, or current_std is null when
            // the tab is drawn.
            var current_std = standarts.FirstOrDefault(t => t.MainPanel == standardTabs.TabPages[e.Index]);

            var CurrentFont = new Font(current_std.MainPanel.Font,
                current_std.Enabled ? FontStyle.Bold : FontStyle.Regular);

            e.Graphics.DrawString(current_std.MainPanel.Text, 
                CurrentFont, 
                textBrush, 
                standardTabs.GetTabRect(e.Index));
            textBrush.Dispose();
            CurrentFont.Dispose();
        }

        /// <summary>
        /// Records the combo box choice for WriteKey and renders that standard's summary into the
        /// text box held in the combo box's Tag.
        /// </summary>
        private void SelectStandard(object sender, EventArgs a)
        {
            var cmbx = (ComboBox) sender;
            var txb = (TextBox) cmbx.Tag;
            SelectedOnAnotherForm = (CardStandart) cmbx.SelectedItem;

            ((CardStandart) cmbx.SelectedItem).Render(ref txb);
        }


        /// <summary>
        /// Shows the chosen standard's editor by selecting the host page in its parent TabControl
        /// and then the standard's tab, whose change event makes it the active element. The host
        /// page's parent must be a TabControl or the cast throws.
        /// </summary>
        private void StandardShow(object sender, MouseEventArgs e)
        {
            var sndr = (Button) sender;
            var cmbx = (ComboBox) sndr.Tag;
            ((CardStandart) cmbx.SelectedItem).Show();

            ((TabControl) hostPage.Parent).SelectedTab = hostPage;
            standardTabs.SelectedTab = ((CardStandart) cmbx.SelectedItem).MainPanel;
        }

        /// <summary>
        /// Finds the standard owning the selected tab; First throws if no standard owns it. Save
        /// and Reset are then enabled only when that standard has unsaved edits.
        /// </summary>
        private void KeyStandartSelect(object sender, EventArgs args)
        {
            var tbControl = (TabControl) sender;
            var tpSelected = tbControl.SelectedTab;
            ActiveElement = standarts.First(t => t.MainPanel == tpSelected);
            ActiveElement.Show();

            ActionToggleButtons(ActiveElement.IsEdited);
        }


        public void AttachDelegates(Func<bool> SaveToDevDelegate, Func<bool> WiegandDelegate,
            Func<bool> BankCardDelegate)
        {
            DelegateGetSaveToDevice = SaveToDevDelegate;
            DelegateGetWiegand = WiegandDelegate;
            DelegateGetBankCard = BankCardDelegate;
        }

        /// <summary>
        /// If the security byte already asked for the bank card before this call, the new bank
        /// action is invoked at once.
        /// </summary>
        public void AttachAction(Action SetFlagAction, Action SetBankAction)
        {
            this.SetFlagAction = SetFlagAction;
            SetBankCard = SetBankAction;

            if (BankAttachmentNeeded)
            {
                SetBankCard.Invoke();
            }
        }

        #region Buttons

        /// <summary>
        /// Always saves the settings, but writes them to the reader only when the save-to-device
        /// delegate returns true; the flag action runs only after a write without error.
        /// </summary>
        private void SaveActiveElement(object Sender, EventArgs a)
        {
            ActiveElement.Save();
            if (DelegateGetSaveToDevice.Invoke())
            {
                ActiveElement.WriteToReader(out var ex);
                if (ex != null)
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex.Message);
                }
                else
                {
                    SetFlagAction.Invoke();
                }
            }

            ActionToggleButtons(false);
        }

        private void ResetActiveElement(object Sender, EventArgs a)
        {
            ActiveElement.Reset();
            ActionToggleButtons(false);
        }

        /// <summary>
        /// Stores the data under the current card's UID as hyphenated hex, e.g. bytes 0x04, 0xA1
        /// become "04-A1", the same format GetCardData looks up.
        /// </summary>
        private void ActionWriteCard(string Data, string Code)
        {
            dbConn.InsertRecord(BitConverter.ToString(ElroliaApiWrapper.CardUID), Data, Code);
        }

        /// <summary>
        /// Toggles the active standard on or off and refreshes the tabs so the bold caption
        /// follows.
        /// </summary>
        private void ActivateButtonHandler(object Sender, EventArgs a)
        {
            if (ActiveElement == null)
            {
                throw new Exception("Element must be selected first!");
            }

            ActiveElement.Enabled = !ActiveElement.Enabled;
            KeyBoxRefresh();
        }

        #endregion

        #region ActionsFromCards

        /// <summary>
        /// The button text names the action it will perform next: Deactivate while the standard is
        /// enabled, Activate otherwise.
        /// </summary>
        private void ActionEnable(bool Enable)
        {
            Activate.Text = Enable ? ResourceProvider.GetString("Deactivate") : ResourceProvider.GetString("Activate");
        }

        private void ActionToggleButtons(bool Enabled)
        {
            Save.Enabled = Reset.Enabled = Enabled;
        }

        #endregion

        /// <summary>
        /// Disables Activate with its text reset, and disables Save and Reset.
        /// </summary>
        private void NoActiveElement()
        {
            Activate.Text = ResourceProvider.GetString("Activate");
            Activate.Enabled = false;
            ActionToggleButtons(false);
        }

        /// <summary>
        /// Does nothing if the dialog is cancelled; otherwise writes every stored record through
        /// the exporter, clears HaveUnsaved and closes the record store.
        /// </summary>
        private void ExportRecords()
        {
            if (SaveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Exporter.Init(SaveDialog.FileName);

            foreach (var record in dbConn.GetAllRecords())
            {
                Exporter.Export(record);
            }

            Exporter.Save();
            HaveUnsaved = false;

            dbConn.CloseConnection();
        }

        /// <summary>
        /// The dialog filter comes from the exporter so the chosen file matches its format.
        /// </summary>
        private void SaveClick(object sender, MouseEventArgs a)
        {
            SaveDialog.AddExtension = true;
            SaveDialog.Filter = Exporter.SaveMask;
            ExportRecords();
        }

        /// <summary>
        /// Returns the second field of the first record stored for the UID, or null when there is
        /// no record.
        /// </summary>
        public static string GetCardData(byte[] UID)
        {
            return FirstInstance.dbConn.GetFirstRecord(BitConverter.ToString(UID))?[1];
        }


        /// <summary>
        /// An unchecked box means classic mode: the tabs and all three buttons are disabled, and
        /// the classic mode action runs only when entering that mode.
        /// </summary>
        private void ClassicModeCheckbox(object sender, EventArgs a)
        {
            ClassicModeFlag = !((CheckBox) sender).Checked;

            standardTabs.Enabled = !ClassicModeFlag;
            Save.Enabled = Activate.Enabled = Reset.Enabled = !ClassicModeFlag;

            if (ClassicModeFlag)
            {
                ChooseClassicMode.Invoke();
            }
        }

        /// <summary>
        /// Saves and writes every standard in reverse list order, NoCard first and MifareUL last,
        /// showing each failure and continuing with the rest.
        /// </summary>
        public void WriteToReader()
        {
            foreach (var std in standarts.ToArray().Reverse())
            {
                std.Save();
                std.WriteToReader(out var exception);
                if (exception != null)
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + std.ClassName + @": " +
                                    exception.Message);
                }
            }
        }


        /// <summary>
        /// Maps the card type reported by the wrapper to a standard class; TEMIC and any other type
        /// map to NoCard.
        /// </summary>
        private Type GetCurrentCardType()
        {
            switch (ElroliaApiWrapper.ElroliaCurrentCard)
            {
                case CardType.MIFAREUL:
                    return typeof(MifareUL);
                case CardType.MIFARE4K:
                case CardType.MIFARE1K:
                case CardType.MIFAREMINI:
                    return typeof(Mifare);
                case CardType.MIFAREPLUSSE:
                case CardType.MIFAREPLUSS:
                case CardType.MIFAREPLUSX:
                    return typeof(MifarePlus);
                case CardType.CIPURSE:
                    return typeof(Infineon);
                default:
                    return typeof(NoCard);
            }
        }

        /// <summary>
        /// The two Mifare entries share a type and are told apart by their Plus flag. The result
        /// stays false for TEMIC, unknown types, and Mifare cards whose parameters fail
        /// CheckMifareParameters.
        /// </summary>
        public bool ReadKey(CardType Card, ref string Result, byte[] SecurityKey = null)
        {
            var result = false;
            switch (Card)
            {
                case CardType.MIFAREUL:
                    result = ((MifareUL) standarts.FirstOrDefault(t => t.GetType() == typeof(MifareUL))).Scan(ref Result);
                    break;
                case CardType.MIFARE4K:
                case CardType.MIFARE1K:
                case CardType.MIFAREMINI:
                    var classic = (Mifare) standarts.Where(t => t.GetType() == typeof(Mifare))
                        .FirstOrDefault(t => !((Mifare) t).Plus);
                    if (classic.CheckMifareParameters(Card))
                    {
                        result = classic.Scan(ref Result);
                    }

                    break;
                case CardType.MIFAREPLUSSE:
                case CardType.MIFAREPLUSS:
                case CardType.MIFAREPLUSX:
                    var plus = (Mifare) standarts.Where(t => t.GetType() == typeof(Mifare))
                        .FirstOrDefault(t => ((Mifare) t).Plus);
                    if (plus.CheckMifareParameters(Card))
                    {
                        result = plus.Scan(ref Result);
                    }

                    break;
                case CardType.CIPURSE:
                    result = ((Infineon) standarts.FirstOrDefault(t => t.GetType() == typeof(Infineon))).Scan(
                        ref Result);
                    break;
                case CardType.TEMIC:

                    break;
                default:
                    break;
            }

            return result;
        }

        public static bool WriteKeyStatic(byte[] Info)
        {
            return FirstInstance.WriteKey(Info);
        }

        /// <summary>
        /// Fails with a message when no card is present or the card's type differs from the
        /// standard chosen in the combo box; TEMIC and unknown types return false without a
        /// message. A successful write marks records as unsaved.
        /// </summary>
        public bool WriteKey(byte[] Info)
        {
            if (GetCurrentCardType() == typeof(NoCard))
            {
                MessageBox.Show(ResourceProvider.GetString("Error_NoCard"));
                return false;
            }

            if (SelectedOnAnotherForm.Type != GetCurrentCardType())
            {
                MessageBox.Show(ResourceProvider.GetString("Error_WrongCardType"));
                return false;
            }

            switch (ElroliaApiWrapper.ElroliaCurrentCard)
            {
                case CardType.MIFAREUL:
                    ((MifareUL) standarts.FirstOrDefault(t => t.Type == typeof(MifareUL))).Write(Info, out var ex1);
                    if (ex1 != null)
                    {
                        MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex1.Message);
                        return false;
                    }

                    break;

                case CardType.MIFARE4K:
                case CardType.MIFARE1K:
                case CardType.MIFAREMINI:
                    ((Mifare) standarts.FirstOrDefault(t => t.Type == typeof(Mifare))).Write(Info, out var ex2);
                    if (ex2 != null)
                    {
                        MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex2.Message);
                        return false;
                    }

                    break;
                case CardType.MIFAREPLUSSE:
                case CardType.MIFAREPLUSS:
                case CardType.MIFAREPLUSX:
                    ((Mifare) standarts.FirstOrDefault(t => t.Type == typeof(MifarePlus))).Write(Info, out var ex3);
                    if (ex3 != null)
                    {
                        MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex3.Message);
                        return false;
                    }

                    break;

                case CardType.CIPURSE:
                    ((Infineon) standarts.FirstOrDefault(t => t.Type == typeof(Infineon))).Write(Info, out var ex4);
                    if (ex4 != null)
                    {
                        MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex4.Message);
                        return false;
                    }

                    break;
                case CardType.TEMIC:
                    return false;
                default:
                    return false;
            }

            HaveUnsaved = true;
            return true;
        }

        /// <summary>
        /// Ex stays null unless the chosen standard reports an error. The reader is disconnected
        /// only after a standard's Read has run, not on the early returns.
        /// </summary>
        public bool ReadData(ref string data, out Exception Ex)
        {
            Ex = null;

            if (GetCurrentCardType() == typeof(NoCard))
            {
                return false;
            }

            bool result;

            switch (ElroliaApiWrapper.ElroliaCurrentCard)
            {
                case CardType.MIFAREUL:
                    result = ((MifareUL) standarts.FirstOrDefault(t => t.Type == typeof(MifareUL))).Read(ref data,
                        out Ex);
                    break;

                case CardType.MIFARE4K:
                case CardType.MIFARE1K:
                case CardType.MIFAREMINI:
                    result =
                        ((Mifare) standarts.FirstOrDefault(t => t.Type == typeof(Mifare))).Read(ref data, out Ex);
                    break;
                case CardType.MIFAREPLUSSE:
                case CardType.MIFAREPLUSS:
                case CardType.MIFAREPLUSX:
                    result = ((Mifare) standarts.FirstOrDefault(t => t.Type == typeof(MifarePlus))).Read(ref data,
                        out Ex);
                    break;
                case CardType.CIPURSE:
                    result =
                        ((Infineon) standarts.FirstOrDefault(t => t.Type == typeof(Infineon))).Read(ref data, out Ex);
                    break;
                case CardType.TEMIC:
                    return false;
                default:
                    return false;
            }

            ElroliaApiWrapper.RFIDDisconnect();
            return result;
        }

        /// <summary>
        /// Keeps the current choice when it already matches the card; otherwise selects the
        /// matching standard, which raises SelectStandard, and enables the edit button unless no
        /// card is present.
        /// </summary>
        public void SelectCurrentCard()
        {
            var Card = GetCurrentCardType();
            var SelStd = (CardStandart) cbSelectCoding.SelectedItem;

            if (SelStd != null && SelStd.Type == Card)
            {
                return;
            }

            cbSelectCoding.SelectedItem = standarts.First(t => t.Type == Card);
            StandardEdit.Enabled = Card != typeof(NoCard);
        }


        /// <summary>
        /// Bit layout: 0x1 Infineon (standarts[3]), 0x2 Mifare Plus (standarts[2]), 0x4 Mifare
        /// Classic (standarts[1]), 0x8 bank card from its delegate. For example Classic and
        /// Infineon enabled without bank card give 0x4 + 0x1 = 5; classic mode always reads 0.
        /// </summary>
        public byte MasterConfigByte
        {
            get
            {
                byte mc = 0;

                if (ClassicModeFlag)
                {
                    return 0;
                }

                if (standarts[2].Enabled)
                {
                    mc += 0x2;
                }

                if (standarts[1].Enabled)
                {
                    mc += 0x4;
                }

                if (standarts[3].Enabled)
                {
                    mc += 0x1;
                }

                if (DelegateGetBankCard.Invoke())
                {
                    mc += 0x8;
                }

                return mc;
            }
            set
            {
                // Values above 15 are rejected with a message and nothing changes.
                if (value > 15)
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_WrongProtectionFlag"));
                    return;
                }

                // Bits are peeled off from the highest down; for example 13 is 8 + 4 + 1, which
                // invokes the bank action and enables standarts[1] and standarts[3]. Standards
                // whose bit is clear keep their current flag.
                if (value >= 8)
                {
                    SetBankCard.Invoke();
                    BankAttachmentNeeded = true;
                    value -= 8;
                }

                if (value >= 4)
                {
                    standarts[1].Enabled = true;
                    value -= 4;
                }

                if (value >= 2)
                {
                    standarts[2].Enabled = true;
                    value -= 2;
                }

                if (value == 1)
                {
                    standarts[3].Enabled = true;
                    value--;
                }
            }
        }

        public bool HaveUnsavedCards => HaveUnsaved;


        /// <summary>
        /// True when, in secure mode, a standard has edits or the enabled set differs from the byte
        /// read at startup, or when the mode differs from the last saved one.
        /// </summary>
        public bool HaveEditedStandarts =>
            (!ClassicModeFlag && standarts.Exists(e => e.IsEdited)) ||
            ClassicModeFlag != savedClassicModeFlag ||
            (!ClassicModeFlag && _SecurityModes != MasterConfigByte);


        /// <summary>
        /// Fills six bytes of mc from offset, so mc must hold at least offset + 6 bytes; a disabled
        /// Classic standard yields all 0xFF.
        /// </summary>
        public void GetMifareKey(byte[] mc, int offset)
        {
            var classic = (Mifare) standarts[1];
            if (!classic.Enabled)
            {
                for (var i = offset; i < offset + 6; i++)
                {
                    mc[i] = 0xFF;
                }

                return;
            }

            classic.WriteKey(mc, offset);
        }

        /// <summary>
        /// Fills sixteen bytes from offset with Infineon's key when enabled, else Mifare Plus's,
        /// else all 0xFF; mc must hold at least offset + 16 bytes.
        /// </summary>
        public void GetAesKey(byte[] mc, int offset)
        {
            var Inf = (Infineon) standarts[3];
            if (!Inf.Enabled)
            {
                var plus = (Mifare) standarts[2];
                if (!plus.Enabled)
                {
                    for (var i = offset; i < offset + 16; i++)
                    {
                        mc[i] = 0xFF;
                    }

                    return;
                }

                plus.WriteKey(mc, offset);
                return;
            }

            Inf.WriteKey(mc, offset);
        }

        /// <summary>
        /// Only the Classic standard takes this key.
        /// </summary>
        public void SetMifareKey(byte[] key)
        {
            ((IPasswd) standarts[1]).SetPasswd(key);
        }

        /// <summary>
        /// The same key goes to Mifare Plus and Infineon, the two standards GetAesKey reads from.
        /// </summary>
        public void SetAESKey(byte[] key)
        {
            for (var i = 2; i < 4; i++)
            {
                ((IPasswd) standarts[i]).SetPasswd(key);
            }
        }

        /// <summary>
        /// Classic's key byte wins over Plus's; 0 when neither is enabled.
        /// </summary>
        public byte GetKeyByte()
        {
            var classic = (Mifare) standarts[1];
            if (!classic.Enabled)
            {
                var plus = (Mifare) standarts[2];
                if (!plus.Enabled)
                {
                    return 0;
                }

                return plus.KeyByte;
            }

            return classic.KeyByte;
        }

        /// <summary>
        /// Both Mifare standards, Classic (1) and Plus (2), get the key byte, as GetKeyByte reads it
        /// from either.
        /// </summary>
        public void SetKeyByte(byte key)
        {
            for (var i = 1; i < 3; i++)
            {
                ((Mifare) (standarts[i])).KeyByte = key;
            }
        }

        /// <summary>
        /// Plus is checked before Classic; 0 when neither is enabled.
        /// </summary>
        public byte GetMifareBlock()
        {
            for (var i = 2; i > 0; i--)
            {
                var mifare = (Mifare) standarts[i];
                if (mifare.Enabled)
                {
                    return mifare.Block;
                }
            }

            return 0;
        }

        /// <summary>
        /// Unlike the getter, this sets the block on every enabled Mifare standard, not just the
        /// first found.
        /// </summary>
        public void SetMifareBlock(byte block)
        {
            for (var i = 2; i > 0; i--)
            {
                var mifare = (Mifare) standarts[i];
                if (mifare.Enabled)
                {
                    mifare.Block = block;
                }
            }
        }

        /// <summary>
        /// Unlike MasterConfigByte's setter, this sets each flag both ways: 4 for Classic, then 2
        /// for Plus, and Infineon is on when anything is left. For example 5 gives Classic on, Plus
        /// off, Infineon on.
        /// </summary>
        public void SetActiveStandarts(byte mask)
        {
            if (mask >= 4)
            {
                this.standarts[1].Enabled = true;
                mask -= 4;
            }
            else
            {
                this.standarts[1].Enabled = false;
            }

            if (mask >= 2)
            {
                this.standarts[2].Enabled = true;
                mask -= 2;
            }
            else
            {
                this.standarts[2].Enabled = false;
            }

            this.standarts[3].Enabled = mask > 0;
        }


        /// <summary>
        /// Fails early in secure mode with no standard enabled. Every standard is saved, but only
        /// enabled ones are written to the reader, and only outside Wiegand and classic mode; the
        /// first write error stops the loop before the saved mode and the reader's security mode
        /// are updated.
        /// </summary>
        public bool SaveAll (out Exception ex, bool wiegand = false)
        {
            ex = null;

            if (!ClassicModeFlag && MasterConfigByte == 0)
            {
                ex = new Exception(ResourceProvider.GetString("WrongSecurityOptions"));
                return false;
            }

            foreach (var std in standarts)
            {
                std.Save();

                if (wiegand || ClassicModeFlag || !std.Enabled)
                {
                    continue;
                }

                std.WriteToReader(out var exception);

                if (exception != null)
                {
                    ex = new Exception(std.ClassName + @": " + exception.Message);
                    return false;
                }
            }

            savedClassicModeFlag = ClassicModeFlag;

            if (!wiegand)
            {
                // Classic mode is sent as security byte 0, secure mode as the current mask.
                ElroliaApiWrapper.SetSecurityMode(ClassicModeFlag ? (byte) 0 : MasterConfigByte);
            }

            return true;
        }

        /// <summary>
        /// Every standard drops its unsaved edits.
        /// </summary>
        public void ResetAll()
        {
            foreach (var std in standarts)
            {
                std.Reset();
            }

            // Goes back to the mode from startup or from the last successful SaveAll. The check box
            // follows, and its handler sets the tabs and buttons for that mode.
            ClassicMode.Checked = !savedClassicModeFlag;
            ClassicModeFlag = savedClassicModeFlag;
        }


        /// <summary>
        /// Every standard exports its own settings to the same path under the given profile; Import
        /// mirrors this.
        /// </summary>
        public void Export(string Path, string ProfileName = "")
        {
            foreach (var std in standarts)
            {
                std.ExportConfig(Path, ProfileName);
            }
        }

        public void Import(string Path, string ProfileName = "")
        {
            foreach (var std in standarts)
            {
                std.ImportConfig(Path, ProfileName);
            }
        }

        public bool Visible
        {
            set => mainGB.Visible = value;
        }
    }
}
