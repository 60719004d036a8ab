/*
 * Drives a USB card reader's configuration screens through one static instance. InitInstance wires
 * the form's controls into setting editors, subscribes to USB arrival and removal, and schedules
 * Scan, which opens the device and calls ReadConfig to fill the editors. Colour and sound edits
 * patch a shared 24-byte visual buffer and send it whole, format edits go through
 * WriteOutputSettings, and HaveUnsavedOnReader tracks writes not yet committed by ConfigSave. In
 * Wiegand mode, colours and encoding live in per-user XML files and are packed, AES-encrypted,
 * onto a CIPURSE or MIFAREPLUSMASTER master card. The parse methods read that card back, and
 * Export and Import move settings through the shared XML provider held in cfg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UsbLibrary;
using ReaderConfigurator.Classes;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Singleton: the constructor is private and InitInstance creates the one static instance. The
    /// static members dereference it without a check, except SetMode and IsWiegandMode, so
    /// InitInstance must run before any of them; GetInstance simply returns null until then.
    /// </summary>
    class Configurator
    {
        #region Hardware commands
        const int COMMAND_TEST_SOUND = 2;
        const int COMMAND_TEST_COLOR = 5;
        const int COMMAND_VISUAL_CONFIG_READ = 6;
        const int COMMAND_VISUAL_CONFIG_WRITE = 7;
        const int COMMAND_HF_OUT_READ = 8;
        const int COMMAND_HF_OUT_WRITE = 9;
        const int COMMAND_LF_OUT_READ = 10;
        const int COMMAND_LF_OUT_WRITE = 11;

        // Длина блока кофигурации внешнего вида REV.19 и более ранних
        const int ORIGINAL_VISUAL_SETTINGS_LENGTH = 24;
        // Длины блоков настроек форматов
        const int ORIGINAL_HF_SETTINGS_LENGTH = 63;
        /// <summary>
        /// Each of HF4, HF7 and LF has an order buffer and a format buffer of this length, filled
        /// by the Get*Settings calls in ReadConfig before format detection runs on them.
        /// </summary>
        const int ORIGINAL_LF_SETTINGS_LENGTH = 63;

        // Позиции в блоке настроек внешнего вида RВ20
        const int POSITION_SOUND_HF_VOLUME = 1;
        /// <summary>
        /// Positions are one-based: every read and write of the visual buffer subtracts 1. So
        /// position 1 is index 0, and position 24 lands on index 23, the last byte of the 24-byte
        /// buffer.
        /// </summary>
        const int POSITION_SOUND_HF_LENGTH = 2;
        const int POSITION_SOUND_HF_REPEAT = 3;
        const int POSITION_SOUND_LF_VOLUME = 4;
        const int POSITION_SOUND_LF_LENGTH = 5;
        const int POSITION_SOUND_LF_REPEAT = 6;
        const int POSITION_SOUND_POWER_ON_VOLUME = 7;
        const int POSITION_SOUND_POWER_ON_LENGTH = 8;
        const int POSITION_SOUND_POWER_ON_REPEAT = 9;
        const int POSITION_SOUND_ERROR_VOLUME = 10;
        const int POSITION_SOUND_ERROR_LENGTH = 11;
        const int POSITION_SOUND_ERROR_REPEAT = 12;
        const int POSITION_COLOR_RED_HF = 13;
        const int POSITION_COLOR_GREEN_HF = 14;
        const int POSITION_COLOR_BLUE_HF = 15;
        const int POSITION_COLOR_RED_LF = 16;
        const int POSITION_COLOR_GREEN_LF = 17;
        const int POSITION_COLOR_BLUE_LF = 18;
        const int POSITION_COLOR_RED_WAIT = 19;
        const int POSITION_COLOR_GREEN_WAIT = 20;
        const int POSITION_COLOR_BLUE_WAIT = 21;
        const int POSITION_COLOR_RED_ERR = 22;
        const int POSITION_COLOR_GREEN_ERR = 23;
        const int POSITION_COLOR_BLUE_ERR = 24;
        const int TEST_COLOR_DELAY = 30;

        // Октет, состояния и конфигурации стандартов
        const int MASTERCARD_STANDARTS_POS = 16;
        // Октет настроек кодирования протокола Wiegand 
        const int MASTERCARD_ENCODING_CONFIG_POS = 17;
        // Байт рабочего блока Mifare
        const int MASTERCARD_MIFARE_OPS = 22;
        // Мифаре ключ
        const int MASTERCARD_MIFARE_KEY = 26;
        // AES ключ
        const int MASTERCARD_AES_KEY = 32;
        // Цветовые комбинации
        const int MASTERCARD_COLOR_RG = 48;
        /// <summary>
        /// Each colour takes three bytes, red, green, blue, from these offsets in the decrypted
        /// card block. Offsets are payload offsets plus the 16-byte header, e.g. RG at 48 holds
        /// payload byte 32, where FormMasterCardInternals writes the RG red value.
        /// </summary>
        const int MASTERCARD_COLOR_G = 51;
        const int MASTERCARD_COLOR_R = 54;
        const int MASTERCARD_COLOR_IDLE = 57;
        // Цветовые комбинации для MFP
        const int MASTERCARD_COLOR_RG_MFP = 144;
        /// <summary>
        /// MFP layout: colours start at 144 = payload offset 128 + 16, three bytes each, so RG, G,
        /// R and Idle start at 144, 147, 150 and 153.
        /// </summary>
        const int MASTERCARD_COLOR_G_MFP = 147;
        const int MASTERCARD_COLOR_R_MFP = 150;
        const int MASTERCARD_COLOR_IDLE_MFP = 153;

        #endregion

        #region private fields
        /// <summary>
        /// Assigned only in InitInstance; each call there replaces it with a new object.
        /// </summary>
        static Configurator instance;
        /// <summary>
        /// Shared XML provider. Export, Import, ReadConfig and the WeigandSaveColor methods each
        /// replace it, and ExportColor, ImportColor, ExportSound, ImportSound and ExportEncoding
        /// write to or read from whichever provider was set last. Their callers must therefore Init
        /// cfg before invoking them.
        /// </summary>
        IConfigProvider cfg;
        //==========================
        //USB Device Constants
        //==========================
        const ushort USBDevProductID = 0x5750;
        /// <summary>
        /// Scan assigns these as the product and vendor filters of the HID port before opening it.
        /// </summary>
        const ushort USBDevVendorID = 0x0483;
        //==========================
        //USB Device Properties
        //==========================
        string USBDevProduct = "";
        string USBDevVendor = "";
        /// <summary>
        /// Report lengths copied from the opened device by getReaderInfo.
        /// </summary>
        int USBDevIRL = 0;
        int USBDevORL = 0;
        int USBDevFRL = 0;

        /// <summary>
        /// False until SetMode runs; until then GetUnsavedUSB and GetUnsavedWeigand always report
        /// false.
        /// </summary>
        bool WorkStarted = false;
        /// <summary>
        /// Static so the static SaveToReader path and the wrapper share it; each reader operation
        /// below stops it and starts it again when done.
        /// </summary>
        static System.Windows.Forms.Timer PingTimer;
        /// <summary>
        /// Set by SetMode; routes Export, Import, commit and master-card clicks between the USB and
        /// Wiegand branches.
        /// </summary>
        bool IsWeigand = false;
        /// <summary>
        /// Starts true, becomes false on device removal or a failed Scan, and true again when an
        /// arrival event starts a reattach. While false, HaveUnsaved, HaveUnsavedWeigand and the
        /// GetUnsaved properties except GetUnsavedOnReader report nothing.
        /// </summary>
        bool IsActiveSession = true;
        /// <summary>
        /// Set after each write to the reader and cleared only when ConfigSave succeeds, so it
        /// marks changes sent but not yet committed.
        /// </summary>
        bool HaveUnsavedOnReader = false;

        //========================
        //originals of reader
        //visual config settings
        //========================

        #region originals of reader visual config settings
        //authentic state keeper
        byte[] originaVisuallSetting = new byte[ORIGINAL_VISUAL_SETTINGS_LENGTH];
        //authentic state keeper END
        #endregion

        //mastercard button
        Button MCButton;
        //========================
        //originals of reader
        //format setting settings
        //========================

        #region originals of reader output format settings
        //authentic state keeper
        //HF4
        byte[] originaHF4Order = new byte[ORIGINAL_HF_SETTINGS_LENGTH];
        /// <summary>
        /// Written only by GetHF4Settings and read only by DetectFormats; writes to the reader take
        /// the editor's own Format() pair instead.
        /// </summary>
        byte[] originaHF4Format = new byte[ORIGINAL_HF_SETTINGS_LENGTH];
        //HF7
        byte[] originaHF7Order = new byte[ORIGINAL_HF_SETTINGS_LENGTH];
        byte[] originaHF7Format = new byte[ORIGINAL_HF_SETTINGS_LENGTH];
        //LF
        byte[] originaLFOrder = new byte[ORIGINAL_LF_SETTINGS_LENGTH];
        byte[] originalLFFormat = new byte[ORIGINAL_LF_SETTINGS_LENGTH];
        //authentic state keeper END
        #endregion

        UsbHidPort usb;
        /// <summary>
        /// Screen-switching callbacks supplied by the form; showWaiter takes the progress text to
        /// display.
        /// </summary>
        Action showConfigurator;
        Action showNotFound;
        Action showStarter;
        Action<string> showWaiter;
        /// <summary>
        /// checkProgMode forces full saves and skips reloading on reattach; checkCurrentProfile
        /// returns 0 for base settings or 1 to 3 for a card profile.
        /// </summary>
        Func<bool> checkProgMode;
        Func<int> checkCurrentProfile;
        Panel PanelUSB;
        Control Color;
        SimpleColorGroup ColorsUSB;
        ColorSettingShort colorWait;
        ColorSettingShort colorHF;
        ColorSettingShort colorLF;
        ColorSettingShort colorError;
        ColorPalette USBPalette;
        GroupBox Sound;
        SoundGroup SoundUSB;
        SoundSetting soundPowerOn;
        SoundSetting soundHF;
        SoundSetting soundLF;
        Panel PanelWiegand;
        Panel WeigandColor;
        SimpleColorGroup WeigandColors;
        ColorSettingShort colorRG;
        ColorSettingShort colorR;
        ColorSettingShort colorG;
        ColorSettingShort colorIdle;
        ColorPalette WiegandPalette;
        OutputSetting formatHF4;
        OutputSetting formatHF7;
        OutputSetting formatLF;
        CodeSetting formatCode;
        CryptoSetting cryptoKeys;
        /// <summary>
        /// Holds exactly three profiles after InitInstance; the master-card code indexes 0 to 2
        /// directly and relies on that count.
        /// </summary>
        List<CardProfile> cardProfiles;
        Control WeigandGroup;
        Control USBGroup;
        /// <summary>
        /// readWriter is saved and exported with the base settings, while readWriterWiegand0
        /// supplies and receives the master card's Mifare block, key byte and keys.
        /// </summary>
        KeyRW readWriter;
        KeyRW readWriterWiegand0;
        /// <summary>
        /// Saved in place of the three HF/LF formats when ClassicModeFlag is off or secure mode is
        /// selected.
        /// </summary>
        CryptoOutputFormat Crypt;
        CryptoOutputFormat Bank;

        /// <summary>
        /// Set by SwitchSecure; decides whether the big Save and Reset buttons act on Crypt, Bank
        /// and readWriter or on the three output formats.
        /// </summary>
        private bool secureModeSelected;

        #endregion

        #region private ctor
        private Configurator()
        {
            
        }
        #endregion

        #region static interface

        /// <summary>
        /// Returns null before InitInstance has run.
        /// </summary>
        public static Configurator GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Stores the controls and builds the editors. Order matters: the editors must exist before
        /// the groups and AttachFunctions use them. Each profile's encoding is loaded before
        /// CardProfile wraps it. Scan runs last, one second later, on the UI context captured here.
        /// </summary>
        public static void InitInstance(
            ref UsbHidPort usb,
            //USB Card Reader Tab
            ref Panel PanelUSB,
            //Visual configuration groupbox
            ref Panel gbUsbColor, ref Button BtnUsbColorSave, ref Button BtnUsbColorReset,
            //Wait Visual Settings
            ref Panel gbWait, ref PictureBox panelWaitPreview, ref Label panelWaitLabel, ref Button buttonEditWait,
            //HF Visual Settings
            ref Panel gbHF, ref PictureBox panelHFPreview, ref Label panelHFLabel, ref Button buttonEditHF,
            //LF Visual Settings USBPanelLF
            ref Panel gbLF, ref PictureBox panelLFPreview, ref Label panelLFLabel, ref Button buttonEditLF,
            //Error Visual Settings
            ref Panel gbError, ref PictureBox panelErrorPreview, ref Label panelErrorLabel, ref Button buttonEditError,
            //Palette Usb
            ref Panel PaletteUSB, ref Label PaletteUSBLabel, ref TrackBar PaletteUSBIntensity, ref Button buttonPaletteUSBTest, ref Button buttonPaletteUSBSave, List <PalettePanel> PaletteUSBColors,
            //Sound
            ref GroupBox gbUsbSound, ref Button BtnSoundSave, ref Button BtnSoundReset, 
            ref DataGridView rowHeader,
            //Power On Sound
            ref GroupBox gbSoundPowerOn, ref TrackBar trackVolumePowerOn, ref NumericUpDown numericSoundPowerOn, ref ComboBox cmbLengthPowerOn, ref ComboBox cmbRepeatPowerOn, ref Button btnSaveSoundPowerOn, ref Button btnTestSoundPowerOn, ref Button btnResetSoundPowerOn, ref DataGridView rowPowerOn,
            //HF Sound
            ref GroupBox gbSoundHF, ref TrackBar trackVolumeHF, ref NumericUpDown numericSoundHF, ref ComboBox cmbLengthHF, ref ComboBox cmbRepeatHF, ref Button btnSaveSoundHF, ref Button btnTestSoundHF, ref Button btnResetSoundHF, ref DataGridView rowHF,
            //LF Sound
            ref GroupBox gbSoundLF, ref TrackBar trackVolumeLF, ref NumericUpDown numericSoundLF, ref ComboBox cmbLengthLF, ref ComboBox cmbRepeatLF, ref Button btnSaveSoundLF, ref Button btnTestSoundLF, ref Button btnResetSoundLF, ref DataGridView rowLF,
            //Wiegand Card Reader Tab
            ref Panel PaneWiegand,
            //Visual configuration groupbox
            ref Panel gbWeigandColor, ref Button btnWeigandColorsSave, ref Button btnWeigandColorsReset,
            //Color Signal
            ref Panel gbRG, ref PictureBox panelRGPreview, ref Label panelRGLabel, ref Button buttonEditRG,
            //Color Signal
            ref Panel gbG, ref PictureBox panelGPreview, ref Label panelGLabel, ref Button buttonEditG,
            //Color Signal
            ref Panel gbR, ref PictureBox panelRPreview, ref Label panelRLabel, ref Button buttonEditR,
            //Color Signal
            ref Panel gbIdle, ref PictureBox panelIdlePreview, ref Label panelIdleLabel, ref Button buttonEditIdle,
            //Palette
            ref Panel PaletteWiegand, ref Label PaletteWiegandLabel, ref TrackBar PaletteWiegandIntensity, ref Button buttonPaletteWiegandTest, ref Button buttonPaletteWiegandSave, List<PalettePanel> PaletteWiegandColors,

            //====================================
            //Formatting
            //====================================
            //Câble USB
            ref GroupBox USBGroup,
            //HF 4
            ref Label lblFormatHF4, ref ComboBox cmbFormatHF4, ref Button btnSaveFormatHF4, ref Button btnResetFormatHF4, ref CheckBox cbInvertOrderHF4,
            //HF 7
            ref Label lblFormatHF7, ref ComboBox cmbFormatHF7, ref Button btnSaveFormatHF7, ref Button btnResetFormatHF7, ref CheckBox cbInvertOrderHF7,
            //LF
            ref Label lblFormatLF, ref ComboBox cmbFormatLF, ref Button btnSaveFormatLF, ref Button btnResetFormatLF, ref CheckBox cbInvertOrderLF,
            //Câble Wiegand
            ref GroupBox WeigandGroup,
            //Encoding
            ref ComboBox cbEncodingWiegand,
            ref ComboBox cbEncodingOrderH, ref ComboBox cbEncodingPaddingH, ref ComboBox cbEncodingCroppingH,
            ref ComboBox cbEncodingOrderL, ref ComboBox cbEncodingPaddingL, ref ComboBox cbEncodingCroppingL,
            ref Button btnEncodingSave, ref Button btnEncodingReset,
            ref NumericUpDown nudUserCodeSize,
            //Security
            ref TextBox tbSystemKey, ref Button btnCheckCode,
            ref ListView lwToWrite, HexBox tbNewItem, DecimalBox tbDecimalNewItem, ref Label lbDecimalLength, ComboBox cbItemType, ref NumericUpDown nudItemLength, ref Button btnAdd, ref Button BtnItemWrite, ref Button BtnDataClear, ref Label lbNextItemToWrite,
            ref Button BtnDataImport, ref Button BtnDataExport, ref Label PrevWritten, ref Label Success,
            ref Panel SelectedRecord, ref Panel WaitingCard, ref Panel CardInfo, ref Panel WriteCard, ref Panel AwaitNextCard,
            CryptoOutputFormat Crypto, CryptoOutputFormat Bank,
            //Profile1
            Panel panelProfile0, KeyRW ReadWriter0, 
            Panel panelProfile1, Button BtnSaveProfile1, CheckBox cbProfileActive1, KeyRW ReadWriter1, CodeSetting WiegandCode1,
            //Profile2
            Panel panelProfile2, Button BtnSaveProfile2, CheckBox cbProfileActive2, KeyRW ReadWriter2, CodeSetting WiegandCode2,
            //Profile3
            Panel panelProfile3, Button BtnSaveProfile3, CheckBox cbProfileActive3, KeyRW ReadWriter3, CodeSetting WiegandCode3,
            
            ref Button btnCommit,

            ref System.Windows.Forms.Timer pingTimer,

            ref Button Export, ref Button Import,
            ref Button BigSave, ref Button BigReset,
            //Menu commands
            ref Button btnMasterKey,
            KeyRW KeyReadWriter,
            Action showStarter,
            Action showConfigurator,
            Action showNotFound,
            Action<string> showWaiter,
            Func<bool> CheckProgMode,
            Func<int> CheckCurrentProfileNum
        )
        {
            instance = new Configurator();
            instance.usb = usb;
            instance.showStarter = showStarter;
            instance.showConfigurator = showConfigurator;
            instance.showNotFound = showNotFound;
            instance.showWaiter = showWaiter;
            instance.checkProgMode = CheckProgMode;
            instance.checkCurrentProfile = CheckCurrentProfileNum;
            instance.Color = gbUsbColor;
            instance.Sound = gbUsbSound;
            instance.WeigandColor = gbWeigandColor;
            instance.WeigandGroup = WeigandGroup;
            instance.USBGroup = USBGroup;
            instance.readWriter = KeyReadWriter;
            instance.readWriterWiegand0 = ReadWriter0;
            instance.Crypt = Crypto;
            instance.Bank = Bank;
            instance.MCButton = btnMasterKey;
            instance.PanelUSB = PanelUSB;
            instance.PanelWiegand = PaneWiegand;
            // Kept in the static field and also handed to the wrapper's SetTimer.
            PingTimer = pingTimer;
            ElroliaApiWrapper.SetTimer(pingTimer);


            // Both handlers check IsWeigand themselves; the master-card button does nothing in USB
            // mode.
            btnMasterKey.MouseClick += instance.MasterCardWriteHandler;
            btnCommit.MouseClick += instance.CommitHandler;

            // Arrival reattaches and reloads, removal marks the session inactive; the
            // data-received handler is empty.
            instance.usb.OnSpecifiedDeviceArrived += instance.usb_OnSpecifiedDeviceArrived;
            instance.usb.OnSpecifiedDeviceRemoved += instance.usb_OnSpecifiedDeviceRemoved;
            instance.usb.OnDataRecieved += instance.usb_OnDataRecieved;

            #region USB visual edit boxes init
            instance.colorWait = new ColorSettingShort(@"Цвет в режиме ожидания", gbWait, panelWaitPreview, panelWaitLabel, buttonEditWait, PreviewShape.CIRCLE);
            instance.colorHF = new ColorSettingShort(@"Цвет при сканировании HF", gbHF, panelHFPreview, panelHFLabel, buttonEditHF, PreviewShape.CIRCLE);
            instance.colorLF = new ColorSettingShort(@"Цвет при сканировании LF", gbLF, panelLFPreview, panelLFLabel, buttonEditLF, PreviewShape.CIRCLE);
            instance.colorError = new ColorSettingShort(@"Цвет при ошибке чтения", gbError, panelErrorPreview, panelErrorLabel, buttonEditError, PreviewShape.CIRCLE);
            instance.USBPalette = new ColorPalette(PaletteUSB, PaletteUSBLabel, buttonPaletteUSBTest, buttonPaletteUSBSave, PaletteUSBIntensity, PaletteUSBColors);
            // The four USB colour editors share the USB palette; the Wiegand editors below share a
            // separate Wiegand palette.
            instance.colorWait.ConnectPalette(instance.USBPalette);
            instance.colorHF.ConnectPalette(instance.USBPalette);
            instance.colorLF.ConnectPalette(instance.USBPalette);
            instance.colorError.ConnectPalette(instance.USBPalette);
            instance.soundPowerOn = SoundSetting.Init(ref gbSoundPowerOn, ref trackVolumePowerOn, ref numericSoundPowerOn, ref cmbLengthPowerOn, ref cmbRepeatPowerOn, ref rowPowerOn, ref btnSaveSoundPowerOn, ref btnTestSoundPowerOn, ref btnResetSoundPowerOn);
            instance.soundHF = SoundSetting.Init(ref gbSoundHF, ref trackVolumeHF, ref numericSoundHF, ref cmbLengthHF, ref cmbRepeatHF, ref rowHF, ref btnSaveSoundHF, ref btnTestSoundHF, ref btnResetSoundHF);
            instance.soundLF = SoundSetting.Init(ref gbSoundLF, ref trackVolumeLF, ref numericSoundLF, ref cmbLengthLF, ref cmbRepeatLF, ref rowLF, ref btnSaveSoundLF, ref btnTestSoundLF, ref btnResetSoundLF);
            #endregion
            #region Wiegand visual edit boxes init
            instance.colorRG = new ColorSettingShort(@"Цвет в режиме RG", gbRG, panelRGPreview, panelRGLabel, buttonEditRG, PreviewShape.RECTANGLE);
            instance.colorG = new ColorSettingShort(@"Цвет в режиме G", gbG, panelGPreview, panelGLabel, buttonEditG, PreviewShape.RECTANGLE);
            instance.colorR = new ColorSettingShort(@"Цвет в режиме R", gbR, panelRPreview, panelRLabel, buttonEditR, PreviewShape.RECTANGLE);
            instance.colorIdle = new ColorSettingShort(@"Цвет в режиме ожидания", gbIdle, panelIdlePreview, panelIdleLabel, buttonEditIdle, PreviewShape.RECTANGLE);
            instance.WiegandPalette = new ColorPalette(PaletteWiegand, PaletteWiegandLabel, buttonPaletteWiegandTest, buttonPaletteWiegandSave, PaletteWiegandIntensity, PaletteWiegandColors);
            instance.colorRG.ConnectPalette(instance.WiegandPalette);
            instance.colorR.ConnectPalette(instance.WiegandPalette);
            instance.colorG.ConnectPalette(instance.WiegandPalette);
            instance.colorIdle.ConnectPalette(instance.WiegandPalette);
            #endregion
            #region Format Setting Edit Boxes init
            // Name becomes the XML section under which Export and Import store this format.
            instance.formatHF4 = OutputSetting.Init(Format.HF4, ref lblFormatHF4, ref cmbFormatHF4, ref btnSaveFormatHF4, ref btnResetFormatHF4, ref cbInvertOrderHF4);
            instance.formatHF4.Name = "HF4";
            instance.formatHF7 = OutputSetting.Init(Format.HF7, ref lblFormatHF7, ref cmbFormatHF7, ref btnSaveFormatHF7, ref btnResetFormatHF7, ref cbInvertOrderHF7);
            instance.formatHF7.Name = "HF7";
            instance.formatLF = OutputSetting.Init(Format.LF, ref lblFormatLF, ref cmbFormatLF, ref btnSaveFormatLF, ref btnResetFormatLF, ref cbInvertOrderLF);
            instance.formatLF.Name = "LF";
            // An empty profile name makes SetEncodingSetting read Weigand.xml, the same file that
            // holds the Wiegand colours.
            instance.formatCode = CodeSetting.Init(ref cbEncodingWiegand, ref cbEncodingOrderH, ref cbEncodingPaddingH, ref cbEncodingCroppingH, ref cbEncodingOrderL, ref cbEncodingPaddingL, ref cbEncodingCroppingL, ref btnEncodingSave, ref btnEncodingReset, ref nudUserCodeSize, "", null);
            #endregion
            #region Security setting init
            instance.cryptoKeys = CryptoSetting.InitCryptoSettings(ref tbSystemKey, ref btnCheckCode, ref lwToWrite, ref tbNewItem, ref tbDecimalNewItem, ref cbItemType, ref nudItemLength, ref lbDecimalLength, ref lbNextItemToWrite, ref btnAdd, ref BtnItemWrite, ref BtnDataClear, ref BtnDataImport, ref BtnDataExport, ref PrevWritten, ref Success, ref SelectedRecord, ref WaitingCard, ref CardInfo, ref WriteCard, ref AwaitNextCard);
            #endregion
            #region Group controls

            // Each group pairs its editors with their preview controls and shared Save and Reset
            // buttons. Its IsEdited feeds the unsaved checks, and SaveAll is what SaveToReader,
            // SaveWeigand and WriteMC call.
            instance.ColorsUSB = new SimpleColorGroup(
                gbUsbColor,
                new List<VisualSetting> {
                    instance.colorWait,
                    instance.colorHF,
                    instance.colorLF,
                    instance.colorError
                },
                new List<Control> {
                    panelWaitPreview,
                    panelHFPreview,
                    panelLFPreview,
                    panelErrorPreview
                },
                BtnUsbColorSave,
                BtnUsbColorReset);

            instance.SoundUSB = new SoundGroup(
                gbUsbSound,
                new List<VisualSetting> {
                    instance.soundPowerOn,
                    instance.soundHF,
                    instance.soundLF
                },
                new List<Control> {
                    rowHeader,
                    rowPowerOn,
                    rowHF,
                    rowLF
                },
                BtnSoundSave,
                BtnSoundReset);

            instance.WeigandColors = new SimpleColorGroup(
                gbWeigandColor,
                new List<VisualSetting> {
                    instance.colorRG,
                    instance.colorG,
                    instance.colorR,
                    instance.colorIdle
                },
                new List<Control> {
                    panelRGPreview,
                    panelGPreview,
                    panelRPreview,
                    panelIdlePreview
                },
                btnWeigandColorsSave,
                btnWeigandColorsReset
            );
            

            // The click handlers pick the USB or Wiegand variant at click time from IsWeigand.
            Export.Click += instance.ClickExport;
            Import.Click += instance.ClickImport;
            BigSave.MouseClick += instance.ClickUSBSave;
            BigReset.MouseClick += instance.ClickUSBReset;
            #endregion
            #region configuration save events init
            // Must follow the construction above, since it dereferences every editor and
            // cryptoKeys.
            instance.AttachFunctions();
            #endregion

            instance.cardProfiles = new List<CardProfile>();

            // Loads each profile's encoding from the file named after its CodeSetting's
            // ProfileName, before the profiles below take these settings.
            instance.SetEncodingSetting(WiegandCode1);
            instance.SetEncodingSetting(WiegandCode2);
            instance.SetEncodingSetting(WiegandCode3);

            // Keeps profile 0's reader-writer editor visible only while its panel is visible.
            panelProfile0.VisibleChanged += delegate (object a, EventArgs args)
            {
                ReadWriter0.Visible = panelProfile0.Visible;
            };

            // List order defines the slots: indexes 0 to 2 are where the master card stores
            // profiles one to three.
            instance.cardProfiles.Add(new CardProfile("Profile1", panelProfile1, BtnSaveProfile1, cbProfileActive1, ReadWriter1, WiegandCode1, null, null));
            instance.cardProfiles.Add(new CardProfile("Profile2", panelProfile2, BtnSaveProfile2, cbProfileActive2, ReadWriter2, WiegandCode2, null, null));
            instance.cardProfiles.Add(new CardProfile("Profile3", panelProfile3, BtnSaveProfile3, cbProfileActive3, ReadWriter3, WiegandCode3, null, null));
            // Reads each profile's Active flag from its own file; without a Common section the
            // profile starts inactive.
            foreach (CardProfile profile in instance.cardProfiles)
            {
                instance.SetProfileSettings(profile);
            }

            // The one-second wait runs on a pool thread and Scan on the captured UI context.
            // FromCurrentSynchronizationContext throws when there is no context, so InitInstance
            // must be called on the UI thread.
            Task.Factory.StartNew(delegate { Thread.Sleep(1000); }).ContinueWith(delegate (Task task) { instance.Scan(); }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public static void getColors(ref Panel Wait, ref Panel LF, ref Panel HF)
        {
            
        }

        /// <summary>
        /// True while the session is active and at least one USB colour or sound editor has edits.
        /// </summary>
        public static bool GetUnsavedVisual
        {
            get
            {
                return (instance.IsActiveSession &&
                    (instance.colorWait.IsEdited ||
                    instance.colorLF.IsEdited ||
                    instance.colorHF.IsEdited ||
                    instance.colorError.IsEdited ||
                    instance.soundPowerOn.IsEdited ||
                    instance.soundHF.IsEdited ||
                    instance.soundLF.IsEdited));
            }
        }

        /// <summary>
        /// Format edits count only when ClassicModeFlag is set, the mode in which SaveToReader
        /// saves the three formats.
        /// </summary>
        public static bool GetUnsavedEncoding
        {
            get
            {
                return (instance.IsActiveSession &&
                    instance.readWriter.ClassicModeFlag &&
                    (instance.formatHF4.IsEdited ||
                    instance.formatHF7.IsEdited ||
                    instance.formatLF.IsEdited));
            }
        }

        /// <summary>
        /// Reports uncommitted reader writes only in USB mode; it does not check IsActiveSession.
        /// </summary>
        public static bool GetUnsavedOnReader
        {
            get
            {
                return ((!instance.IsWeigand) && instance.HaveUnsavedOnReader);
            }
        }

        /// <summary>
        /// Needs an active session, SetMode already called, and USB mode; then any visual, format
        /// or reader-writer standard edit counts.
        /// </summary>
        public static bool GetUnsavedUSB
        {
            get
            {
                return (instance.IsActiveSession && instance.WorkStarted && !instance.IsWeigand && 
                    (GetUnsavedVisual || GetUnsavedEncoding || instance.readWriter.HaveEditedStandarts));
            }
        }

        /// <summary>
        /// Wiegand counterpart: Wiegand colours, the base encoding or reader-writer standard edits
        /// count.
        /// </summary>
        public static bool GetUnsavedWeigand
        {
            get
            {
                return (instance.IsActiveSession && instance.WorkStarted && instance.IsWeigand && 
                    (instance.WeigandColors.IsEdited || instance.formatCode.IsEdited || instance.readWriter.HaveEditedStandarts));
            }
        }

        /// <summary>
        /// Saves the edited USB-mode settings to the reader in a fixed order and returns false only
        /// when the reader-writer save fails. Commit with ConfigSave happens here only when
        /// NeedsSave is true.
        /// </summary>
        public static bool SaveToReader(bool NeedsSave = false)
        {
            Exception exc;
            // Reader-writer settings go first; on failure the error text is shown and nothing else
            // is saved.
            if (!instance.readWriter.SaveAll(out exc, false))
            {
                MessageBox.Show(exc.Message);
                return false;
            }
            // In programming mode each group is saved even without edits.
            if (instance.ColorsUSB.IsEdited || instance.checkProgMode())
                instance.ColorsUSB.SaveAll();
            if (instance.SoundUSB.IsEdited || instance.checkProgMode())
                instance.SoundUSB.SaveAll();
            // With ClassicModeFlag off, Crypt and Bank are saved; with it on, the three output
            // formats.
            if (!instance.readWriter.ClassicModeFlag)
            {
                instance.Crypt.Save();
                instance.Bank.Save();
            }
            else
            {
                // Inside this branch ClassicModeFlag is true, so HF4 is saved every time, while
                // HF7 and LF only when edited or in programming mode.
                if (instance.formatHF4.IsEdited || instance.checkProgMode() || instance.readWriter.ClassicModeFlag)
                    instance.formatHF4.Save();
                if (instance.formatHF7.IsEdited || instance.checkProgMode())
                    instance.formatHF7.Save();
                if (instance.formatLF.IsEdited || instance.checkProgMode())
                    instance.formatLF.Save();
            }
            // With NeedsSave the commit is sent here and HaveUnsavedOnReader mirrors its result;
            // otherwise the caller commits.
            if (NeedsSave)
            {
                bool haveSaved = ElroliaApiWrapper.ConfigSave();
                instance.HaveUnsavedOnReader = !haveSaved;
            }
            return true;
        }

        /// <summary>
        /// Wiegand counterpart of SaveToReader: reader-writer first, passing true as the second
        /// argument, then only the edited colour group and encoding. It never commits to the
        /// reader.
        /// </summary>
        public static void SaveWeigand()
        {
            Exception exc;
            if (!instance.readWriter.SaveAll(out exc, true))
            {
                MessageBox.Show(exc.Message);
                return;
            }
            if (instance.WeigandColors.IsEdited)
                instance.WeigandColors.SaveAll();
            if (instance.formatCode.IsEdited)
                instance.formatCode.ApplyAndSave();
        }

        /// <summary>
        /// Safe before InitInstance: returns without effect.
        /// </summary>
        public static void SetMode(bool Weigand)
        {
            if (instance == null)
                return;

            instance.IsWeigand = Weigand;
            // From here on, GetUnsavedUSB and GetUnsavedWeigand can report edits.
            instance.WorkStarted = true;
            instance.PanelUSB.Visible = !Weigand;
            instance.PanelWiegand.Visible = Weigand;
        }

        public static bool IsWiegandMode
        {
            get
            {
                return instance != null && instance.IsWeigand;
            }
        }

        /// <summary>
        /// Callback for cryptoKeys: passes the Wiegand user code length on, and does nothing in USB
        /// mode.
        /// </summary>
        private void SetCodeLength()
        {
            if (!instance.IsWeigand)
                return;
            instance.cryptoKeys.SetCodeLength(instance.formatCode.UserCodeLength);
        }

        /// <summary>
        /// Hands each editor its test, apply or save, export and import callbacks. USB editors
        /// apply straight to the reader. Wiegand colour editors save into Weigand.xml instead,
        /// while sharing ConfigTestColor for tests.
        /// </summary>
        private void AttachFunctions()
        {
            #region First tab
            instance.USBPalette.SetAction(ConfigTestColor);
            instance.WiegandPalette.SetAction(WeigandTestColor);
            instance.colorWait.AttachFunctions(ConfigTestColor, ConfigApplyColorWait, ExportColor, ImportColor);
            instance.colorWait.Name(ResourceProvider.GetString("Progress_ColorTest_Wait"));
            instance.colorWait.CfgName("ColorWait");
            instance.colorHF.AttachFunctions(ConfigTestColor, ConfigApplyColorHF, ExportColor, ImportColor);
            instance.colorHF.Name(ResourceProvider.GetString("Progress_ColorTest_HF"));
            instance.colorHF.CfgName("ColorHF");
            instance.colorLF.AttachFunctions(ConfigTestColor, ConfigApplyColorLF, ExportColor, ImportColor);
            instance.colorLF.Name(ResourceProvider.GetString("Progress_ColorTest_LF"));
            instance.colorLF.CfgName("ColorLF");
            instance.colorError.AttachFunctions(ConfigTestColor, ConfigApplyColorError, ExportColor, ImportColor);
            instance.colorError.Name(ResourceProvider.GetString("Progress_ColorTest_Error"));
            instance.colorError.CfgName("ColorError");
            #endregion
            #region Second tab
            instance.colorRG.AttachFunctions(WeigandTestColor, WeigandSaveColorRG, ExportColor, ImportColor);
            instance.colorRG.CfgName("ColorRG");
            instance.colorG.AttachFunctions(WeigandTestColor, WeigandSaveColorG, ExportColor, ImportColor);
            instance.colorG.CfgName("ColorG");
            instance.colorR.AttachFunctions(WeigandTestColor, WeigandSaveColorR, ExportColor, ImportColor);
            instance.colorR.CfgName("ColorR");
            instance.colorIdle.AttachFunctions(WeigandTestColor, WeigandSaveColorIdle, ExportColor, ImportColor);
            instance.colorIdle.CfgName("ColorIdle");
            #endregion
            #region Third tab
            instance.soundPowerOn.AttachFunctions( ConfigTestSound, ConfigApplySoundPowerOn, ExportSound, ImportSound);
            instance.soundPowerOn.Name(ResourceProvider.GetString("SoundCheck_PowerOn"));
            instance.soundPowerOn.CfgName("SoundPowerOn");
            instance.soundHF.AttachFunctions(ConfigTestSound, ConfigApplySoundHF, ExportSound, ImportSound);
            instance.soundHF.Name(ResourceProvider.GetString("SoundCheck_HF"));
            instance.soundHF.CfgName("SoundHF");
            instance.soundLF.AttachFunctions(ConfigTestSound, ConfigApplySoundLF, ExportSound, ImportSound);
            instance.soundLF.Name(ResourceProvider.GetString("SoundCheck_LF"));
            instance.soundLF.CfgName("SoundLF");
            #endregion
            #region Fourth tab
            instance.formatHF4.AttachFunctions(ConfigApplFormatHF4);
            instance.formatHF7.AttachFunctions(ConfigApplFormatHF7);
            instance.formatLF.AttachFunctions(ConfigApplFormatLF);
            #endregion
            #region Fifth tab
            // cryptoKeys gets SecurityCheckCode to authenticate and ReadMasterCardAfterAuth to
            // load a master card, plus showWaiter and showConfigurator for its progress screens.
            cryptoKeys.AttachFunctions(SecurityCheckCode, showWaiter, showConfigurator, ReadMasterCardAfterAuth, SetCodeLength);
            formatCode.AttachFunctions(SaveEncodingSettings);
            #endregion

            // The lambdas read the live fields on each call, so the reader-writer editor sees
            // later SetMode and Bank changes.
            readWriter.AttachDelegates(() => !IsWeigand, () => IsWeigand, () => instance.Bank.GetEnabled());
            // The first action marks reader changes as sent but uncommitted.
            readWriter.AttachAction(() => { HaveUnsavedOnReader = true; }, () => instance.Bank.EnableProfile());
        }

        /// <summary>
        /// Acts only after a removal or failed Scan has cleared IsActiveSession; while a session is
        /// active, arrival events are ignored.
        /// </summary>
        private void usb_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            if (!IsActiveSession)
            {
                // The attach is retried off the UI thread, so the window stays responsive meanwhile.
                Task.Factory.StartNew(delegate {
                    Thread.Sleep(500);
                    // Loops until the attach call returns 0 or the device disappears again, which
                    // ends the loop through SpecifiedDevice being null.
                    while (usb.SpecifiedDevice != null && ElroliaApiWrapper.ElroliaAttach() != 0)
                    {
                        Thread.Sleep(1000);
                    }
                }).ContinueWith(delegate (Task task) {
                    // Checked again on the UI thread, because the device may have been removed
                    // while attaching.
                    if (usb.SpecifiedDevice != null)
                    {
                        // In programming mode the editors keep their current values instead of
                        // being reloaded from the reader.
                        if (!instance.checkProgMode())
                        {
                            ReadConfig();
                        }
                        ElroliaApiWrapper.RFIDSetMode(true);
                        showStarter();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
                // Set at once rather than after attaching, so a repeated arrival event cannot
                // start a second retry loop.
                IsActiveSession = true;
            }
        }

        private void usb_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            IsActiveSession = false;
            ElroliaApiWrapper.ElroliaDetach();
            // GetCOMDevice returns false, so every removal ends on the not-found screen.
            if (!GetCOMDevice())
                showNotFound();
        }

        private bool GetCOMDevice()
        {
            SerialPort.GetPortNames();
            return false;
        }

        private void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
        }

        private void usb_OnDataSend(object sender, DataSendEventArgs args)
        {
        }

        /// <summary>
        /// Closes any open port and reopens it with the fixed IDs. On success it reads the device
        /// info, loads the configuration and shows the start screen. On failure the session is
        /// marked inactive so the next arrival event reattaches.
        /// </summary>
        private void Scan()
        {
            if (usb.Ready())
                usb.Close();
            usb.ProductId = USBDevProductID;
            usb.VendorId = USBDevVendorID;
            usb.Open(true);

            if (!usb.Ready())
            {
                showNotFound();
                IsActiveSession = false;
                return;
            }
            // Device info is read before ReadConfig, and the start screen appears only after the
            // editors are filled.
            getReaderInfo();
            ReadConfig();
            showStarter();
        }

        private void getReaderInfo()
        {
            if (usb.Ready())
            {
                usb.GetInfoStrings(ref USBDevVendor, ref USBDevProduct);
                USBDevIRL = usb.SpecifiedDevice.InputReportLength;
                USBDevORL = usb.SpecifiedDevice.OutputReportLength;
                USBDevFRL = usb.SpecifiedDevice.FeatureReportLength;

            }
        }
        #endregion

        #region Visual Settings Receipt methods
        /// <summary>
        /// Fills the USB editors from the reader, the Wiegand colours and base encoding from
        /// Weigand.xml, and the three formats from the reader's order and format buffers.
        /// </summary>
        bool ReadConfig()
        {
            // The buffer is filled in place and kept for later patches. On failure the method
            // returns false before touching any editor, so neither the Wiegand colours nor the
            // formats are loaded either.
            if (!ElroliaApiWrapper.GetAudioVisualSettings(ref originaVisuallSetting))
            {
                return false;
            }
            // Positions are one-based, e.g. red for wait at position 19 comes from index 18.
            colorWait.SetColorSetting(originaVisuallSetting[POSITION_COLOR_RED_WAIT - 1], originaVisuallSetting[POSITION_COLOR_GREEN_WAIT - 1], originaVisuallSetting[POSITION_COLOR_BLUE_WAIT - 1]);
            colorHF.SetColorSetting(originaVisuallSetting[POSITION_COLOR_RED_HF - 1], originaVisuallSetting[POSITION_COLOR_GREEN_HF - 1], originaVisuallSetting[POSITION_COLOR_BLUE_HF - 1]);
            colorLF.SetColorSetting(originaVisuallSetting[POSITION_COLOR_RED_LF - 1], originaVisuallSetting[POSITION_COLOR_GREEN_LF - 1], originaVisuallSetting[POSITION_COLOR_BLUE_LF - 1]);
            colorError.SetColorSetting(originaVisuallSetting[POSITION_COLOR_RED_ERR - 1], originaVisuallSetting[POSITION_COLOR_GREEN_ERR - 1], originaVisuallSetting[POSITION_COLOR_BLUE_ERR - 1]);
            soundPowerOn.SetSoundSetting(originaVisuallSetting[POSITION_SOUND_POWER_ON_VOLUME - 1], originaVisuallSetting[POSITION_SOUND_POWER_ON_LENGTH - 1], originaVisuallSetting[POSITION_SOUND_POWER_ON_REPEAT - 1]);
            soundHF.SetSoundSetting(originaVisuallSetting[POSITION_SOUND_HF_VOLUME - 1], originaVisuallSetting[POSITION_SOUND_HF_LENGTH - 1], originaVisuallSetting[POSITION_SOUND_HF_REPEAT - 1]);
            soundLF.SetSoundSetting(originaVisuallSetting[POSITION_SOUND_LF_VOLUME - 1], originaVisuallSetting[POSITION_SOUND_LF_LENGTH - 1], originaVisuallSetting[POSITION_SOUND_LF_REPEAT - 1]);

            // Wiegand colours come from the user's application-data folder, not from the reader,
            // and cfg is left pointing at that file.
            cfg = new XmlConfigProvider();
            if (cfg.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml"))
            {
                ImportColor(colorRG, "RG");
                ImportColor(colorG, "G");
                ImportColor(colorR, "R");
                ImportColor(colorIdle, "Idle");
            }
            else
            {
                // Defaults when the file can't be initialised: RG (0,0,64), G (0,64,0), R
                // (64,0,0), Idle (64,64,64).
                colorRG.SetColorSetting(0, 0, 64);
                colorG.SetColorSetting(0, 64, 0);
                colorR.SetColorSetting(64, 0, 0);
                colorIdle.SetColorSetting(64, 64, 64);
            }

            // DetectFormats may offer several candidates. The first one SetFormat accepts wins,
            // e.g. if the first is rejected and the second accepted, the loop stops at the second.
            ElroliaApiWrapper.GetHF4Settings(ref originaHF4Order, ref originaHF4Format);
            var OutFormatHF4 = OutFormat.DetectFormats(originaHF4Order, originaHF4Format);
            if (OutFormatHF4.Count != 0)
            {
                foreach (Tuple<string, bool> result in OutFormatHF4)
                {
                    if (formatHF4.SetFormat(result.Item1, result.Item2 ))
                        break;
                }
            }
            else
                formatHF4.SetFormat("", false);

            // Unlike HF4, HF7 and LF keep their previous selection when no format is detected.
            ElroliaApiWrapper.GetHF7Settings(ref originaHF7Order, ref originaHF7Format);
            var OutFormatHF7 = OutFormat.DetectFormats(originaHF7Order, originaHF7Format);
            if (OutFormatHF7.Count != 0)
            {
                foreach (Tuple<string, bool> result in OutFormatHF7)
                {
                    if (formatHF7.SetFormat(result.Item1, result.Item2))
                        break;
                }
            }

            ElroliaApiWrapper.GetLFSettings(ref originaLFOrder, ref originalLFFormat);
            var OutFormatLF = OutFormat.DetectFormats(originaLFOrder, originalLFFormat);
            if (OutFormatLF.Count != 0)
            {
                foreach (Tuple<string, bool> result in OutFormatLF)
                {
                    if (formatLF.SetFormat(result.Item1, result.Item2))
                        break;
                }
            }
            // Reloads the base Wiegand encoding from Weigand.xml.
            SetEncodingSetting(formatCode);

            // True once the visual settings were read, whatever the format reads returned.
            return true;
        }
        #endregion

        #region Send Config Methods
        /// <summary>
        /// Sends the whole buffer, so bytes other than the ones just patched keep the values last
        /// read or applied. HaveUnsavedOnReader is set after every send.
        /// </summary>
        private void WriteVisualConfig(byte[] cfg)
        {
            ElroliaApiWrapper.SetAudioVisualSettings(cfg);
            HaveUnsavedOnReader = true;
        }

        /// <summary>
        /// Sends the order and format pair to the HF4, HF7 or LF setter; any other Format value
        /// writes nothing.
        /// </summary>
        private void WriteOutputSettings(byte[]fmt, byte[]group, Format SettingsType)
        {
            bool written = false;
            switch (SettingsType)
            {
                case Format.LF:
                    written = ElroliaApiWrapper.SetLFSettings(fmt, group);
                    break;
                case Format.HF4:
                    written = ElroliaApiWrapper.SetHF4Settings(fmt, group);
                    break;
                case Format.HF7:
                    written = ElroliaApiWrapper.SetHF7Settings(fmt, group);
                    break;
            }
            // A failed write leaves earlier unsaved changes marked.
            HaveUnsavedOnReader |= written;

        }
        #endregion


        #region Test Buttons Functionality

        //================================================

        void ConfigTestColor(int red, int green, int blue, string message)
        {
            // The timer stays stopped through the retries and the wait that follows, and restarts
            // only on the UI thread, just before the configurator screen returns.
            PingTimer.Stop();

            showWaiter(message);
            Task.Factory.StartNew(delegate {
                // Retries every 100 ms until the reader returns 0. The pool thread then sleeps the
                // same 3000 passed to the command before the UI continuations run in order: timer
                // first, then screen.
                while (ElroliaApiWrapper.TestColor((byte)red, (byte)green, (byte)blue, 3000) != 0)
                    Thread.Sleep(100);
            }).ContinueWith(delegate (Task t) { Thread.Sleep(3000); }).
                ContinueWith(delegate (Task t) { PingTimer.Start(); }, TaskScheduler.FromCurrentSynchronizationContext()).
                ContinueWith(delegate (Task t) { showConfigurator(); }, TaskScheduler.FromCurrentSynchronizationContext());
               
         }

        /// <summary>
        /// Wiegand colour tests run through the same USB test command and waiting screen.
        /// </summary>
        void WeigandTestColor(int red, int green, int blue, string message)
        {
            ConfigTestColor(red, green, blue, message);
        }

        //================================================

        private void ClickExport(object sender, EventArgs a)
        {
            // Export covers the USB settings and ExportWiegand the Wiegand base settings plus all
            // profiles.
            if (!instance.IsWeigand)
                Export();
            else
                ExportWiegand(true);           
        }

        private void ClickImport(object sender, EventArgs a)
        {
            if (!instance.IsWeigand)
                Import();
            else
                ImportWiegand(true);
        }

        private void ClickExportSingle(object sender, EventArgs a)
        {
            ExportSingle();
        }

        private void ClickImportSingle(object sender, EventArgs a)
        {
            ImportSingle();
        }

        /// <summary>
        /// Secure mode saves Crypt, Bank and then the reader-writer. Classic mode saves the three
        /// formats without checking IsEdited. Neither path commits with ConfigSave.
        /// </summary>
        private void ClickUSBSave(object sender, MouseEventArgs a)
        {
            if (secureModeSelected)
            {
                // A reader-writer failure shows its error and skips the confirmation, but Crypt
                // and Bank are already saved by then.
                Crypt.Save();
                Bank.Save();
                Exception exc;
                if (!readWriter.SaveAll(out exc, false))
                {
                    MessageBox.Show(exc.Message);
                    return;
                }
                MessageBox.Show(@"Настройки защищённого режима сохранены!");
            }
            else
            {
                formatHF4.Save();
                formatHF7.Save();
                formatLF.Save();
                MessageBox.Show(@"Настройки стандартного режима сохранены!");
            }
        }

        /// <summary>
        /// Mirrors ClickUSBSave: resets the secure-mode editors or the three formats.
        /// </summary>
        private void ClickUSBReset(object sender, MouseEventArgs a)
        {
            if (secureModeSelected)
            {
                Crypt.Reset();
                Bank.Reset();
                readWriter.ResetAll();
            }
            else
            {
                formatHF4.Reset();
                formatHF7.Reset();
                formatLF.Reset();
            }
        }

        /// <summary>
        /// Writes USB colours, sounds and formats through cfg, then lets the reader-writer, Crypt
        /// and Bank add their own data to the same file by name. A cancelled dialog exports
        /// nothing.
        /// </summary>
        private void Export()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            // A fresh provider on the chosen file becomes cfg, which the editors' export callbacks
            // write into.
            cfg = new XmlConfigProvider();
            cfg.Init(fileDialog.FileName);
            List<ColorSettingShort> groupColors = new List<ColorSettingShort>();
            groupColors.Add(instance.colorWait);
            groupColors.Add(instance.colorHF);
            groupColors.Add(instance.colorLF);
            groupColors.Add(instance.colorError);
            foreach (ColorSettingShort temp in groupColors)
            {
                temp.Export();
            }

            List<SoundSetting> groupSounds = new List<SoundSetting>();
            groupSounds.Add(instance.soundPowerOn);
            groupSounds.Add(instance.soundHF);
            groupSounds.Add(instance.soundLF);
            foreach (SoundSetting temp in groupSounds)
            {
                temp.Export();
            }

            // ExportEncoding never calls SaveConfig itself; the single SaveConfig after this loop
            // stores the format sections.
            List<OutputSetting> outputGroup = new List<OutputSetting>();
            outputGroup.Add(instance.formatHF4);
            outputGroup.Add(instance.formatHF7);
            outputGroup.Add(instance.formatLF);
            foreach (OutputSetting temp in outputGroup)
            {
                ExportEncoding(temp, temp.Name);
            }

            cfg.SaveConfig();
            cfg.CloseConfig();

            // These write to the file only after cfg has been saved and closed.
            readWriter.Export(fileDialog.FileName, "");
            Crypt.Export(fileDialog.FileName, true);
            Bank.Export(fileDialog.FileName, true);
            MessageBox.Show(String.Format(ResourceProvider.GetString("Export_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// Writes the Wiegand colours, the base encoding under Profile0, the reader-writer and,
        /// with ExportExtra, every card profile, all into one chosen file.
        /// </summary>
        private void ExportWiegand(bool ExportExtra = true)
        {

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            cfg = new XmlConfigProvider();
            cfg.Init(fileDialog.FileName);
            List<ColorSettingShort> groupColors = new List<ColorSettingShort>();
            groupColors.Add(instance.colorR);
            groupColors.Add(instance.colorG);
            groupColors.Add(instance.colorRG);
            groupColors.Add(instance.colorIdle);
            foreach (ColorSettingShort temp in groupColors)
            {
                temp.Export();
            }

            // ImportWiegand with ImportExtra reads this section back under the same Profile0 name.
            formatCode.ExportEncodingSettings(fileDialog.FileName, "Profile0");
            readWriter.Export(fileDialog.FileName, "");

            // With ExportExtra false only the base settings are written; ExportSingle uses this
            // for profile 0.
            if (ExportExtra)
                foreach (CardProfile profile in cardProfiles)
                {
                    profile.ExportConfigInitial(fileDialog.FileName);
                }
            MessageBox.Show(String.Format(ResourceProvider.GetString("Export_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// checkCurrentProfile 0 means the base settings; 1 to 3 select cardProfiles 0 to 2, e.g.
        /// profile 2 exports cardProfiles[1].
        /// </summary>
        private void ExportSingle()
        {
            int profileNum = checkCurrentProfile();
            if (profileNum == 0)
            {
                ExportWiegand(false);
                return;
            }
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            cardProfiles[profileNum-1].ExportProfile(fileDialog.FileName);

            MessageBox.Show(String.Format(ResourceProvider.GetString("Export_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// Reads back what Export writes: cfg sections first, then the reader-writer, Crypt and
        /// Bank by file name. Missing sections leave editors unchanged.
        /// </summary>
        private void Import()
        {
           
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            cfg = new XmlConfigProvider();
            cfg.Init(fileDialog.FileName);
            List<ColorSettingShort> groupColors = new List<ColorSettingShort>();
            groupColors.Add(instance.colorWait);
            groupColors.Add(instance.colorHF);
            groupColors.Add(instance.colorLF);
            groupColors.Add(instance.colorError);
            foreach (ColorSettingShort temp in groupColors)
            {
                temp.Import();
            }
            List<SoundSetting> groupSounds = new List<SoundSetting>();
            groupSounds.Add(instance.soundPowerOn);
            groupSounds.Add(instance.soundHF);
            groupSounds.Add(instance.soundLF);
            foreach (SoundSetting temp in groupSounds)
            {
                temp.Import();
            }

            List<OutputSetting> outputGroup = new List<OutputSetting>();
            outputGroup.Add(instance.formatHF4);
            outputGroup.Add(instance.formatHF7);
            outputGroup.Add(instance.formatLF);
            foreach (OutputSetting temp in outputGroup)
            {
                ImportEncoding(temp, temp.Name);
            }

            // Closed without SaveConfig, since import only reads.
            cfg.CloseConfig();

            readWriter.Import(fileDialog.FileName, "");
            Crypt.Import(fileDialog.FileName, true);
            Bank.Import(fileDialog.FileName, true);
            MessageBox.Show(String.Format(ResourceProvider.GetString("Import_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// Counterpart of ExportWiegand; the reader-writer is read first, before the colour
        /// sections.
        /// </summary>
        private void ImportWiegand(bool ImportExtra = true)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            readWriter.Import(fileDialog.FileName, "");

            cfg = new XmlConfigProvider();
            cfg.Init(fileDialog.FileName);
            List<ColorSettingShort> groupColors = new List<ColorSettingShort>();
            groupColors.Add(instance.colorR);
            groupColors.Add(instance.colorG);
            groupColors.Add(instance.colorRG);
            groupColors.Add(instance.colorIdle);
            foreach (ColorSettingShort temp in groupColors)
            {
                temp.Import();
            }

            // With ImportExtra the Profile0 encoding section is read; without it the empty name is
            // passed.
            formatCode.SetEncodingSetting(fileDialog.FileName, ImportExtra ? "Profile0" : "");

            if (ImportExtra)
                foreach (CardProfile profile in cardProfiles)
                {
                    profile.ReadProfileData(fileDialog.FileName);
                }
            MessageBox.Show(String.Format(ResourceProvider.GetString("Import_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// Same profile numbering as ExportSingle: 0 imports the base settings only, 1 to 3 import
        /// into cardProfiles 0 to 2.
        /// </summary>
        private void ImportSingle()
        {
            int profileNum = checkCurrentProfile();
            if (profileNum == 0)
            {
                ImportWiegand(false);
                return;
            }

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XML|*.xml";
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            cardProfiles[profileNum-1].ImportProfile(fileDialog.FileName);

            MessageBox.Show(String.Format(ResourceProvider.GetString("Import_complete"), fileDialog.FileName));
        }

        /// <summary>
        /// Writes the colour as three decimal fields in its own section and saves the provider at
        /// once.
        /// </summary>
        private void ExportColor(VisualSetting color, string Name)
        {
            ColorSettingShort c = (ColorSettingShort)color;
            cfg.OpenConfig(Name, true);
            cfg.WriteField("Red", c.Red().ToString());
            cfg.WriteField("Green", c.Green().ToString());
            cfg.WriteField("Blue", c.Blue().ToString());
            cfg.SaveConfig();
        }

        /// <summary>
        /// Same layout as ExportColor, with Volume, Length and Repeats fields.
        /// </summary>
        private void ExportSound(VisualSetting sound, string Name)
        {
            SoundSetting s = (SoundSetting)sound;
            cfg.OpenConfig(Name, true);
            cfg.WriteField("Volume", s.Volume().ToString());
            cfg.WriteField("Length", s.Length().ToString());
            cfg.WriteField("Repeats", s.Repeat().ToString());
            cfg.SaveConfig();
        }

        /// <summary>
        /// Stores the order and format arrays as hex without separators, e.g. bytes 0x0A, 0xFF
        /// become 0AFF, which ImportEncoding parses back. No SaveConfig here.
        /// </summary>
        private void ExportEncoding(OutputSetting Output, string Name)
        {
            cfg.OpenConfig(Name, true);
            cfg.WriteField("Item1", BitConverter.ToString(Output.Format().Item1).Replace("-", ""));
            cfg.WriteField("Item2", BitConverter.ToString(Output.Format().Item2).Replace("-", ""));
        }

        /// <summary>
        /// A missing section leaves the editor unchanged. Present fields go through Convert.ToByte,
        /// so a non-numeric value or one outside 0 to 255 throws.
        /// </summary>
        private void ImportColor(VisualSetting color, string Name)
        {
            if (cfg.OpenConfig(Name, false))
            {
                ColorSettingShort c = (ColorSettingShort)color;
                byte red = Convert.ToByte(cfg.ReadField("Red"));
                byte green = Convert.ToByte(cfg.ReadField("Green"));
                byte blue = Convert.ToByte(cfg.ReadField("Blue"));
                c.SetColorSetting(red, green, blue);
            }
        }

        /// <summary>
        /// Same rules as ImportColor for the Volume, Length and Repeats fields.
        /// </summary>
        private void ImportSound(VisualSetting sound, string Name) {
            if (cfg.OpenConfig(Name, false))
            {
                SoundSetting s = (SoundSetting)sound;
                byte volume = Convert.ToByte(cfg.ReadField("Volume"));
                byte length = Convert.ToByte(cfg.ReadField("Length"));
                byte repeats = Convert.ToByte(cfg.ReadField("Repeats"));
                s.SetSoundSetting(volume, length, repeats);
            }
        }

        /// <summary>
        /// Runs the same detection as ReadConfig on the stored arrays and stops at the first
        /// candidate the editor accepts. No section or no candidate leaves the editor as it was.
        /// </summary>
        private void ImportEncoding(OutputSetting Output, string Name)
        {
            if (cfg.OpenConfig(Name, false))
            {
                byte[] item1 = ByteConverter.StringToByteArrayFastest(cfg.ReadField("Item1"));
                byte[] item2 = ByteConverter.StringToByteArrayFastest(cfg.ReadField("Item2"));
                var OutFormatRes = OutFormat.DetectFormats(item1, item2);
                if (OutFormatRes.Count != 0)
                {
                    foreach (Tuple<string, bool> result in OutFormatRes)
                    {
                        if (Output.SetFormat(result.Item1, result.Item2) )
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Saving a Wiegand colour writes only to the local Weigand.xml, under the section
        /// ReadConfig imports; the reader is not contacted.
        /// </summary>
        private void WeigandSaveColorRG()
        {
            cfg = new XmlConfigProvider();
            cfg.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml");
            ExportColor(colorRG, "RG");
        }

        private void WeigandSaveColorG()
        {
            cfg = new XmlConfigProvider();
            cfg.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml");
            ExportColor(colorG, "G");
        }

        private void WeigandSaveColorR()
        {
            cfg = new XmlConfigProvider();
            cfg.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml");
            ExportColor(colorR, "R");
        }

        private void WeigandSaveColorIdle()
        {
            cfg = new XmlConfigProvider();
            cfg.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml");
            ExportColor(colorIdle, "Idle");
        }

        #endregion

        #region USB Color Config Application
        /// <summary>
        /// Patches the three wait bytes into the shared buffer, then sends all 24.
        /// </summary>
        private void ConfigApplyColorWait()
        {
            originaVisuallSetting[POSITION_COLOR_RED_WAIT - 1] = colorWait.Red();
            originaVisuallSetting[POSITION_COLOR_GREEN_WAIT - 1] = colorWait.Green();
            originaVisuallSetting[POSITION_COLOR_BLUE_WAIT - 1] = colorWait.Blue();
            WriteVisualConfig(originaVisuallSetting);
        }

        /// <summary>
        /// Same patch-and-send as the wait colour, for the HF bytes at positions 13 to 15.
        /// </summary>
        private void ConfigApplyColorHF()
        {
            originaVisuallSetting[POSITION_COLOR_RED_HF - 1] = colorHF.Red();
            originaVisuallSetting[POSITION_COLOR_GREEN_HF - 1] = colorHF.Green();
            originaVisuallSetting[POSITION_COLOR_BLUE_HF - 1] = colorHF.Blue();
            WriteVisualConfig(originaVisuallSetting);
        }

        /// <summary>
        /// LF bytes at positions 16 to 18.
        /// </summary>
        private void ConfigApplyColorLF()
        {
            originaVisuallSetting[POSITION_COLOR_RED_LF - 1] = colorLF.Red();
            originaVisuallSetting[POSITION_COLOR_GREEN_LF - 1] = colorLF.Green();
            originaVisuallSetting[POSITION_COLOR_BLUE_LF - 1] = colorLF.Blue();
            WriteVisualConfig(originaVisuallSetting);
        }

        /// <summary>
        /// Error bytes at positions 22 to 24, the last three of the buffer.
        /// </summary>
        private void ConfigApplyColorError()
        {
            originaVisuallSetting[POSITION_COLOR_RED_ERR - 1] = colorError.Red();
            originaVisuallSetting[POSITION_COLOR_GREEN_ERR - 1] = colorError.Green();
            originaVisuallSetting[POSITION_COLOR_BLUE_ERR - 1] = colorError.Blue();
            WriteVisualConfig(originaVisuallSetting);
        }
        #endregion
        //================================================
        #region USB Sound Config Application
        void ConfigTestSound(int volume, int length, int repeat, string message)
        {
            // Unlike the colour test, no waiting screen is shown. The command is retried every 300
            // ms until it returns 0, then the timer restarts on the UI thread.
            PingTimer.Stop();
            Task.Factory.StartNew(delegate {
                while (ElroliaApiWrapper.TestSound((byte)volume, length, (byte)repeat) != 0)
                    Thread.Sleep(300);
            }).
                ContinueWith(delegate (Task t) { PingTimer.Start(); }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Power-on sound bytes at positions 7 to 9, sent with the rest of the buffer.
        /// </summary>
        private void ConfigApplySoundPowerOn()
        {
            originaVisuallSetting[POSITION_SOUND_POWER_ON_VOLUME - 1] = soundPowerOn.Volume();
            originaVisuallSetting[POSITION_SOUND_POWER_ON_LENGTH - 1] = soundPowerOn.Length();
            originaVisuallSetting[POSITION_SOUND_POWER_ON_REPEAT - 1] = soundPowerOn.Repeat();
            WriteVisualConfig(originaVisuallSetting);
        }

        /// <summary>
        /// HF sound bytes at positions 1 to 3.
        /// </summary>
        private void ConfigApplySoundHF()
        {
            originaVisuallSetting[POSITION_SOUND_HF_VOLUME - 1] = soundHF.Volume();
            originaVisuallSetting[POSITION_SOUND_HF_LENGTH - 1] = soundHF.Length();
            originaVisuallSetting[POSITION_SOUND_HF_REPEAT - 1] = soundHF.Repeat();
            WriteVisualConfig(originaVisuallSetting);
        }

        /// <summary>
        /// LF sound bytes at positions 4 to 6.
        /// </summary>
        private void ConfigApplySoundLF()
        {
            originaVisuallSetting[POSITION_SOUND_LF_VOLUME - 1] = soundLF.Volume();
            originaVisuallSetting[POSITION_SOUND_LF_LENGTH - 1] = soundLF.Length();
            originaVisuallSetting[POSITION_SOUND_LF_REPEAT - 1] = soundLF.Repeat();
            WriteVisualConfig(originaVisuallSetting);
        }

        
        #endregion

        #region Output Format Config Application

        /// <summary>
        /// Format() yields the order and format pair; the three apply methods differ only in the
        /// target.
        /// </summary>
        private void ConfigApplFormatHF4()
        {
            WriteOutputSettings(formatHF4.Format().Item1, formatHF4.Format().Item2, Format.HF4);
        }

        private void ConfigApplFormatHF7()
        {
            WriteOutputSettings(formatHF7.Format().Item1, formatHF7.Format().Item2, Format.HF7);
        }

        private void ConfigApplFormatLF()
        {
            WriteOutputSettings(formatLF.Format().Item1, formatLF.Format().Item2, Format.LF);
        }
        #endregion

        #region Encoding

        /// <summary>
        /// Writes formatCode into Weigand.xml under Encoder plus the profile name. Numbers and
        /// booleans are stored as ToString text, which SetEncodingSetting parses back with Convert.
        /// </summary>
        void SaveEncodingSettings(string ProfileName)
        {
            IConfigProvider provider = new XmlConfigProvider();
            provider.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand.xml");
            provider.OpenConfig("Encoder" + ProfileName, true);
            provider.WriteField("WeigandType", formatCode.WeigandType.ToString());
            provider.WriteField("UserCode", formatCode.UserCode.ToString());
            provider.WriteField("PaddingHF", formatCode.PaddingH.ToString());
            provider.WriteField("OrderHF", formatCode.OrderH.ToString());
            provider.WriteField("CroppingHF", formatCode.CroppingH.ToString());
            provider.WriteField("PaddingLF", formatCode.PaddingL.ToString());
            provider.WriteField("OrderLF", formatCode.OrderL.ToString());
            provider.WriteField("CroppingLF", formatCode.CroppingL.ToString());
            provider.SaveConfig();
        }

        /// <summary>
        /// Reads the Encoder section from Weigand plus the setting's ProfileName plus .xml, so an
        /// empty name means Weigand.xml. Without that section it applies defaults: type 1, every
        /// order, padding and cropping flag false, user code 4.
        /// </summary>
        private void SetEncodingSetting(CodeSetting Setting)
        {
            IConfigProvider provider = new XmlConfigProvider();
            provider.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand" + Setting.ProfileName + ".xml");
            if (provider.OpenConfig("Encoder", false))
            {
                byte type = Convert.ToByte(provider.ReadField("WeigandType"));
                byte user_code = Convert.ToByte(provider.ReadField("UserCode"));
                // Convert.ToBoolean accepts True or False text in any case; other text throws.
                bool hf_padding = Convert.ToBoolean(provider.ReadField("PaddingHF"));
                bool hf_order = Convert.ToBoolean(provider.ReadField("OrderHF"));
                bool hf_crop = Convert.ToBoolean(provider.ReadField("CroppingHF"));
                bool lf_padding = Convert.ToBoolean(provider.ReadField("PaddingLF"));
                bool lf_order = Convert.ToBoolean(provider.ReadField("OrderLF"));
                bool lf_crop = Convert.ToBoolean(provider.ReadField("CroppingLF"));
                Setting.SetCodeSettings(type, hf_order, hf_padding, hf_crop,
                    lf_order, lf_padding, lf_crop, user_code);
            }
            else
                Setting.SetCodeSettings(1, false, false, false, false, false, false, 4);
        }

        /// <summary>
        /// Reads only the Active flag from the profile's file; the rest of the profile data is
        /// handled by CardProfile.
        /// </summary>
        private void SetProfileSettings(CardProfile profile)
        {
            IConfigProvider provider = new XmlConfigProvider();
            provider.Init(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Weigand" + profile.ProfileName + ".xml");
            if (provider.OpenConfig("Common", false))
            {
                bool active = Convert.ToBoolean(provider.ReadField("Active"));
                profile.SetActive(active);
            }
            else
                profile.SetActive(false);
        }

        #endregion

        #region Security

        /// <summary>
        /// Authenticates the presented card with the key derived from the password and stores the
        /// outcome in cryptoKeys.AuthResult.
        /// </summary>
        void SecurityCheckCode(string passwd)
        {
            PingTimer.Stop();
            byte[] key = GetMCKey(passwd);
            card_uid uid = new card_uid(0);
            // A 0 from the HF ping, or else from the connect, lets the check go on. If both fail,
            // only the timer is restarted and AuthResult is left untouched.
            if (ElroliaApiWrapper.RFIDPingHF() == 0 || ElroliaApiWrapper.RFIDConnect(ref uid) == 0)
            {
                PingTimer.Start();
                ElroliaApiWrapper.RFIDWake();
                // Only the CIPURSE and MIFAREPLUSMASTER types set AuthResult; other card types
                // leave it as it was.
                if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.CIPURSE)
                {
                    // The file is selected before authenticating with key number 2. If selection
                    // fails, AuthResult becomes false and the card is disconnected.
                    ElroliaApiWrapper.CipurseSelectName(null);
                    if (ElroliaApiWrapper.CipurseSelectFile(0xECCF) != 0)
                    {
                        cryptoKeys.AuthResult = false;
                        ElroliaApiWrapper.RFIDDisconnect();
                        PingTimer.Start();
                        return;
                    }

                    int result = ElroliaApiWrapper.CipurseAuth(2, key);
                    cryptoKeys.AuthResult = (result == 0);
                    if (result != 0)
                    {
                        PingTimer.Start();
                        return;
                    }
                }
                else if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.MIFAREPLUSMASTER)
                {
                    // The assignment stores the AES auth result and tests it in the same
                    // expression.
                    if (!(cryptoKeys.AuthResult = ElroliaApiWrapper.MifarePlusAESAuth(0x4001, key)))
                    {
                        PingTimer.Start();
                        return;
                    }
                }
            }
            else
            {
                PingTimer.Start();
            }
        }

        /// <summary>
        /// MD5 of the ASCII password is the 16-byte AES key. A fixed 7-byte ASCII constant is
        /// encrypted with it in ECB with the default PKCS7 padding, giving one 16-byte block. Equal
        /// passwords always yield equal keys. ASCII encoding turns non-ASCII characters into '?',
        /// so passwords differing only in such characters give the same key.
        /// </summary>
        private byte[] GetMCKey(string passwd)
        {
            MD5 md5 = MD5.Create();
            byte[] data = Encoding.ASCII.GetBytes("ELROLIA");

            var aes = Aes.Create();
            aes.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(passwd));
            aes.Mode = CipherMode.ECB;

            var encryptor = aes.CreateEncryptor();
            using (var inputStream = new MemoryStream())
            {
                using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                {
                    inputCryptoStream.Write(data, 0, data.Length);
                    inputCryptoStream.FlushFinalBlock();
                    return inputStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds the 256-byte CIPURSE master-card image. It also returns, through secret_encoder,
        /// the password key used to encrypt its payloads.
        /// </summary>
        private byte[] FormMasterCardInternals(out byte[] secret_encoder, string Passwd = "Elrolia")
        {
            // Image layout: 0 to 24 from RFIDGenerateKeys, 32 to 63 the encrypted identity, 64 to
            // 127 the encrypted configuration, 128 to 239 the encrypted profiles, 240 to 255 left
            // zero.
            byte[] block = new byte[256];
            byte[] key = new byte[32];
            // Identity: an 8-byte fixed tag, bytes 14 and 15 the CRC16 of the password key, bytes
            // 16 to 31 the key itself.
            byte[] in_sec_ident = new byte[32];
            in_sec_ident[0] = 0x45; in_sec_ident[1] = 0x4e; in_sec_ident[2] = 0x54; in_sec_ident[3] = 0x45; in_sec_ident[4] = 0x52; in_sec_ident[5] = 0x43; in_sec_ident[6] = 0x41; in_sec_ident[7] = 0x4D;

            secret_encoder = GetMCKey(Passwd);
            System.Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(secret_encoder)), 0, in_sec_ident, 14, 2);
            System.Array.Copy(secret_encoder, 0, in_sec_ident, 16, 16);
            var aes = Aes.Create();
            // RFIDGenerateKeys fills key, and its returned array supplies the first 25 image
            // bytes; the first 16 bytes of key encrypt the identity.
            System.Array.Copy(ElroliaApiWrapper.RFIDGenerateKeys(ref key), block, 0x19);
            aes.Key = key.Take(16).ToArray();
            aes.Mode = CipherMode.ECB;
            // No padding is needed: 32 bytes are two whole blocks, so the ciphertext is 32 bytes
            // and lands at 0x20 to 0x3F.
            aes.Padding = PaddingMode.None;
            using (var encryptor = aes.CreateEncryptor())
            {
                using (var inputStream = new MemoryStream())
                {
                    using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                    {
                        inputCryptoStream.Write(in_sec_ident, 0, in_sec_ident.Length);
                        inputCryptoStream.FlushFinalBlock();
                        System.Array.Copy(inputStream.ToArray(), 0, block, 0x20, inputStream.ToArray().Length);
                    }
                }
            }
            // Configuration header: 8-byte tag, byte 8 set to 1, bytes 14 and 15 the payload CRC,
            // then the 48-byte payload from byte 16.
            byte[] encoded_payload = new byte[64];
            System.Array.Copy(new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0x0, 0x0 }, encoded_payload, 8);
            encoded_payload[8] = 0x1;
            byte[] payload = new byte[48];
            // EncodeOnMC fills the encoding fields, then profile 0's fields overwrite bytes 0, 6
            // and 7, the 6-byte Mifare key at 10 and the 16-byte AES key at 16 to 31.
            formatCode.EncodeOnMC(ref payload);
            payload[6] = instance.readWriterWiegand0.GetMifareBlock();
            payload[0] = instance.readWriterWiegand0.MasterConfigByte;
            payload[7] = instance.readWriterWiegand0.GetKeyByte();
            instance.readWriterWiegand0.GetMifareKey(payload, 10);
            instance.readWriterWiegand0.GetAesKey(payload, 16);
            // Four colours, three bytes each, fill payload bytes 32 to 43, in RG, G, R, Idle
            // order.
            int color_pos = 32;
            List<ColorSettingShort> colors = new List<ColorSettingShort>();
            colors.Add(instance.colorRG);
            colors.Add(instance.colorG);
            colors.Add(instance.colorR);
            colors.Add(instance.colorIdle);
            foreach(ColorSettingShort temp in colors)
            {
                payload[color_pos++] = temp.Red();
                payload[color_pos++] = temp.Green();
                payload[color_pos++] = temp.Blue();
            }
            // The CRC covers all 48 payload bytes and is stored in BitConverter's byte order.
            UInt16 encoded_payload_chksum = Crc16.ComputeChecksum(payload);
            System.Array.Copy(
                BitConverter.GetBytes(encoded_payload_chksum)
                , 0, encoded_payload, 14, 2);
            System.Array.Copy(payload, 0, encoded_payload, 16, payload.Length);

            // 64 bytes are four whole blocks, stored encrypted at 0x40 to 0x7F.
            var secret_aes = Aes.Create();
            secret_aes.Key = secret_encoder;
            secret_aes.Mode = CipherMode.ECB;
            secret_aes.Padding = PaddingMode.None;
            using (var encryptor = secret_aes.CreateEncryptor())
            {
                using (var inputStream = new MemoryStream())
                {
                    using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                    {
                        inputCryptoStream.Write(encoded_payload, 0, encoded_payload.Length);
                        inputCryptoStream.FlushFinalBlock();
                        System.Array.Copy(inputStream.ToArray(), 0, block, 0x40, inputStream.ToArray().Length);
                    }
                }
            }
            // Profile header: same tag, byte 8 set to 2, bytes 12 and 13 the configuration CRC,
            // bytes 14 and 15 the profiles CRC, then 96 profile bytes from 16.
            byte[] profile_package = new byte[112];
            System.Array.Copy(new byte[] {
                0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0x0, 0x0 }, profile_package, 8);
            profile_package[8] = 2;
            System.Array.Copy(BitConverter.GetBytes(encoded_payload_chksum), 0, profile_package, 12, 2);
            byte[] profiles_payload = new byte[96];
            // Each of the three profiles fills 32 bytes, e.g. profile 3 fills bytes 64 to 95.
            for (int i=0; i < 3; i++)
            {
                System.Array.Copy(cardProfiles[i].GetProfileData(), 0,
                    profiles_payload, i * 32, 32);
            }
            System.Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(profiles_payload)), 0, profile_package, 14, 2);
            System.Array.Copy(profiles_payload, 0, profile_package, 16, profiles_payload.Length);
            var profile_aes = Aes.Create();
            profile_aes.Key = secret_encoder;
            profile_aes.Mode = CipherMode.ECB;
            profile_aes.Padding = PaddingMode.None;
            using (var encryptor = profile_aes.CreateEncryptor())
            {
                using (var inputStream = new MemoryStream())
                {
                    using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                    {
                        inputCryptoStream.Write(profile_package, 0, profile_package.Length);
                        inputCryptoStream.FlushFinalBlock();
                        // 112 bytes are seven whole blocks, stored at 128 to 239.
                        System.Array.Copy(inputStream.ToArray(), 0, block, 128, inputStream.ToArray().Length);
                    }
                }
            }
            return block;
        }

        /// <summary>
        /// Decrypts the 176 bytes read from a CIPURSE master card and loads encoding, profile 0
        /// keys, Wiegand colours and the three profiles from them.
        /// </summary>
        private void ParseMasterCardContents(byte[] key, byte[] data)
        {
            var aes = Aes.Create();
            aes.Padding = PaddingMode.None;
            aes.Key = key;
            aes.Mode = CipherMode.ECB;
            // ECB decrypts each 16-byte block on its own, so one call turns card bytes 0x40 to
            // 0xEF into the configuration (0 to 63) and the profile package (64 to 175). With no
            // padding, data must be a multiple of 16.
            byte[] block = aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            byte[] block_tag = new byte[8];
            Array.Copy(block, block_tag, 8);
            // A different password gives a different key and an unmatched tag, and then nothing is
            // changed.
            if (!block_tag.SequenceEqual(new byte[8] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0, 0 }))
                return;
            // Offsets are payload offsets plus the 16-byte header, e.g. the key byte written at
            // payload 7 is read from 23, and the AES key from payload 16 is read from 32.
            formatCode.SetEncodingFromMC(block, MASTERCARD_ENCODING_CONFIG_POS);
            instance.readWriterWiegand0.SetActiveStandarts(block[MASTERCARD_STANDARTS_POS]);
            instance.readWriterWiegand0.SetMifareBlock(block[MASTERCARD_MIFARE_OPS]);
            instance.readWriterWiegand0.SetKeyByte(block[23]);
            byte[] buf = new byte[6];
            Array.Copy(block, MASTERCARD_MIFARE_KEY, buf, 0, 6);
            instance.readWriterWiegand0.SetMifareKey(buf);
            buf = new byte[16];
            Array.Copy(block, MASTERCARD_AES_KEY, buf, 0, 16);
            instance.readWriterWiegand0.SetAESKey(buf);
            // Green and blue follow each colour's red offset, e.g. RG is read from 48, 49 and 50.
            colorRG.SetColorSetting(block[MASTERCARD_COLOR_RG], block[49], block[50]);
            colorG.SetColorSetting(block[MASTERCARD_COLOR_G], block[52], block[53]);
            colorR.SetColorSetting(block[MASTERCARD_COLOR_R], block[55], block[56]);
            colorIdle.SetColorSetting(block[MASTERCARD_COLOR_IDLE], block[58], block[59]);

            // The profile package starts at 64 with its own tag. When that tag is missing, all
            // three profiles are set inactive with 32 zero bytes.
            buf = new byte[8];
            Array.Copy(block, 64, buf, 0, 8);
            if (!buf.SequenceEqual(new byte[8] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0, 0 }))
            {
                for (int i = 0; i < 3; i++)
                {
                    byte[] temp = new byte[32];
                    cardProfiles[i].SetProfileData(false, temp);
                }
                return;
            }

            // Profiles sit at 80, 112 and 144: 64 plus the 16-byte header plus i times 32. A
            // profile is active when any of its 32 bytes is nonzero.
            byte[] initVal = new byte[32];
            for (int i = 0; i < 3;i++)
            {
                byte[] out_buf = new byte[32];
                Array.Copy(block, 80 + (i * 32), out_buf, 0, 32);
                cardProfiles[i].SetProfileData(!initVal.SequenceEqual(out_buf), out_buf);
            }
        }
        //=================

        private byte[] FormMasterCardInternalsMFP(out byte[] secret_encoder, string Passwd = "Elrolia")
        {
            // MFP image: the same header bytes and encrypted identity in 0 to 63. Configuration,
            // profiles and colours then share one 160-byte encrypted package at 0x40 to 0xDF, with
            // no separate profile package.
            byte[] block = new byte[256];
            byte[] key = new byte[32];
            byte[] in_sec_ident = new byte[32];
            in_sec_ident[0] = 0x45; in_sec_ident[1] = 0x4e; in_sec_ident[2] = 0x54; in_sec_ident[3] = 0x45; in_sec_ident[4] = 0x52; in_sec_ident[5] = 0x43; in_sec_ident[6] = 0x41; in_sec_ident[7] = 0x4D;

            secret_encoder = GetMCKey(Passwd);
            System.Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(secret_encoder)), 0, in_sec_ident, 14, 2);
            System.Array.Copy(secret_encoder, 0, in_sec_ident, 16, 16);
            var aes = Aes.Create();
            System.Array.Copy(ElroliaApiWrapper.RFIDGenerateKeys(ref key), block, 0x19);
            aes.Key = key.Take(16).ToArray();
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.None;
            using (var encryptor = aes.CreateEncryptor())
            {
                using (var inputStream = new MemoryStream())
                {
                    using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                    {
                        inputCryptoStream.Write(in_sec_ident, 0, in_sec_ident.Length);
                        inputCryptoStream.FlushFinalBlock();
                        System.Array.Copy(inputStream.ToArray(), 0, block, 0x20, inputStream.ToArray().Length);
                    }
                }
            }
            // Payload layout: 32 configuration bytes, then three 32-byte profiles at 32, 64 and
            // 96, then colours from 128.
            byte[] encoded_payload = new byte[144];

            // The configuration part is 32 bytes here instead of 48, with the same fields
            // overwritten as in the CIPURSE variant.
            byte[] payload_mifare = new byte[32];
            formatCode.EncodeOnMC(ref payload_mifare);
            payload_mifare[6] = instance.readWriterWiegand0.GetMifareBlock();
            payload_mifare[0] = instance.readWriterWiegand0.MasterConfigByte;
            payload_mifare[7] = instance.readWriterWiegand0.GetKeyByte();
            instance.readWriterWiegand0.GetMifareKey(payload_mifare, 10);
            instance.readWriterWiegand0.GetAesKey(payload_mifare, 16);
            System.Array.Copy(payload_mifare, encoded_payload, payload_mifare.Length);
            System.Array.Copy(cardProfiles[0].GetProfileData(), 0, encoded_payload, 32, 32);
            System.Array.Copy(cardProfiles[1].GetProfileData(), 0, encoded_payload, 64, 32);
            System.Array.Copy(cardProfiles[2].GetProfileData(), 0, encoded_payload, 96, 32);
            // Colours fill bytes 128 to 139 in RG, G, R, Idle order, leaving 140 to 143 zero.
            int color_pos = 128;
            List<ColorSettingShort> colors = new List<ColorSettingShort>();
            colors.Add(instance.colorRG);
            colors.Add(instance.colorG);
            colors.Add(instance.colorR);
            colors.Add(instance.colorIdle);
            foreach (ColorSettingShort temp in colors)
            {
                encoded_payload[color_pos++] = temp.Red();
                encoded_payload[color_pos++] = temp.Green();
                encoded_payload[color_pos++] = temp.Blue();
            }
            // The CRC covers all 144 bytes, profiles and colours included.
            UInt16 encoded_payload_chksum = Crc16.ComputeChecksum(encoded_payload);
            byte[] encoded_payload_out = new byte[160];
            // Header is the 8-byte tag plus the CRC at 14 and 15; unlike the CIPURSE configuration
            // header, byte 8 stays zero.
            System.Array.Copy(new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0x0, 0x0 }, encoded_payload_out, 8);
            System.Array.Copy(BitConverter.GetBytes(encoded_payload_chksum), 0, encoded_payload_out, 14, 2);
            System.Array.Copy(encoded_payload, 0, encoded_payload_out, 16, encoded_payload.Length);

            var secret_aes = Aes.Create();
            secret_aes.Key = secret_encoder;
            secret_aes.Mode = CipherMode.ECB;
            secret_aes.Padding = PaddingMode.None;
            using (var encryptor = secret_aes.CreateEncryptor())
            {
                using (var inputStream = new MemoryStream())
                {
                    using (var inputCryptoStream = new CryptoStream(inputStream, encryptor, CryptoStreamMode.Write))
                    {
                        inputCryptoStream.Write(encoded_payload_out, 0, encoded_payload_out.Length);
                        inputCryptoStream.FlushFinalBlock();
                        // 160 bytes are ten whole blocks, stored at 0x40 to 0xDF.
                        System.Array.Copy(inputStream.ToArray(), 0, block, 0x40, inputStream.ToArray().Length);
                    }
                }
            }
            return block;
        }

        /// <summary>
        /// MFP counterpart of ParseMasterCardContents for the single 160-byte package.
        /// </summary>
        private void ParseMasterCardContentsMFP(byte[] key, byte[] data)
        {
            var aes = Aes.Create();
            aes.Padding = PaddingMode.None;
            aes.Key = key;
            aes.Mode = CipherMode.ECB;
            // ReadMasterCardAfterAuth fills 160 of the 176 bytes; the last 16 decrypt to bytes
            // that are never read.
            byte[] block = aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            byte[] block_tag = new byte[8];
            Array.Copy(block, block_tag, 8);
            if (!block_tag.SequenceEqual(new byte[8] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47, 0, 0 }))
                return;
            formatCode.SetEncodingFromMC(block, MASTERCARD_ENCODING_CONFIG_POS);
            instance.readWriterWiegand0.SetActiveStandarts(block[MASTERCARD_STANDARTS_POS]);
            instance.readWriterWiegand0.SetMifareBlock(block[MASTERCARD_MIFARE_OPS]);
            instance.readWriterWiegand0.SetKeyByte(block[23]);
            byte[] buf = new byte[6];
            Array.Copy(block, MASTERCARD_MIFARE_KEY, buf, 0, 6);
            instance.readWriterWiegand0.SetMifareKey(buf);
            buf = new byte[16];
            Array.Copy(block, MASTERCARD_AES_KEY, buf, 0, 16);
            instance.readWriterWiegand0.SetAESKey(buf);

            // Colours start at 144, payload offset 128 plus the 16-byte header.
            colorRG.SetColorSetting(block[MASTERCARD_COLOR_RG_MFP], block[145], block[146]);
            colorG.SetColorSetting(block[MASTERCARD_COLOR_G_MFP], block[148], block[149]);
            colorR.SetColorSetting(block[MASTERCARD_COLOR_R_MFP], block[151], block[152]);
            colorIdle.SetColorSetting(block[MASTERCARD_COLOR_IDLE_MFP], block[154], block[155]);

            byte[] initVal = new byte[32];
            for (int i = 0; i < 3; i++)
            {
                byte[] out_buf = new byte[32];
                // Profiles at 48, 80 and 112: payload offset 32 plus i times 32, plus the 16-byte
                // header. There is no second tag, so every profile is set whenever the first tag
                // matches.
                Array.Copy(block, 48 + (i * 32), out_buf, 0, 32);
                cardProfiles[i].SetProfileData(!initVal.SequenceEqual(out_buf), out_buf);
            }
        }
        //=================

        bool HaveUnsaved(out string unsaved)
        {
            // Concatenates the names of the USB groups with edits for the commit prompt; an
            // inactive session reports nothing.
            unsaved = string.Empty;
            if (!IsActiveSession) return false;
            if (instance.ColorsUSB.IsEdited)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_USB_color");
            }
            if (instance.SoundUSB.IsEdited)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_USB_sound");
            }
            if (instance.formatHF4.IsEdited || instance.formatHF7.IsEdited || instance.formatLF.IsEdited)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_USB_encoding");
            }
            // Unsaved cards on the reader-writer count here, unlike in the GetUnsaved properties.
            if (instance.readWriter.HaveUnsavedCards)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_USB_rw");
            }
            return !string.IsNullOrEmpty(unsaved);
        }

        bool HaveUnsavedWeigand(out string unsaved)
        {
            // Wiegand variant, used before writing a master card.
            unsaved = string.Empty;
            if (!IsActiveSession) return false;
            if (instance.WeigandColors.IsEdited)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_Wiegand_color");
            }
            if (instance.formatCode.IsEdited)
            {
                unsaved = unsaved + ResourceProvider.GetString("Option_Wiegand_rw");
            }
            return !string.IsNullOrEmpty(unsaved);
        }

        void WriteMC()
        {
            // Only CIPURSE and MIFAREPLUSMASTER cards can hold a master configuration.
            if (ElroliaApiWrapper.ElroliaCurrentCard != CardType.CIPURSE && ElroliaApiWrapper.ElroliaCurrentCard != CardType.MIFAREPLUSMASTER)
            {
                MessageBox.Show(ResourceProvider.GetString("Error_WrongCardType"));
                return;
            }
            string unsaved;
            // Yes saves colours and encoding first, and Cancel aborts. No goes on without saving;
            // the card is still built from the on-screen values, since the image builders read the
            // editors directly.
            if (HaveUnsavedWeigand(out unsaved))
            {
                DialogResult res = MessageBox.Show(string.Format(ResourceProvider.GetString("SaveBeforeWritingMC"), unsaved), ResourceProvider.GetString("Attention"), MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Cancel)
                    return;
                if (res == DialogResult.Yes)
                {
                    WeigandColors.SaveAll();
                    formatCode.ApplyAndSave();
                }
            }
            // true opens the form for writing; ReadMasterCard opens it with false.
            PasswdForm form = new PasswdForm(true);    
            if (form.ShowDialog() != DialogResult.OK)
                return;
            string pw = form.GetPasswd();
            showWaiter(ResourceProvider.GetString("Progress_WritingMasterCard"));

            // The write restarts the ping timer on its pool thread, where Mono keeps a Forms timer
            // from ticking; stopping it here lets showConfigurator start it on this thread again.
            Task.Factory.StartNew(delegate { FormMasterCard(pw); })
                .ContinueWith(delegate (Task t) { PingTimer.Stop(); showConfigurator(); }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        void MasterCardWriteHandler(object Sender, MouseEventArgs a)
        {
            // Master-card writing exists only in Wiegand mode.
            if (instance.IsWeigand)
            {
                WriteMC();
            }
        }

        /// <summary>
        /// In Wiegand mode, saves the reader-writer and base encoding. In USB mode, saves whatever
        /// is pending and commits it to the reader with ConfigSave, reporting the result.
        /// </summary>
        void CommitHandler(object Sender, MouseEventArgs a)
        {
            if (instance.IsWeigand)
            {
                Exception exc;
                if (!instance.readWriter.SaveAll(out exc, false))
                {
                    MessageBox.Show(exc.Message);
                    return;
                }
                instance.formatCode.ApplyAndSave();
                return;
            }
            ElroliaApiWrapper.ApplyTest();
            string unsaved = "";
            // Short-circuit: HaveUnsaved runs only when HaveUnsavedOnReader is false. So when the
            // reader already holds uncommitted writes, unsaved stays empty and no save prompt
            // appears before the commit.
            if (!HaveUnsavedOnReader && !HaveUnsaved(out unsaved) && !instance.readWriter.HaveEditedStandarts && !checkProgMode() && !Crypt.have_unsaved && !Bank.have_unsaved)
            {
                MessageBox.Show(ResourceProvider.GetString("NothingToSave"));
                return;
            }
            if (!string.IsNullOrEmpty(unsaved))
            {
                if (MessageBox.Show(string.Format(ResourceProvider.GetString("SaveBeforeWritingDevice"), unsaved), ResourceProvider.GetString("Notification"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
                // SaveToReader runs without NeedsSave, because ConfigSave follows below.
                SaveToReader();
            }
            else if (instance.readWriter.HaveEditedStandarts)
            {
                // No cancels the commit, and a failed reader-writer save also stops before
                // ConfigSave.
                if (MessageBox.Show(ResourceProvider.GetString("CardReader_unsaved"), ResourceProvider.GetString("Notification"), MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                if (!SaveToReader())
                    return;
            }
            else if (checkProgMode())
            {
                SaveToReader();
            }
            // HaveUnsavedOnReader is cleared only on success; a failure adds the negation word and
            // the retry hint to the message.
            bool result = ElroliaApiWrapper.ConfigSave();
            HaveUnsavedOnReader = !result;
            MessageBox.Show(string.Format(ResourceProvider.GetString("ReaderAccepted"), (result ? "" : ResourceProvider.GetString("BigNot"))) + (result ? "" : ". " + ResourceProvider.GetString("Retry")));
        }

        /// <summary>
        /// Runs on a pool thread from WriteMC, so its message boxes open from that thread.
        /// </summary>
        void FormMasterCard(string pw)
        {
            PingTimer.Stop();
            if (ElroliaApiWrapper.ElroliaCurrentCard != CardType.CIPURSE && ElroliaApiWrapper.ElroliaCurrentCard != CardType.MIFAREPLUSMASTER)
            {
                MessageBox.Show(ResourceProvider.GetString("Error_WrongCardType"));
                PingTimer.Start();
                return;
            }
            ElroliaApiWrapper.RFIDWake();
            if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.CIPURSE)
            {
                byte[] block;
                // When CipurseCheckEmpty(true) returns true, the card lacks the master-card
                // structure and nothing is written.
                if (ElroliaApiWrapper.CipurseCheckEmpty(true))
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_NoMasterCardStructure"));
                    PingTimer.Start();
                    return;
                }
                Exception exc;
                // The out parameter named block receives the 16-byte password key, not the image;
                // the image is the method's return value, and both go to the write call.
                if (!ElroliaApiWrapper.CipurseWriteMasterCard(FormMasterCardInternals(out block, pw), block, out exc))
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + exc.Message);
                    return;
                }
                MessageBox.Show(ResourceProvider.GetString("MasterCard_sucess"));
                return;
            }
            else
            {
                // The MFP path writes only to a card already holding the master structure; either
                // outcome restarts the timer below.
                if (!ElroliaApiWrapper.MifarePlusCheckIfMaster())
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_NoMasterCardStructure"));
                    PingTimer.Start();
                    return;
                }
                byte[] block;
                Exception exc;
                if (!ElroliaApiWrapper.MifarePlusWriteMasterCard(FormMasterCardInternalsMFP(out block, pw), block, out exc))
                {
                    MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + exc?.Message);
                }
                else
                {
                    MessageBox.Show(ResourceProvider.GetString("MasterCard_sucess"));
                }

            }
            PingTimer.Start();
        }

       

        /// <summary>
        /// Reads the master card with the key derived from passwd, parses it for the current card
        /// type, and switches to Wiegand mode.
        /// </summary>
        void ReadMasterCardAfterAuth(string passwd)
        {
            byte[] key = GetMCKey(passwd);
            // 176 bytes cover card offsets 0x40 to 0xEF, the two encrypted packages of a CIPURSE
            // master card.
            byte[] data = new byte[176];
            if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.CIPURSE)
            {
                ElroliaApiWrapper.CipurseReadBinary(0x40, 176, ref data, cps_sm_type.CPS_SM_MAC);
                ParseMasterCardContents(key, data);
            }
            else if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.MIFAREPLUSMASTER)
            {
                // Ten 16-byte blocks give the 160-byte MFP package, copied into data in list
                // order. Any read failure stops the loop and skips parsing.
                List<UInt16> blocks = new List<ushort> { 6, 8, 9, 10, 12, 13, 14, 16, 17, 18};
                byte[] buf = new byte[16];
                bool result = true;
                // Authenticates again with the same key before reading; a failure returns before
                // SetMode.
                if (!ElroliaApiWrapper.MifarePlusAESAuth(0x4001, key)) return;
                for (int i = 0; i < blocks.Count; i++)
                {
                    if (ElroliaApiWrapper.MifareReadBlock(blocks[i], ref buf) != 0)
                        result = false;
                    if (!result)
                        break;
                    Array.Copy(buf, 0, data, i * 16, 16);
                }
                if (!result)
                {
                    MessageBox.Show(ResourceProvider.GetString(""));
                }
                else
                {
                    ParseMasterCardContentsMFP(key, data);
                }
            }
            // A completed read ends in Wiegand mode for any card type.
            SetMode(true);
        }

        /// <summary>
        /// CIPURSE path that asks for the password itself and authenticates before reading; a wrong
        /// password shows an error and reads nothing.
        /// </summary>
        void ReadMasterCard()
        {
            PasswdForm form = new PasswdForm(false);
            if (form.ShowDialog() != DialogResult.OK) return;
            byte[] key = GetMCKey(form.GetPasswd());
            ElroliaApiWrapper.CipurseSelectName(null);
            ElroliaApiWrapper.CipurseSelectFile(0xECCF);
            if (ElroliaApiWrapper.CipurseAuth(2, key) != 0)
            {
                MessageBox.Show(ResourceProvider.GetString("MasterCardPwd_Wrong"));
                return;
            }
            ReadMasterCardAfterAuth(form.GetPasswd());
        }

        #endregion

        #region Card Gui Handling
        /// <summary>
        /// Forwards the card UID to the security editor; needs InitInstance to have run.
        /// </summary>
        public static void CardFound()
        {
            instance.cryptoKeys.CardFound(ElroliaApiWrapper.CardUID);
        }

        public static void CardLost()
        {
            instance.cryptoKeys.CardLost();
        }
        #endregion

        /// <summary>
        /// Only stores the choice; ClickUSBSave and ClickUSBReset read it on their next click.
        /// </summary>
        public static void SwitchSecure(bool secure)
        {
            instance.secureModeSelected = secure;
        }
    }
}
