/*
 * Runs the main window of a configuration tool for a card reader. The constructor attaches to the
 * reader API and prepares localized tables, images and combo boxes. The Load handler builds the
 * key, Wiegand-format and crypto-format helpers and hands every control to
 * Configurator.InitInstance, along with callbacks for switching panels, reading programming mode
 * and picking the current profile. Five full panels (loader, not-found, starter, waiter,
 * configurator) are shown one at a time by Show methods that hide the other four, and some of
 * these start or stop readerPingTimer, whose ticks poll for an HF card and then an LF one. Window
 * messages go to the USB HID port, and closing the form asks about unsaved data before switching
 * the reader's RFID mode off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using ReaderConfigurator.Classes;
using ReaderConfigurator.Properties;
using UsbLibrary;

namespace ReaderConfigurator
{
   public partial class MainForm : Form
   {
      #region Fields
      /// <summary>
      /// Created at field initialization, so it already exists when OnHandleCreated registers the
      /// window handle and when the Load handler passes it by ref to Configurator.InitInstance.
      /// </summary>
      private UsbHidPort usb = new UsbHidPort();

      List<Panel> ColorPanels = new List<Panel>();
      List<DataGridView> SoundTables = new List<DataGridView>();
      List<Panel> WeigandColors = new List<Panel>();
      /// <summary>
      /// Used as the DataSource of all three sound-length combo boxes, so an item added here shows
      /// up in all of them; each item pairs a stored value (valdata) with a localized caption
      /// (displayed).
      /// </summary>
      public BindingList<DataStruct> LengthVariants = new BindingList<DataStruct>();
      #endregion
      /// <summary>
      /// Order matters here: resourceManager must be assigned before InitTables and InitComboBoxes
      /// read localized strings from it, and DesignConverter must exist before
      /// ApplyResetButtonsDesign parses colors with it.
      /// </summary>
      public MainForm()
      {
         ElroliaApiWrapper.ElroliaAttach();
         // RFID mode is turned on here and turned off again in FormClosing and in the finalizer.
         ElroliaApiWrapper.RFIDSetMode(true);
         InitializeComponent();
         DesignConverter = new System.Drawing.ColorConverter();
         Height = 620;

         // The six bitmaps are copies of resource images; the USB button's mouse handlers swap
         // between the normal and highlighted ones.
         USB_Normal = new System.Drawing.Bitmap(Properties.Resources.USB1);
         USB_Highlight = new System.Drawing.Bitmap(Properties.Resources.USB3);
         USB_Pressed = new System.Drawing.Bitmap(Properties.Resources.USB2);
         Wiegand_Normal = new System.Drawing.Bitmap(Properties.Resources.Wiegand1);
         Wiegand_Highlight = new System.Drawing.Bitmap(Properties.Resources.Wiegand3);
         Wiegand_Pressed = new System.Drawing.Bitmap(Properties.Resources.Wiegand2);
         // Only the two-letter language code is compared, ignoring case, so any English UI culture
         // gets the English logo on all three picture boxes; other cultures leave them unchanged.
         if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("en", StringComparison.InvariantCultureIgnoreCase))
         {
            pictureBox3.Image = Resources.logo_eng;
            pictureBox4.Image = Resources.logo_eng;
            pictureBox5.Image = Resources.logo_eng;
         }
         resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         // прячем программное отключение
         tpSecureMode.Parent = null;
         // Setting Parent to null removes this page and the one above it from their tab control,
         // so neither tab is shown.
         tpSoftware.Parent = null;
         InitTables();
         InitTags();
         InitComboBoxes();
         // In this form the timer is started by ShowStarter, ShowConfigurator,
         // cbProgMode_CheckedChanged and the end of each tick.
         readerPingTimer.Tick += new System.EventHandler(PingTimerTick);
      }

      /// <summary>
      /// Row 0 has to exist before its cells can be set, hence Rows.Add comes first in each grid.
      /// The header's cells 1 to 3 get the column captions, and cell 0 of each sound grid gets its
      /// own localized caption.
      /// </summary>
      private void InitTables()
      {
         dgSoundHeader.Rows.Add();
         dgSoundHeader.Rows[0].Cells[1].Value = resourceManager.GetString("Volume");
         dgSoundHeader.Rows[0].Cells[2].Value = resourceManager.GetString("SoundLength");
         dgSoundHeader.Rows[0].Cells[3].Value = resourceManager.GetString("Repeats");
         // Clearing the selection keeps the newly added header row from being drawn as selected.
         dgSoundHeader.ClearSelection();
         dgSoundPowerOn.Rows.Add();
         dgSoundPowerOn.Rows[0].Cells[0].Value = resourceManager.GetString("Sound_ON");
         dgSoundHF.Rows.Add();
         dgSoundHF.Rows[0].Cells[0].Value = resourceManager.GetString("Sound_HF");
         dgSoundLF.Rows.Add();
         dgSoundLF.Rows[0].Cells[0].Value = resourceManager.GetString("Sound_LF");

         // Each sound grid gets a regular-style font. The HF and LF lines build theirs from the
         // power-on grid's font, which was set to regular just before them.
         dgSoundPowerOn.DefaultCellStyle.Font = new System.Drawing.Font(dgSoundPowerOn.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
         dgSoundHF.DefaultCellStyle.Font = new System.Drawing.Font(dgSoundPowerOn.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
         dgSoundLF.DefaultCellStyle.Font = new System.Drawing.Font(dgSoundPowerOn.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);

      }

      private void InitTags()
      {
         // All three sound group boxes share one handler, which branches on the sender's new
         // Visible value.
         gbSoundHF.VisibleChanged += new EventHandler(GbSound_VisibleChanged);
         gbSoundLF.VisibleChanged += new EventHandler(GbSound_VisibleChanged);
         gbSoundPowerOn.VisibleChanged += new EventHandler(GbSound_VisibleChanged);
         // The button's Tag holds the programming card-type combo box, so code that receives the
         // button can reach the combo through it.
         btnProgEditParams.Tag = cbProgrammingCardType;
      }

      private void InitComboBoxes()
      {
         // SelectedValue returns 100, 200 or 300 for the short, medium and long captions
         // respectively.
         LengthVariants.Add(new DataStruct() { valdata = 100, displayed = resourceManager.GetString("Length_short") });
         LengthVariants.Add(new DataStruct() { valdata = 200, displayed = resourceManager.GetString("Length_medium") });
         LengthVariants.Add(new DataStruct() { valdata = 300, displayed = resourceManager.GetString("Length_long") });

         InitComboBox(cmbSoundLengthPowerOn);
         InitComboBox(cmbSoundLengthHF);
         InitComboBox(cmbSoundLengthLF);
      }

      /// <summary>
      /// DisplayMember and ValueMember are looked up by name at run time, so these strings have to
      /// match DataStruct's members exactly.
      /// </summary>
      private void InitComboBox(ComboBox box)
      {
         box.DataSource = LengthVariants;
         box.DisplayMember = "displayed";
         box.ValueMember = "valdata";
      }

      /// <summary>
      /// Builds every helper that needs the designer controls, then passes them all to
      /// Configurator.InitInstance. Apart from readWriter, the helpers created here are not kept in
      /// fields of this form.
      /// </summary>
      private void MainForm_Load(object sender, EventArgs e)
      {

         new SoftwareSwitcher(btnZ2, new List<Control>(), new List<Control>() { tpReaderOptions, tpProgramCards, tpReadKeys } , tcMain);

         // The main KeyRW gets an empty profile string. It is the only one given the export
         // button, the secure-format group, the programming card-type combo, the parameter box and
         // the edit button; the four profile instances get null for these.
         readWriter = new KeyRW(
            ref gbProtectedMode, ref tcStandarts, ref tpMifare, tbKeyMifareKey, ref cbKeyMifareBlock, ref cbKeyMifareBlock16, ref cbKeyMifareSector, ref cbKeyMifareKey,
            ref tpMifarePlus, tbMifarePlusKey, ref cbMifarePlusBlock, ref cbMifarePlusBlock16, ref cbMifarePlusSector, ref cbMifarePlusKey,
            ref tpUltralight, ref cbKeyMifareULPage, ref cbKeyMifareULBlock, ref tpInfineon, tbCipurseADF, ref cbCipurseSFID, ref lbCipurseEForSFID,
            tbCipurseFile, ref tbCipurseKey, ref btnKeySave, ref btnKeyActivate, ref btnKeyReset, tcMain.TabPages[0], btnProgDbExport, ref ExportDialog,
            cbClassicMode, RenewNormalMode, gbSecureDataFormatUSB, cbProgrammingCardType, tbProgParameters, btnProgEditParams, "");
         // Published as a static so other code can reach the main instance; this has to happen
         // before anything reads KeyRW.FirstInstance.
         KeyRW.FirstInstance = readWriter;
         // Each key profile goes with panelWiegandProfile0 to 3 in the Configurator call.
         KeyRW readWriter0 = new KeyRW(
            ref gbProtectedMode0, ref tcStandarts0, ref tpMifare0, tbMifareKey0, ref cbMifareBlock0, ref cbMifareBlockLong0, ref cbMifareSector0, ref cbMifareKey0,
            ref tpMifarePlus0, tbMifarePlusKey0, ref cbMifarePlusBlock0, ref cbMifarePlusBlockLong0, ref cbMifarePlusSector0, ref cbMifarePlusKey0,
            ref tpMifareUL0, ref cbULPage0, ref cbULPageCount0, ref tpInfineon0, tbADF0, ref cbSFID0, ref lbCipurseEFORSFID0,
            tbEF0, ref tbCipurseKey0, ref btnSaveType0, ref btnActivateType0, ref btnResetType0, tcMain.TabPages[0], null, ref ExportDialog,
            cbProtectedMode0, RenewNormalMode, null, null, null, null, "Profile0");
         KeyRW readWriter1 = new KeyRW(
            ref gbProtectedMode1, ref tcStandarts1, ref tpMifare1, tbMifareKey1, ref cbMifareBlock1, ref cbMifareBlock16_1, ref cbMifareSector1, ref cbMifareKey1,
            ref tpMifarePlus1, tbMifarePlusKey1, ref cbMifarePlusBlock1, ref cbMifarePlusBlock16_1, ref cbMifarePlusSector1, ref cbMifarePlusKey1,
            ref tpUltralight1, ref cbMifareULPage1, ref cbMifareULBlock1, ref tpInfineon1, tbCipurseADF1, ref cbCipurseSFID1, ref lbCipurseEForSFID1,
            tbCipurseFile1, ref tbCipurseKey1, ref btnKeySave1, ref btnKeyActivate1, ref btnKeyReset1, tcMain.TabPages[0], null, ref ExportDialog,
            cbClassicMode1, RenewNormalMode, null, null, null, null, "Profile1");
         KeyRW readWriter2 = new KeyRW(
            ref gbProtectedMode2, ref tcStandarts2, ref tpMifare2, tbMifareKey2, ref cbMifareBlock2, ref cbMifareBlock16_2, ref cbMifareSector2, ref cbMifareKey2,
            ref tpMifarePlus2, tbMifarePlusKey2, ref cbMifarePlusBlock2, ref cbMifarePlusBlock16_2, ref cbMifarePlusSector2, ref cbMifarePlusKey2,
            ref tpUltralight2, ref cbMifareULPage2, ref cbMifareULBlock2, ref tpCipurse2, tbCipurseADF2, ref cbCipurseEForSFID2, ref lbCipurseEForSFID2,
            tbCipurseFile2, ref tbCipurseKey2, ref btnKeySave2, ref btnKeyActivate2, ref btnKeyReset2, tcMain.TabPages[0], null, ref ExportDialog,
            cbClassicMode2, RenewNormalMode, null, null, null, null, "Profile2");
         KeyRW readWriter3 = new KeyRW(
            ref gbProtectedMode3, ref tcStandarts3, ref tpMifare3, tbMifareKey3, ref cbMifareBlock3, ref cbMifareBlock16_3, ref cbMifareSector3, ref cbMifareKey3,
            ref tpMifarePlus3, tbMifarePlusKey3, ref cbMifarePlusBlock3, ref cbMifarePlusBlockLong3, ref cbMifarePlusSector3, ref cbMifarePlusKey3,
            ref tpUltralight3, ref cbMifareULPage3, ref cbMifareULBlock3, ref tpInfineon3, tbCipurseADF3, ref cbCipurseSFID3, ref lbCipurseEForSFID3,
            tbCipurseFile3, ref tbCipurseKey3, ref btnKeySave3, ref btnKeyActivate3, ref btnKeyReset3, tcMain.TabPages[0], null, ref ExportDialog,
            cbClassicMode3, RenewNormalMode, null, null, null, null, "Profile3");
         // Wiegand code settings are built here only for profiles 1 to 3. Profile 0 uses the
         // unsuffixed Wiegand controls that are passed straight to InitInstance.
         CodeSetting WeigandProfile1 = CodeSetting.Init(
            ref cbWiegandType1, ref cbOrderHF1, ref cbZeroPaddingHF1, ref cbDataCropHF1, ref cbOrderLF1, ref cbZeroPaddingLF1, ref cbDataCropLF1,
            ref btnSaveFormatWeigand1, ref btnResetFormatWeigand1, ref nudSecurityKeySize1,
            "Profile1", null);
         CodeSetting WeigandProfile2 = CodeSetting.Init(
            ref cbWiegandType2, ref cbOrderHF2, ref cbZeroPaddingHF2, ref cbDataCropHF2, ref cbOrderLF2, ref cbZeroPaddingLF2, ref cbDataCropLF2,
            ref btnSaveFormatWeigand2, ref btnResetFormatWeigand2, ref nudSecurityKeySize2,
            "Profile2", null);
         CodeSetting WeigandProfile3 = CodeSetting.Init(
            ref cbWiegandType3, ref cbOrderHF3, ref cbZeroPaddingHF3, ref cbDataCropHF3, ref cbOrderLF3, ref cbZeroPaddingLF3, ref cbDataCropLF3,
            ref btnSaveFormatWeigand3, ref btnResetFormatWeigand3, ref nudSecurityKeySize3,
            "Profile3", null);
         // The bank format writes through WriteBankParams (HF7 settings) and the crypto format
         // writes through WriteCryptoParams (HF4 settings). Only the bank format gets an empty
         // profile string and an accept check box.
         CryptoOutputFormat bankFormat = new CryptoOutputFormat(nudBankLength, cbBankFormat, cbBankReverse, hbBankBytes, lbBankByteFormat,
            btnBankFormatSave, btnBankFormatCancel, WriteBankParams, "", cbAcceptBank);
         CryptoOutputFormat cryptoFormat = new CryptoOutputFormat(nudCypherLength, cbCryptoFormat, cbCryptoReverse, hbSecuredBytes, lbCryptoByteFormat,
            btnSaveEncrypted, btnClearEncrypted, WriteCryptoParams, "Profile0", null);

         // Groups the four profile labels with their tab panels and Wiegand profile panels;
         // GetCurrentProfile later reads the Visible state of those profile panels.
         new ErzatsTabControl(
            new List<Label>() { lbProfile0, lbProfile1, lbProfile2, lbProfile3 },
            new List<Panel>() { panelTab0, panelTab1, panelTab2, panelTab3 },
            new List<Panel>() { panelWiegandProfile0, panelWiegandProfile1, panelWiegandProfile2, panelWiegandProfile3 });
         // Kept in a local because the click handlers below read its SelectedIndex.
         ErzatsTabControl usbModes = new ErzatsTabControl(
            new List<Label>() { lbUSBStandartMode, lbUSBSecuremode },
            new List<Panel>() { panelStdMode, panelSecureMode },
            new List<Panel>() { panelUSBClassicMode, panelUSBSecureMode });
         // A click on either USB mode label or on either mode panel tells Configurator whether
         // index 1 (the secure-mode label and panel) is selected; index 0 is the standard mode.
         foreach (Control tab in new Control[] { lbUSBStandartMode, lbUSBSecuremode, panelStdMode, panelSecureMode })
            tab.MouseClick += (s, a) => Configurator.SwitchSecure(usbModes.SelectedIndex == 1);
         // Hands over the USB port, every configuration control and the helpers built above,
         // together with these callbacks: ShowStarter, ShowConfigurator, ShowNotFound and
         // ShowWaiter to switch panels, ProgMode to read the programming check box, and
         // GetCurrentProfile to pick the Wiegand profile.
         Configurator.InitInstance(
            ref usb,
            ref panelUSB,
            ref panelUsbColors, ref btnUsbColorSave, ref btnUsbColorReset, ref panelColorIdle, ref pbColorIdle, ref lbColorIdle,
            ref btnColorIdle, ref panelColorHF, ref pbColorHF, ref lbColorHF, ref btnColorHF,
            ref panelColorLF, ref pbColorLF, ref lbColorLF, ref btnColorLF, ref panelColorError, ref pbColorError, ref lbColorError, ref btnColorError,
            ref panelPalette, ref lbPalette, ref tbPaletteIntensivity, ref btnPaletteTest, ref btnPaletteSave,
            new List<PalettePanel>() { ppRed, palettePanel1, palettePanel2, palettePanel3, palettePanel4, palettePanel5,
            palettePanel6, palettePanel7, palettePanel8, palettePanel9, palettePanel10, palettePanel11, palettePanel12, palettePanel13,
            palettePanel14, palettePanel15, palettePanel16, palettePanel17, palettePanel18, palettePanel19 },
            ref grpSound,
            ref btnSaveSound, ref btnResetSound,
            ref dgSoundHeader,
            // на включение
            ref gbSoundPowerOn, ref trackSoundVolumePowerOn, ref numericSoundVolumePowerOn,
            ref cmbSoundLengthPowerOn, ref cmbSoundRepeatPowerOn, ref btnSaveSoundPowerOn, ref btnTestSoundPowerOn, ref btnResetSoundPowerOn, ref dgSoundPowerOn,
            // HF
            ref gbSoundHF, ref trackSoundVolumeHF, ref numericSoundVolumeHF,
            ref cmbSoundLengthHF, ref cmbSoundRepeatHF, ref btnSaveSoundHF, ref btnTestSoundHF, ref btnResetSoundHF, ref dgSoundHF,
            // LF
            ref gbSoundLF, ref trackSoundVolumeLF, ref numericSoundVolumeLF,
            ref cmbSoundLengthLF, ref cmbSoundRepeatLF, ref btnSaveSoundLF, ref btnTestSoundLF, ref btnResetSoundLF, ref dgSoundLF,
            // Wiegand
            ref panelWiegand,
            ref panelWiegandColor, ref btnWiegandColorSave, ref btnWiegandColorReset, ref panelColorRG, ref pbRGColor, ref lbRGColor, ref btnRGEdit,
            ref panelColorG, ref pbGColor, ref lbGColor, ref btnGEdit,
            ref panelColorR, ref pbRColor, ref lbRColor, ref btnREdit, ref panelColorWait, ref pbWaitColor, ref lbWaitColor, ref btnWaitEdit,
            ref paletteWiegand, ref lbWiegandPalette, ref tbWiegandIntensity, ref btnWiegandTest, ref btnWiegandSave,
            new List<PalettePanel>() { palettePanel20, palettePanel21, palettePanel22, palettePanel23, palettePanel24, palettePanel25, palettePanel26,
               palettePanel27, palettePanel28, palettePanel29, palettePanel30, palettePanel31, palettePanel32, palettePanel33, palettePanel34,
               palettePanel35, palettePanel36, palettePanel37, palettePanel38, palettePanel39 },
            ref gbFormatUID, ref lblFormatHF4, ref cmbFormatHF4, ref btnSaveFormatHF4, ref btnResetFormatHF4, ref cbHF4Invert, ref lbFormatHF7, ref cmbFormatHF7,
            ref btnSaveFormatHF7, ref btnResetFormatHF7, ref cbHF7Invert,
            ref lblFormatLF, ref cmbFormatLF, ref btnSaveFormatLF, ref btnResetFormatLF, ref cbLFInvert,
            ref gbFormatWiegand, ref cbWiegandType, ref cbOrderHF, ref cbZeroPaddingHF, ref cbDataCropHF, ref cbOrderLF, ref cbZeroPaddingLF,
            ref cbDataCropLF, ref btnSaveFormatWeigand, ref btnResetFormatWeigand, ref nudSecurityKeySize,
            ref tbCode, ref btnPwdCheck,
            ref lbProgAllData, tbProgNewItem, tbDecimalRecord, ref lbDecLength, cbInputBase, ref nudLength, ref btnProgAddRec,
            ref btnProgCommit, ref btnProgClearItems, ref lbProgNowCoding,
            ref btnDataImport, ref btnProgDbExport, ref lbIsCardWritten,
            ref lbSuccess, ref panelSelectedRecord, ref panelProgrammingWaitForCard, ref panelProgramCardFound, ref panelWriteCard, ref panelWaitNextCard,
            cryptoFormat, bankFormat,
            panelWiegandProfile0, readWriter0,
            panelWiegandProfile1, btnSaveFormatWeigand1, cbProfile1Active, readWriter1, WeigandProfile1,
            panelWiegandProfile2, btnSaveFormatWeigand2, cbProfile2Active, readWriter2, WeigandProfile2,
            panelWiegandProfile3, btnSaveFormatWeigand3, cbProfile3Active, readWriter3, WeigandProfile3,
            ref btnMainCommit,
            ref readerPingTimer,
            ref btnExport, ref btnImport, ref btnSaveUSBConfig, ref btnResetUSBConfig, ref BtnWriteMasterCard,
            readWriter, ShowStarter, ShowConfigurator, ShowNotFound, ShowWaiter, ProgMode, GetCurrentProfile);
      }

      /// <summary>
      /// Adapter given to the crypto format; it forwards both blocks, as received, as HF4 settings.
      /// </summary>
      private void WriteCryptoParams(byte[] block1, byte[] block2)
      {
         ElroliaApiWrapper.SetHF4Settings(block1, block2);
      }

      /// <summary>
      /// Adapter given to the bank format; it forwards both blocks, as received, as HF7 settings.
      /// </summary>
      private void WriteBankParams(byte[] block1, byte[] block2)
      {
         ElroliaApiWrapper.SetHF7Settings(block1, block2);
      }

      #region Контролируем показ разных панелей 
      /// <summary>
      /// Each Show method hides the other four panels before showing its own, so after any of these
      /// calls exactly one of the five panels is visible.
      /// </summary>
      private void ShowLoader()
      {
         HideNotFound();
         HideConfigurator();
         HideWaiter();
         HideStarter();
         panelLoader.Visible = true;
      }
      private void HideLoader()
      {
         panelLoader.Visible = false;
      }
      /// <summary>
      /// Polling stops while this panel is shown; ShowStarter or ShowConfigurator start it again.
      /// </summary>
      private void ShowNotFound()
      {
         HideLoader();
         HideConfigurator();
         HideWaiter();
         HideStarter();
         panelNotFound.Visible = true;
         readerPingTimer.Stop();
      }
      private void HideNotFound()
      {
         panelNotFound.Visible = false;
      }
      /// <summary>
      /// Starts polling so that card detection runs while the configurator is shown.
      /// </summary>
      private void ShowConfigurator()
      {
         HideLoader();
         HideNotFound();
         HideWaiter();
         HideStarter();
         panelConfigurator.Visible = true;
         readerPingTimer.Start();
      }
      private void HideConfigurator()
      {
         panelConfigurator.Visible = false;
      }

      private void ShowStarter()
      {
         HideLoader();
         HideNotFound();
         HideWaiter();
         HideConfigurator();
         readerPingTimer.Start();
         panelStarter.Visible = true;
      }
      private void HideStarter()
      {
         panelStarter.Visible = false;
      }

      /// <summary>
      /// Parameterless overload used as the callback for Configurator; the empty message clears any
      /// earlier waiter text.
      /// </summary>
      private void ShowWaiter()
      {
         ShowWaiter("");
      }

      public void ShowWaiter(string message)
      {
         HideLoader();
         HideNotFound();
         HideConfigurator();
         HideStarter();
         labelWaiter.Text = message;
         panelWaiter.Visible = true;
      }

      private void HideWaiter()
      {
         panelWaiter.Visible = false;
      }
      #endregion

      /// <summary>
      /// Registration comes after base.OnHandleCreated, once Handle is valid. If the handle is ever
      /// recreated, this runs again with the new handle.
      /// </summary>
      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);
         usb.RegisterHandle(Handle);
      }


      /// <summary>
      /// Every window message is passed to the USB port first and then handled normally by the
      /// form.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         usb.ParseMessages(ref m);
         base.WndProc(ref m);
      }

      private void ColorPanels_Reposition(object sender)
      {
      }

      private void ColorPanels_PlaceBack()
      {
      }
      private void WeigandPanel_Reposition(object sender)
      {
      }

      private void WeigandPanels_PlaceBack()
      {
      }

      private void DataGrids_PlaceBack()
      {

      }
      private void DataGrids_Reposition(object sender)
      {

      }

      /// <summary>
      /// Branches on the control's new visibility: when it is hidden the PlaceBack method runs, and
      /// when it is shown the Reposition method runs with the sender.
      /// </summary>
      private void GbColor_VisibleChanged(object sender, EventArgs e)
      {
         if (!((Control)sender).Visible)
         {
            ColorPanels_PlaceBack();
         }
         else
         {
            ColorPanels_Reposition(sender);
         }
      }

      private void GbWeigand_VisibleChanged(object sender, EventArgs e)
      {
         if (!((Control)sender).Visible)
         {
            WeigandPanels_PlaceBack();
         }
         else
         {
            WeigandPanel_Reposition(sender);
         }
      }

      /// <summary>
      /// Handler hooked to the three sound group boxes in InitTags.
      /// </summary>
      private void GbSound_VisibleChanged(object sender, EventArgs e)
      {
         if (!((Control)sender).Visible)
         {
            DataGrids_PlaceBack();
         }
         else
         {
            DataGrids_Reposition(sender);
         }
      }
      /// <summary>
      /// Updates the mode caption and the main button text, then tells Configurator to use USB mode
      /// (false).
      /// </summary>
      private void ChooseUSB()
      {
         labelMode.Text = resourceManager.GetString("WorkMode_USB");
         btnMainCommit.Text = resourceManager.GetString("BtnMain_USB");
         Configurator.SetMode(false);
      }
      /// <summary>
      /// Same steps as ChooseUSB, but with Wiegand captions and SetMode(true).
      /// </summary>
      private void ChooseWiegand()
      {
         labelMode.Text = resourceManager.GetString("WorkMode_Wiegand");
         btnMainCommit.Text = resourceManager.GetString("BtnMain_Wiegand");
         Configurator.SetMode(true);
      }

      private void USBToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ChooseUSB();
      }

      private void WiegandToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ChooseWiegand();
      }

      /// <summary>
      /// Shared by the protocol buttons: any sender other than btnUSB selects Wiegand. In either
      /// case the configurator panel is shown afterwards.
      /// </summary>
      private void ChoseProtocol_Click(object sender, EventArgs e)
      {
         if (sender == btnUSB)
         {
            ChooseUSB();
         }
         else
         {
            ChooseWiegand();
         }
         ShowConfigurator();
      }

      /// <summary>
      /// Reapplies whichever mode Configurator currently reports, which refreshes the captions;
      /// every KeyRW receives this method as a callback. Any exception from the mode switch is
      /// discarded, so the caller carries on.
      /// </summary>
      private void RenewNormalMode()
      {
         try
         {
            if (Configurator.IsWiegandMode)
            {
               ChooseWiegand();
            }
            else
            {
               ChooseUSB();
            }
         }
         catch
         { }
      }

      private void LabelMode_MouseClick(object sender, MouseEventArgs e)
      {
         // Opens the work-mode menu at point (7, 24) in this form's client coordinates.
         cmsWorkMode.Show(this, 7, 24);
      }


      #region Поиск карты
      /// <summary>
      /// Stopping the timer first means no new tick can start while the reader calls below are
      /// running; it is started again after either branch finishes.
      /// </summary>
      private void PingTimerTick(object sender, EventArgs e)
      {
         readerPingTimer.Stop();
         // A return of 0 leads to the HF card branch; any other value clears the HF state and
         // tries LF.
         if (ElroliaApiWrapper.RFIDPingHF() == 0)
         {
            lbCardType.Text = ElroliaApiWrapper.CardTypeNameExpanded();
            // The UID bytes become hex with the dashes removed; for example, bytes 04 A1 3F give
            // "04-A1-3F" and then "04A13F".
            lbUID.Text = BitConverter.ToString(ElroliaApiWrapper.CardUID).Replace("-", "");
            tbCardDesc.Text = ElroliaApiServiceClass.CardInfo();
            // The master-card group follows CanProgramMC, and Visible is changed only when it
            // differs from that flag.
            if (!gbProgMasterCard.Visible && ElroliaApiWrapper.CanProgramMC)
            {
               gbProgMasterCard.Visible = true;
            }
            else if (!ElroliaApiWrapper.CanProgramMC && gbProgMasterCard.Visible)
            {
               gbProgMasterCard.Visible = false;
            }
            // Commit is enabled once a card is present and at least one record is queued; it is
            // never disabled here.
            if (!btnProgCommit.Enabled && lbProgAllData.Items.Count > 0)
            {
               btnProgCommit.Enabled = true;
            }
            readWriter.SelectCurrentCard();
            string cardData = "";
            Exception exc;
            // When the read succeeds, the card data is appended to the description. On failure the
            // exception is ignored and the text stays as CardInfo left it.
            if (readWriter.ReadData(ref cardData, out exc))
            {
               tbCardDesc.Text += "\n\r" + cardData;
            }

            // Configurator is told about the card only after all the card fields above have been
            // filled.
            Configurator.CardFound();
         }
         else
         {
            // With no HF card, the master-card group is hidden and Configurator is told the card
            // is gone before the LF poll runs.
            if (gbProgMasterCard.Visible)
            {
               gbProgMasterCard.Visible = false;
            }
            readWriter.SelectCurrentCard();
            Configurator.CardLost();
            // The LF poll runs here, before the timer is restarted, so that it never overlaps the
            // next tick's reader calls nor lands on the labels of a card found since.
            Ping_LF();
         }
         readerPingTimer.Start();
      }

      private async Task Ping_LF()
      {
         // This method contains no await, so the whole body runs synchronously in the tick that
         // calls it.
         if (ElroliaApiServiceClass.RFIDPingLF(out byte[] uid, out string description))
         {
            // Each control update goes through Invoke, which on the UI thread runs it at once.
            lbCardType.Invoke(new Action(() => lbCardType.Text = "Em-Marine LF"));
            // uid and description are filled by RFIDPingLF and are used only in this true branch.
            lbUID.Invoke(new Action(() => lbUID.Text = BitConverter.ToString(uid).Replace("-", "")));
            tbCardDesc.Invoke(new Action(() => tbCardDesc.Text = description));
         }
         else
         {
            // With no LF card either, all three card fields are cleared.
            lbCardType.Invoke(new Action(() => lbCardType.Text = ""));
            lbUID.Invoke(new Action(() => lbUID.Text = ""));
            tbCardDesc.Invoke(new Action(() => tbCardDesc.Text = ""));
         }
      }

      /// <summary>
      /// Runs when the form is garbage-collected and switches RFID mode off; FormClosing does the
      /// same when a close goes ahead.
      /// </summary>
      ~MainForm()
      {
         ElroliaApiWrapper.RFIDSetMode(false);
      }
      #endregion
      /// <summary>
      /// Validation is cancelled if any character, after upper-casing, falls outside 0-9 and A-F;
      /// for example, "1a2g" becomes "1A2G", and the G cancels it. Empty text has no characters, so
      /// it passes.
      /// </summary>
      private void tbHex_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         char[] chars = ((TextBox)sender).Text.ToUpper().ToArray();
         char[] permitted = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
         foreach (char c in chars)
         {
            if (!permitted.Contains(c))
            {
               e.Cancel = true;
            }
         }
      }

      /// <summary>
      /// Only the first unsaved condition in this order is asked about: USB settings, Wiegand
      /// settings, unwritten cards, then settings not saved on the reader. Whatever the answer to
      /// that one, the later conditions are not checked.
      /// </summary>
      private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         if (Configurator.GetUnsavedUSB)
         {
            if (MessageBox.Show(resourceManager.GetString("HaveUnsaved_USB"), resourceManager.GetString("Caution"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               Configurator.SaveToReader(true);
            }
         }
         else if (Configurator.GetUnsavedWeigand)
         {
            if (MessageBox.Show(resourceManager.GetString("HaveUnsaved_Wiegand"), resourceManager.GetString("Caution"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               Configurator.SaveWeigand();
            }
         }
         else if (readWriter.HaveUnsavedCards)
         {
            // Yes here means go back: closing is cancelled and tab 1 is selected.
            if (MessageBox.Show(resourceManager.GetString("HaveUnsaved_Cards"), resourceManager.GetString("Caution"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               e.Cancel = true;
               tcMain.SelectedIndex = 1;
            }
         }
         else if (Configurator.GetUnsavedOnReader)
         {
            // Because of the &&, ConfigSave runs only after a Yes. The retry box appears only if
            // that save fails; Retry cancels the close, while Cancel lets it go ahead without
            // saving.
            if (MessageBox.Show(resourceManager.GetString("HaveUnsaved_OnReader"), resourceManager.GetString("Caution"), MessageBoxButtons.YesNo) == DialogResult.Yes && !ElroliaApiWrapper.ConfigSave())
            {
               if (MessageBox.Show(resourceManager.GetString("Saving_failed"), resourceManager.GetString("Caution").ToUpper(), MessageBoxButtons.RetryCancel) == DialogResult.Retry)
               {
                  e.Cancel = true;
               }
            }
         }
         // RFID mode is switched off only when the close is not cancelled.
         if (!e.Cancel)
         {
            ElroliaApiWrapper.RFIDSetMode(false);
         }
      }

      private void lbExtra_Click(object sender, EventArgs e)
      {

      }

      #region Выбор профиля для ключей и меню
      /// <summary>
      /// Returns 3 whenever none of the first three Wiegand profile panels is visible.
      /// </summary>
      private int GetCurrentProfile()
      {
         if (panelWiegandProfile0.Visible)
         {
            return 0;
         }
         else if (panelWiegandProfile1.Visible)
         {
            return 1;
         }
         else
         {
            return panelWiegandProfile2.Visible ? 2 : 3;
         }
      }
      #endregion

      private void экспортToolStripMenuItem_Click(object sender, EventArgs e)
      {
      }

      private void импортToolMenuStripItem_Click(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Checking programming mode pauses polling, and unchecking it resumes polling.
      /// </summary>
      private void cbProgMode_CheckedChanged(object sender, EventArgs e)
      {
         if (ProgMode())
         {
            readerPingTimer.Stop();
         }
         else
         {
            readerPingTimer.Start();
         }
      }

      /// <summary>
      /// Also passed to Configurator as a callback, so the check box is read at each call.
      /// </summary>
      private bool ProgMode()
      {
         return cbProgMode.Checked;
      }

      private void tpMifarePlus_Click(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// A negative index returns without a decision; otherwise a disabled page cannot be selected.
      /// </summary>
      private void tcProfiles_Selecting(object sender, TabControlCancelEventArgs e)
      {
         if (e.TabPageIndex < 0)
         {
            return;
         }
         e.Cancel = !e.TabPage.Enabled;
      }

      private void tpMifarePlus1_Click(object sender, EventArgs e)
      {

      }

      private void tbDecimalRecord_KeyPress(object sender, KeyPressEventArgs e)
      {

      }

      private void tpProgramCards_Click(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Hooks the hover and enabled handlers and sets colors parsed by DesignConverter from
      /// resource strings. Each call adds the handlers again, so a button passed in two calls gets
      /// each handler twice.
      /// </summary>
      private void ApplyResetButtonsDesign(List<Button> ResetButtons)
      {
         foreach (Button btn in ResetButtons)
         {
            btn.MouseEnter += new EventHandler(btnReset_MouseEnter);
            btn.MouseLeave += new EventHandler(btnReset_MouseLeave);
            btn.EnabledChanged += new EventHandler(btnReset_EnableChanged);
            btn.BackColor = (System.Drawing.Color)DesignConverter.ConvertFromString(Resources.ResetColor);
            btn.FlatAppearance.MouseDownBackColor = (System.Drawing.Color)DesignConverter.ConvertFromString(Resources.ResetColorPressed);
         }
      }

      /// <summary>
      /// Hovering shows the highlighted bitmap built in the constructor, and leaving restores the
      /// normal one.
      /// </summary>
      private void btnUSB_MouseEnter(object sender, EventArgs e)
      {
         btnUSB.Image = USB_Highlight;
      }

      private void btnUSB_MouseLeave(object sender, EventArgs e)
      {
         btnUSB.Image = USB_Normal;
      }
   }
}
