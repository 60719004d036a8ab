namespace ReaderConfigurator
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ReaderConfigurator.Properties;

    public partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelLoader = new System.Windows.Forms.Panel();
            this.labelLoader = new System.Windows.Forms.Label();
            this.progressLoader = new System.Windows.Forms.ProgressBar();
            this.panelConfigurator = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.labelMode = new System.Windows.Forms.Label();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpReaderOptions = new System.Windows.Forms.TabPage();
            this.panelWiegand = new System.Windows.Forms.Panel();
            this.panelWiegandProfile0 = new System.Windows.Forms.Panel();
            this.gbFormatWiegand = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnResetFormatWeigand = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnSaveFormatWeigand = new System.Windows.Forms.Button();
            this.cbDataCropLF = new System.Windows.Forms.ComboBox();
            this.cbDataCropHF = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingLF = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbOrderLF = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingHF = new System.Windows.Forms.ComboBox();
            this.cbOrderHF = new System.Windows.Forms.ComboBox();
            this.cbWiegandType = new System.Windows.Forms.ComboBox();
            this.cbWiegandClassic = new System.Windows.Forms.CheckBox();
            this.panelWiegandProfile1 = new System.Windows.Forms.Panel();
            this.cbProfile1Active = new System.Windows.Forms.CheckBox();
            this.gbWiegand1 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.btnResetFormatWeigand1 = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.btnSaveFormatWeigand1 = new System.Windows.Forms.Button();
            this.cbDataCropLF1 = new System.Windows.Forms.ComboBox();
            this.cbDataCropHF1 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingLF1 = new System.Windows.Forms.ComboBox();
            this.label119 = new System.Windows.Forms.Label();
            this.cbOrderLF1 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingHF1 = new System.Windows.Forms.ComboBox();
            this.cbOrderHF1 = new System.Windows.Forms.ComboBox();
            this.cbWiegandType1 = new System.Windows.Forms.ComboBox();
            this.cbWiegandClassic1 = new System.Windows.Forms.CheckBox();
            this.panelWiegandProfile2 = new System.Windows.Forms.Panel();
            this.gbWiegand2 = new System.Windows.Forms.GroupBox();
            this.cbProfile2Active = new System.Windows.Forms.CheckBox();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.btnResetFormatWeigand2 = new System.Windows.Forms.Button();
            this.label123 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.btnSaveFormatWeigand2 = new System.Windows.Forms.Button();
            this.cbDataCropLF2 = new System.Windows.Forms.ComboBox();
            this.cbDataCropHF2 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingLF2 = new System.Windows.Forms.ComboBox();
            this.label144 = new System.Windows.Forms.Label();
            this.cbOrderLF2 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingHF2 = new System.Windows.Forms.ComboBox();
            this.cbOrderHF2 = new System.Windows.Forms.ComboBox();
            this.cbWiegandType2 = new System.Windows.Forms.ComboBox();
            this.cbWiegandClassic2 = new System.Windows.Forms.CheckBox();
            this.panelWiegandProfile3 = new System.Windows.Forms.Panel();
            this.cbProfile3Active = new System.Windows.Forms.CheckBox();
            this.gbWiegand3 = new System.Windows.Forms.GroupBox();
            this.label145 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.btnResetFormatWeigand3 = new System.Windows.Forms.Button();
            this.label148 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.btnSaveFormatWeigand3 = new System.Windows.Forms.Button();
            this.cbDataCropLF3 = new System.Windows.Forms.ComboBox();
            this.cbDataCropHF3 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingLF3 = new System.Windows.Forms.ComboBox();
            this.label152 = new System.Windows.Forms.Label();
            this.cbOrderLF3 = new System.Windows.Forms.ComboBox();
            this.cbZeroPaddingHF3 = new System.Windows.Forms.ComboBox();
            this.cbOrderHF3 = new System.Windows.Forms.ComboBox();
            this.cbWiegandType3 = new System.Windows.Forms.ComboBox();
            this.cbWiegandClassic3 = new System.Windows.Forms.CheckBox();
            this.BtnWriteMasterCard = new System.Windows.Forms.Button();
            this.panelTab3 = new System.Windows.Forms.Panel();
            this.panelTab2 = new System.Windows.Forms.Panel();
            this.panelTab1 = new System.Windows.Forms.Panel();
            this.panelTab0 = new System.Windows.Forms.Panel();
            this.lbProfile3 = new System.Windows.Forms.Label();
            this.lbProfile2 = new System.Windows.Forms.Label();
            this.lbProfile1 = new System.Windows.Forms.Label();
            this.lbProfile0 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.paletteWiegand = new System.Windows.Forms.Panel();
            this.lbWiegandPalette = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnWiegandTest = new System.Windows.Forms.Button();
            this.btnWiegandSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWiegandIntensity = new System.Windows.Forms.TrackBar();
            this.panelWiegandColor = new System.Windows.Forms.Panel();
            this.btnWiegandColorReset = new System.Windows.Forms.Button();
            this.btnWiegandColorSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panelColorRG = new System.Windows.Forms.Panel();
            this.btnRGEdit = new System.Windows.Forms.Button();
            this.lbRGColor = new System.Windows.Forms.Label();
            this.pbRGColor = new System.Windows.Forms.PictureBox();
            this.panelColorG = new System.Windows.Forms.Panel();
            this.btnGEdit = new System.Windows.Forms.Button();
            this.lbGColor = new System.Windows.Forms.Label();
            this.pbGColor = new System.Windows.Forms.PictureBox();
            this.panelColorR = new System.Windows.Forms.Panel();
            this.btnREdit = new System.Windows.Forms.Button();
            this.lbRColor = new System.Windows.Forms.Label();
            this.pbRColor = new System.Windows.Forms.PictureBox();
            this.panelColorWait = new System.Windows.Forms.Panel();
            this.btnWaitEdit = new System.Windows.Forms.Button();
            this.lbWaitColor = new System.Windows.Forms.Label();
            this.pbWaitColor = new System.Windows.Forms.PictureBox();
            this.gbProtectedMode0 = new System.Windows.Forms.GroupBox();
            this.cbProtectedMode0 = new System.Windows.Forms.CheckBox();
            this.tcStandarts0 = new System.Windows.Forms.TabControl();
            this.tpMifare0 = new System.Windows.Forms.TabPage();
            this.cbMifareKey0 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.cbMifareSector0 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlockLong0 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock0 = new System.Windows.Forms.ComboBox();
            this.tpMifarePlus0 = new System.Windows.Forms.TabPage();
            this.cbMifarePlusKey0 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.cbMifarePlusSector0 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlockLong0 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock0 = new System.Windows.Forms.ComboBox();
            this.tpMifareUL0 = new System.Windows.Forms.TabPage();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.cbULPage0 = new System.Windows.Forms.ComboBox();
            this.cbULPageCount0 = new System.Windows.Forms.ComboBox();
            this.tpInfineon0 = new System.Windows.Forms.TabPage();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbCipurseEFORSFID0 = new System.Windows.Forms.Label();
            this.cbSFID0 = new System.Windows.Forms.CheckBox();
            this.btnActivateType0 = new System.Windows.Forms.Button();
            this.btnSaveType0 = new System.Windows.Forms.Button();
            this.btnResetType0 = new System.Windows.Forms.Button();
            this.gbProtectedMode1 = new System.Windows.Forms.GroupBox();
            this.cbClassicMode1 = new System.Windows.Forms.CheckBox();
            this.tcStandarts1 = new System.Windows.Forms.TabControl();
            this.tpMifare1 = new System.Windows.Forms.TabPage();
            this.cbMifareKey1 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock1 = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.cbMifareSector1 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock16_1 = new System.Windows.Forms.ComboBox();
            this.tpMifarePlus1 = new System.Windows.Forms.TabPage();
            this.cbMifarePlusKey1 = new System.Windows.Forms.ComboBox();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.cbMifarePlusSector1 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock1 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock16_1 = new System.Windows.Forms.ComboBox();
            this.tpUltralight1 = new System.Windows.Forms.TabPage();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.cbMifareULPage1 = new System.Windows.Forms.ComboBox();
            this.cbMifareULBlock1 = new System.Windows.Forms.ComboBox();
            this.tpInfineon1 = new System.Windows.Forms.TabPage();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.lbCipurseEForSFID1 = new System.Windows.Forms.Label();
            this.cbCipurseSFID1 = new System.Windows.Forms.CheckBox();
            this.btnKeyActivate1 = new System.Windows.Forms.Button();
            this.btnKeySave1 = new System.Windows.Forms.Button();
            this.btnKeyReset1 = new System.Windows.Forms.Button();
            this.gbProtectedMode3 = new System.Windows.Forms.GroupBox();
            this.cbClassicMode3 = new System.Windows.Forms.CheckBox();
            this.btnKeyActivate3 = new System.Windows.Forms.Button();
            this.btnKeySave3 = new System.Windows.Forms.Button();
            this.btnKeyReset3 = new System.Windows.Forms.Button();
            this.tcStandarts3 = new System.Windows.Forms.TabControl();
            this.tpMifare3 = new System.Windows.Forms.TabPage();
            this.cbMifareKey3 = new System.Windows.Forms.ComboBox();
            this.label124 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.cbMifareSector3 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock16_3 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock3 = new System.Windows.Forms.ComboBox();
            this.tpMifarePlus3 = new System.Windows.Forms.TabPage();
            this.cbMifarePlusKey3 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMifarePlusSector3 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlockLong3 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock3 = new System.Windows.Forms.ComboBox();
            this.tpUltralight3 = new System.Windows.Forms.TabPage();
            this.label132 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.cbMifareULPage3 = new System.Windows.Forms.ComboBox();
            this.cbMifareULBlock3 = new System.Windows.Forms.ComboBox();
            this.tpInfineon3 = new System.Windows.Forms.TabPage();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.lbCipurseEForSFID3 = new System.Windows.Forms.Label();
            this.cbCipurseSFID3 = new System.Windows.Forms.CheckBox();
            this.gbProtectedMode2 = new System.Windows.Forms.GroupBox();
            this.cbClassicMode2 = new System.Windows.Forms.CheckBox();
            this.tcStandarts2 = new System.Windows.Forms.TabControl();
            this.tpMifare2 = new System.Windows.Forms.TabPage();
            this.cbMifareKey2 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock2 = new System.Windows.Forms.ComboBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.cbMifareSector2 = new System.Windows.Forms.ComboBox();
            this.cbMifareBlock16_2 = new System.Windows.Forms.ComboBox();
            this.tpMifarePlus2 = new System.Windows.Forms.TabPage();
            this.cbMifarePlusKey2 = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.cbMifarePlusBlock2 = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock16_2 = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cbMifarePlusSector2 = new System.Windows.Forms.ComboBox();
            this.tpUltralight2 = new System.Windows.Forms.TabPage();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.cbMifareULPage2 = new System.Windows.Forms.ComboBox();
            this.cbMifareULBlock2 = new System.Windows.Forms.ComboBox();
            this.tpCipurse2 = new System.Windows.Forms.TabPage();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.lbCipurseEForSFID2 = new System.Windows.Forms.Label();
            this.cbCipurseEForSFID2 = new System.Windows.Forms.CheckBox();
            this.btnKeyActivate2 = new System.Windows.Forms.Button();
            this.btnKeySave2 = new System.Windows.Forms.Button();
            this.btnKeyReset2 = new System.Windows.Forms.Button();
            this.panelUSB = new System.Windows.Forms.Panel();
            this.panelUSBClassicMode = new System.Windows.Forms.Panel();
            this.gbFormatUID = new System.Windows.Forms.GroupBox();
            this.cbLFInvert = new System.Windows.Forms.CheckBox();
            this.cbHF7Invert = new System.Windows.Forms.CheckBox();
            this.cbHF4Invert = new System.Windows.Forms.CheckBox();
            this.btnResetFormatLF = new System.Windows.Forms.Button();
            this.btnResetFormatHF7 = new System.Windows.Forms.Button();
            this.btnResetFormatHF4 = new System.Windows.Forms.Button();
            this.btnSaveFormatLF = new System.Windows.Forms.Button();
            this.btnSaveFormatHF7 = new System.Windows.Forms.Button();
            this.btnSaveFormatHF4 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lblFormatLF = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbFormatHF7 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblFormatHF4 = new System.Windows.Forms.Label();
            this.cmbFormatHF7 = new System.Windows.Forms.ComboBox();
            this.cmbFormatHF4 = new System.Windows.Forms.ComboBox();
            this.cmbFormatLF = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbProgMode = new System.Windows.Forms.CheckBox();
            this.btnMainCommit = new System.Windows.Forms.Button();
            this.btnResetUSBConfig = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.btnSaveUSBConfig = new System.Windows.Forms.Button();
            this.panelSecureMode = new System.Windows.Forms.Panel();
            this.panelStdMode = new System.Windows.Forms.Panel();
            this.lbUSBSecuremode = new System.Windows.Forms.Label();
            this.lbUSBStandartMode = new System.Windows.Forms.Label();
            this.grpSound = new System.Windows.Forms.GroupBox();
            this.gbSoundHF = new System.Windows.Forms.GroupBox();
            this.cmbSoundLengthHF = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnTestSoundHF = new System.Windows.Forms.Button();
            this.cmbSoundRepeatHF = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnResetSoundHF = new System.Windows.Forms.Button();
            this.btnSaveSoundHF = new System.Windows.Forms.Button();
            this.trackSoundVolumeHF = new System.Windows.Forms.TrackBar();
            this.label22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnResetSound = new System.Windows.Forms.Button();
            this.btnSaveSound = new System.Windows.Forms.Button();
            this.gbSoundPowerOn = new System.Windows.Forms.GroupBox();
            this.cmbSoundLengthPowerOn = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSoundRepeatPowerOn = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnTestSoundPowerOn = new System.Windows.Forms.Button();
            this.btnResetSoundPowerOn = new System.Windows.Forms.Button();
            this.btnSaveSoundPowerOn = new System.Windows.Forms.Button();
            this.trackSoundVolumePowerOn = new System.Windows.Forms.TrackBar();
            this.label23 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dgSoundHeader = new System.Windows.Forms.DataGridView();
            this.Someth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSoundPowerOn = new System.Windows.Forms.DataGridView();
            this.Name0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSoundLF = new System.Windows.Forms.DataGridView();
            this.Name3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSoundHF = new System.Windows.Forms.DataGridView();
            this.Name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSoundLF = new System.Windows.Forms.GroupBox();
            this.cmbSoundLengthLF = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnTestSoundLF = new System.Windows.Forms.Button();
            this.btnResetSoundLF = new System.Windows.Forms.Button();
            this.cmbSoundRepeatLF = new System.Windows.Forms.ComboBox();
            this.btnSaveSoundLF = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.trackSoundVolumeLF = new System.Windows.Forms.TrackBar();
            this.label12 = new System.Windows.Forms.Label();
            this.panelUsbColors = new System.Windows.Forms.Panel();
            this.btnUsbColorReset = new System.Windows.Forms.Button();
            this.btnUsbColorSave = new System.Windows.Forms.Button();
            this.label83 = new System.Windows.Forms.Label();
            this.panelColorError = new System.Windows.Forms.Panel();
            this.btnColorError = new System.Windows.Forms.Button();
            this.lbColorError = new System.Windows.Forms.Label();
            this.pbColorError = new System.Windows.Forms.PictureBox();
            this.panelColorHF = new System.Windows.Forms.Panel();
            this.btnColorHF = new System.Windows.Forms.Button();
            this.lbColorHF = new System.Windows.Forms.Label();
            this.pbColorHF = new System.Windows.Forms.PictureBox();
            this.panelColorLF = new System.Windows.Forms.Panel();
            this.btnColorLF = new System.Windows.Forms.Button();
            this.lbColorLF = new System.Windows.Forms.Label();
            this.pbColorLF = new System.Windows.Forms.PictureBox();
            this.panelColorIdle = new System.Windows.Forms.Panel();
            this.btnColorIdle = new System.Windows.Forms.Button();
            this.lbColorIdle = new System.Windows.Forms.Label();
            this.pbColorIdle = new System.Windows.Forms.PictureBox();
            this.panelPalette = new System.Windows.Forms.Panel();
            this.lbPalette = new System.Windows.Forms.Label();
            this.panel167 = new System.Windows.Forms.Panel();
            this.btnPaletteTest = new System.Windows.Forms.Button();
            this.btnPaletteSave = new System.Windows.Forms.Button();
            this.label111 = new System.Windows.Forms.Label();
            this.tbPaletteIntensivity = new System.Windows.Forms.TrackBar();
            this.panelUSBSecureMode = new System.Windows.Forms.Panel();
            this.gbSecureDataFormatUSB = new System.Windows.Forms.GroupBox();
            this.gbProtectedMode = new System.Windows.Forms.GroupBox();
            this.cbClassicMode = new System.Windows.Forms.CheckBox();
            this.tcStandarts = new System.Windows.Forms.TabControl();
            this.tpMifare = new System.Windows.Forms.TabPage();
            this.cbKeyMifareKey = new System.Windows.Forms.ComboBox();
            this.cbKeyMifareBlock16 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cbKeyMifareSector = new System.Windows.Forms.ComboBox();
            this.cbKeyMifareBlock = new System.Windows.Forms.ComboBox();
            this.tpMifarePlus = new System.Windows.Forms.TabPage();
            this.cbMifarePlusKey = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.cbMifarePlusBlock = new System.Windows.Forms.ComboBox();
            this.cbMifarePlusBlock16 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cbMifarePlusSector = new System.Windows.Forms.ComboBox();
            this.tpUltralight = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cbKeyMifareULPage = new System.Windows.Forms.ComboBox();
            this.cbKeyMifareULBlock = new System.Windows.Forms.ComboBox();
            this.tpInfineon = new System.Windows.Forms.TabPage();
            this.label41 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lbCipurseEForSFID = new System.Windows.Forms.Label();
            this.cbCipurseSFID = new System.Windows.Forms.CheckBox();
            this.btnKeyActivate = new System.Windows.Forms.Button();
            this.btnKeySave = new System.Windows.Forms.Button();
            this.btnKeyReset = new System.Windows.Forms.Button();
            this.gbBankCards = new System.Windows.Forms.GroupBox();
            this.btnBankFormatCancel = new System.Windows.Forms.Button();
            this.lbBankByteFormat = new System.Windows.Forms.Label();
            this.btnBankFormatSave = new System.Windows.Forms.Button();
            this.cbAcceptBank = new System.Windows.Forms.CheckBox();
            this.cbBankFormat = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cbBankReverse = new System.Windows.Forms.CheckBox();
            this.label71 = new System.Windows.Forms.Label();
            this.nudBankLength = new ReaderConfigurator.Classes.NumericUpDown();
            this.gbCryptoCards = new System.Windows.Forms.GroupBox();
            this.btnClearEncrypted = new System.Windows.Forms.Button();
            this.btnSaveEncrypted = new System.Windows.Forms.Button();
            this.lbCryptoByteFormat = new System.Windows.Forms.Label();
            this.cbCryptoFormat = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.cbCryptoReverse = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.nudCypherLength = new ReaderConfigurator.Classes.NumericUpDown();
            this.tpProgramCards = new System.Windows.Forms.TabPage();
            this.panelWaitNextCard = new System.Windows.Forms.Panel();
            this.label66 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.panelSelectedRecord = new System.Windows.Forms.Panel();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label59 = new System.Windows.Forms.Label();
            this.lbProgNowCoding = new System.Windows.Forms.Label();
            this.panelProgramCardFound = new System.Windows.Forms.Panel();
            this.lbIsCardWritten = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.tbProgParameters = new System.Windows.Forms.TextBox();
            this.cbProgrammingCardType = new System.Windows.Forms.ComboBox();
            this.panelProgrammingWaitForCard = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label65 = new System.Windows.Forms.Label();
            this.lbDecLength = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.cbInputBase = new System.Windows.Forms.ComboBox();
            this.lbCryptoWriteData = new System.Windows.Forms.Label();
            this.tbSystemKey = new System.Windows.Forms.TextBox();
            this.btnProgClearItems = new System.Windows.Forms.Button();
            this.btnProgAddRec = new System.Windows.Forms.Button();
            this.btnProgEditParams = new System.Windows.Forms.Button();
            this.lbCryptoDataMode = new System.Windows.Forms.Label();
            this.btnGenerateKey = new System.Windows.Forms.Button();
            this.checkCipurse = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnDataImport = new System.Windows.Forms.Button();
            this.btnProgDbExport = new System.Windows.Forms.Button();
            this.lbSuccess = new System.Windows.Forms.Label();
            this.lbProgAllData = new System.Windows.Forms.ListView();
            this.panelWriteCard = new System.Windows.Forms.Panel();
            this.btnProgCommit = new System.Windows.Forms.Button();
            this.pbCardPut = new System.Windows.Forms.PictureBox();
            this.tpSecureMode = new System.Windows.Forms.TabPage();
            this.tpReadKeys = new System.Windows.Forms.TabPage();
            this.tbCardDesc = new System.Windows.Forms.RichTextBox();
            this.gbProgMasterCard = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btnPwdCheck = new System.Windows.Forms.Button();
            this.gbProgCardParameters = new System.Windows.Forms.GroupBox();
            this.lbCardType = new System.Windows.Forms.Label();
            this.lbUID = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.tpSoftware = new System.Windows.Forms.TabPage();
            this.btnZ2 = new System.Windows.Forms.Button();
            this.panelWaiter = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelWaiter = new System.Windows.Forms.Label();
            this.cmsWorkMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.USBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WiegandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNotFound = new System.Windows.Forms.Label();
            this.panelNotFound = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelStarter = new System.Windows.Forms.Panel();
            this.btnWiegand = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.readerPingTimer = new System.Windows.Forms.Timer(this.components);
            this.ExportDialog = new System.Windows.Forms.SaveFileDialog();
            this.USBExportDialog = new System.Windows.Forms.SaveFileDialog();
            this.USBImportDialog = new System.Windows.Forms.OpenFileDialog();
            this.nudSecurityKeySize2 = new ReaderConfigurator.Classes.NumericUpDown();
            this.nudSecurityKeySize3 = new ReaderConfigurator.Classes.NumericUpDown();
            this.nudSecurityKeySize = new ReaderConfigurator.Classes.NumericUpDown();
            this.nudSecurityKeySize1 = new ReaderConfigurator.Classes.NumericUpDown();
            this.palettePanel20 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel21 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel22 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel23 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel24 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel25 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel26 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel27 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel28 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel29 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel30 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel31 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel32 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel33 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel34 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel35 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel36 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel37 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel38 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel39 = new ReaderConfigurator.Classes.PalettePanel();
            this.tbMifareKey0 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifarePlusKey0 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseKey0 = new ReaderConfigurator.Classes.HexBox();
            this.tbEF0 = new ReaderConfigurator.Classes.HexBox();
            this.tbADF0 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifareKey1 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifarePlusKey1 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseKey1 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseFile1 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseADF1 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifareKey3 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifarePlusKey3 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseKey3 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseFile3 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseADF3 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifareKey2 = new ReaderConfigurator.Classes.HexBox();
            this.tbMifarePlusKey2 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseKey2 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseFile2 = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseADF2 = new ReaderConfigurator.Classes.HexBox();
            this.numericSoundVolumeHF = new ReaderConfigurator.Classes.NumericUpDown();
            this.numericSoundVolumePowerOn = new ReaderConfigurator.Classes.NumericUpDown();
            this.numericSoundVolumeLF = new ReaderConfigurator.Classes.NumericUpDown();
            this.palettePanel6 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel9 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel8 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel7 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel5 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel4 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel3 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel19 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel18 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel17 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel16 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel15 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel14 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel13 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel12 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel2 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel11 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel1 = new ReaderConfigurator.Classes.PalettePanel();
            this.palettePanel10 = new ReaderConfigurator.Classes.PalettePanel();
            this.ppRed = new ReaderConfigurator.Classes.PalettePanel();
            this.tbKeyMifareKey = new ReaderConfigurator.Classes.HexBox();
            this.tbMifarePlusKey = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseADF = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseFile = new ReaderConfigurator.Classes.HexBox();
            this.tbCipurseKey = new ReaderConfigurator.Classes.HexBox();
            this.hbBankBytes = new ReaderConfigurator.Classes.HexBox();
            this.hbSecuredBytes = new ReaderConfigurator.Classes.HexBox();
            this.nudLength = new ReaderConfigurator.Classes.NumericUpDown();
            this.tbDecimalRecord = new ReaderConfigurator.Classes.DecimalBox();
            this.tbProgNewItem = new ReaderConfigurator.Classes.HexBox();
            this.panelLoader.SuspendLayout();
            this.panelConfigurator.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpReaderOptions.SuspendLayout();
            this.panelWiegand.SuspendLayout();
            this.panelWiegandProfile0.SuspendLayout();
            this.gbFormatWiegand.SuspendLayout();
            this.panelWiegandProfile1.SuspendLayout();
            this.gbWiegand1.SuspendLayout();
            this.panelWiegandProfile2.SuspendLayout();
            this.gbWiegand2.SuspendLayout();
            this.panelWiegandProfile3.SuspendLayout();
            this.gbWiegand3.SuspendLayout();
            this.paletteWiegand.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbWiegandIntensity)).BeginInit();
            this.panelWiegandColor.SuspendLayout();
            this.panelColorRG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRGColor)).BeginInit();
            this.panelColorG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGColor)).BeginInit();
            this.panelColorR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRColor)).BeginInit();
            this.panelColorWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitColor)).BeginInit();
            this.gbProtectedMode0.SuspendLayout();
            this.tcStandarts0.SuspendLayout();
            this.tpMifare0.SuspendLayout();
            this.tpMifarePlus0.SuspendLayout();
            this.tpMifareUL0.SuspendLayout();
            this.tpInfineon0.SuspendLayout();
            this.gbProtectedMode1.SuspendLayout();
            this.tcStandarts1.SuspendLayout();
            this.tpMifare1.SuspendLayout();
            this.tpMifarePlus1.SuspendLayout();
            this.tpUltralight1.SuspendLayout();
            this.tpInfineon1.SuspendLayout();
            this.gbProtectedMode3.SuspendLayout();
            this.tcStandarts3.SuspendLayout();
            this.tpMifare3.SuspendLayout();
            this.tpMifarePlus3.SuspendLayout();
            this.tpUltralight3.SuspendLayout();
            this.tpInfineon3.SuspendLayout();
            this.gbProtectedMode2.SuspendLayout();
            this.tcStandarts2.SuspendLayout();
            this.tpMifare2.SuspendLayout();
            this.tpMifarePlus2.SuspendLayout();
            this.tpUltralight2.SuspendLayout();
            this.tpCipurse2.SuspendLayout();
            this.panelUSB.SuspendLayout();
            this.panelUSBClassicMode.SuspendLayout();
            this.gbFormatUID.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpSound.SuspendLayout();
            this.gbSoundHF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumeHF)).BeginInit();
            this.gbSoundPowerOn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumePowerOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundPowerOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundHF)).BeginInit();
            this.gbSoundLF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumeLF)).BeginInit();
            this.panelUsbColors.SuspendLayout();
            this.panelColorError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorError)).BeginInit();
            this.panelColorHF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorHF)).BeginInit();
            this.panelColorLF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorLF)).BeginInit();
            this.panelColorIdle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorIdle)).BeginInit();
            this.panelPalette.SuspendLayout();
            this.panel167.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPaletteIntensivity)).BeginInit();
            this.panelUSBSecureMode.SuspendLayout();
            this.gbSecureDataFormatUSB.SuspendLayout();
            this.gbProtectedMode.SuspendLayout();
            this.tcStandarts.SuspendLayout();
            this.tpMifare.SuspendLayout();
            this.tpMifarePlus.SuspendLayout();
            this.tpUltralight.SuspendLayout();
            this.tpInfineon.SuspendLayout();
            this.gbBankCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBankLength)).BeginInit();
            this.gbCryptoCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCypherLength)).BeginInit();
            this.tpProgramCards.SuspendLayout();
            this.panelWaitNextCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panelSelectedRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.panelProgramCardFound.SuspendLayout();
            this.panelProgrammingWaitForCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelWriteCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCardPut)).BeginInit();
            this.tpReadKeys.SuspendLayout();
            this.gbProgMasterCard.SuspendLayout();
            this.gbProgCardParameters.SuspendLayout();
            this.tpSoftware.SuspendLayout();
            this.panelWaiter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cmsWorkMode.SuspendLayout();
            this.panelNotFound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelStarter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumeHF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumePowerOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumeLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLoader
            // 
            this.panelLoader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.panelLoader.Controls.Add(this.labelLoader);
            this.panelLoader.Controls.Add(this.progressLoader);
            resources.ApplyResources(this.panelLoader, "panelLoader");
            this.panelLoader.Name = "panelLoader";
            // 
            // labelLoader
            // 
            resources.ApplyResources(this.labelLoader, "labelLoader");
            this.labelLoader.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLoader.Name = "labelLoader";
            // 
            // progressLoader
            // 
            resources.ApplyResources(this.progressLoader, "progressLoader");
            this.progressLoader.MarqueeAnimationSpeed = 10;
            this.progressLoader.Name = "progressLoader";
            this.progressLoader.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // panelConfigurator
            // 
            this.panelConfigurator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.panelConfigurator.Controls.Add(this.btnImport);
            this.panelConfigurator.Controls.Add(this.btnExport);
            this.panelConfigurator.Controls.Add(this.labelMode);
            this.panelConfigurator.Controls.Add(this.tcMain);
            resources.ApplyResources(this.panelConfigurator, "panelConfigurator");
            this.panelConfigurator.Name = "panelConfigurator";
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnImport.Image = global::ReaderConfigurator.Properties.Resources.Import_icon;
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(147)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExport.Image = global::ReaderConfigurator.Properties.Resources.export_icon;
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = false;
            // 
            // labelMode
            // 
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelMode.Name = "labelMode";
            this.labelMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LabelMode_MouseClick);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpReaderOptions);
            this.tcMain.Controls.Add(this.tpProgramCards);
            this.tcMain.Controls.Add(this.tpSecureMode);
            this.tcMain.Controls.Add(this.tpReadKeys);
            this.tcMain.Controls.Add(this.tpSoftware);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpReaderOptions
            // 
            this.tpReaderOptions.Controls.Add(this.panelWiegand);
            this.tpReaderOptions.Controls.Add(this.panelUSB);
            resources.ApplyResources(this.tpReaderOptions, "tpReaderOptions");
            this.tpReaderOptions.Name = "tpReaderOptions";
            this.tpReaderOptions.UseVisualStyleBackColor = true;
            // 
            // panelWiegand
            // 
            this.panelWiegand.Controls.Add(this.panelWiegandProfile2);
            this.panelWiegand.Controls.Add(this.panelWiegandProfile3);
            this.panelWiegand.Controls.Add(this.panelWiegandProfile0);
            this.panelWiegand.Controls.Add(this.panelWiegandProfile1);
            this.panelWiegand.Controls.Add(this.BtnWriteMasterCard);
            this.panelWiegand.Controls.Add(this.panelTab3);
            this.panelWiegand.Controls.Add(this.panelTab2);
            this.panelWiegand.Controls.Add(this.panelTab1);
            this.panelWiegand.Controls.Add(this.panelTab0);
            this.panelWiegand.Controls.Add(this.lbProfile3);
            this.panelWiegand.Controls.Add(this.lbProfile2);
            this.panelWiegand.Controls.Add(this.lbProfile1);
            this.panelWiegand.Controls.Add(this.lbProfile0);
            this.panelWiegand.Controls.Add(this.label58);
            this.panelWiegand.Controls.Add(this.paletteWiegand);
            this.panelWiegand.Controls.Add(this.panelWiegandColor);
            this.panelWiegand.Controls.Add(this.gbProtectedMode3);
            this.panelWiegand.Controls.Add(this.gbProtectedMode2);
            this.panelWiegand.Controls.Add(this.gbProtectedMode0);
            this.panelWiegand.Controls.Add(this.gbProtectedMode1);
            resources.ApplyResources(this.panelWiegand, "panelWiegand");
            this.panelWiegand.Name = "panelWiegand";
            // 
            // panelWiegandProfile0
            // 
            this.panelWiegandProfile0.Controls.Add(this.gbFormatWiegand);
            resources.ApplyResources(this.panelWiegandProfile0, "panelWiegandProfile0");
            this.panelWiegandProfile0.Name = "panelWiegandProfile0";
            // 
            // gbFormatWiegand
            // 
            resources.ApplyResources(this.gbFormatWiegand, "gbFormatWiegand");
            this.gbFormatWiegand.Controls.Add(this.label42);
            this.gbFormatWiegand.Controls.Add(this.nudSecurityKeySize);
            this.gbFormatWiegand.Controls.Add(this.label62);
            this.gbFormatWiegand.Controls.Add(this.label27);
            this.gbFormatWiegand.Controls.Add(this.btnResetFormatWeigand);
            this.gbFormatWiegand.Controls.Add(this.label61);
            this.gbFormatWiegand.Controls.Add(this.label26);
            this.gbFormatWiegand.Controls.Add(this.label60);
            this.gbFormatWiegand.Controls.Add(this.label25);
            this.gbFormatWiegand.Controls.Add(this.btnSaveFormatWeigand);
            this.gbFormatWiegand.Controls.Add(this.cbDataCropLF);
            this.gbFormatWiegand.Controls.Add(this.cbDataCropHF);
            this.gbFormatWiegand.Controls.Add(this.cbZeroPaddingLF);
            this.gbFormatWiegand.Controls.Add(this.label24);
            this.gbFormatWiegand.Controls.Add(this.cbOrderLF);
            this.gbFormatWiegand.Controls.Add(this.cbZeroPaddingHF);
            this.gbFormatWiegand.Controls.Add(this.cbOrderHF);
            this.gbFormatWiegand.Controls.Add(this.cbWiegandType);
            this.gbFormatWiegand.Controls.Add(this.cbWiegandClassic);
            this.gbFormatWiegand.Name = "gbFormatWiegand";
            this.gbFormatWiegand.TabStop = false;
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // btnResetFormatWeigand
            // 
            this.btnResetFormatWeigand.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetFormatWeigand, "btnResetFormatWeigand");
            this.btnResetFormatWeigand.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetFormatWeigand.Name = "btnResetFormatWeigand";
            this.btnResetFormatWeigand.UseVisualStyleBackColor = false;
            this.btnResetFormatWeigand.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // btnSaveFormatWeigand
            // 
            this.btnSaveFormatWeigand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveFormatWeigand, "btnSaveFormatWeigand");
            this.btnSaveFormatWeigand.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveFormatWeigand.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveFormatWeigand.Name = "btnSaveFormatWeigand";
            this.btnSaveFormatWeigand.UseVisualStyleBackColor = false;
            this.btnSaveFormatWeigand.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // cbDataCropLF
            // 
            this.cbDataCropLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDataCropLF, "cbDataCropLF");
            this.cbDataCropLF.FormattingEnabled = true;
            this.cbDataCropLF.Name = "cbDataCropLF";
            // 
            // cbDataCropHF
            // 
            this.cbDataCropHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDataCropHF, "cbDataCropHF");
            this.cbDataCropHF.FormattingEnabled = true;
            this.cbDataCropHF.Name = "cbDataCropHF";
            // 
            // cbZeroPaddingLF
            // 
            this.cbZeroPaddingLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbZeroPaddingLF, "cbZeroPaddingLF");
            this.cbZeroPaddingLF.FormattingEnabled = true;
            this.cbZeroPaddingLF.Name = "cbZeroPaddingLF";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cbOrderLF
            // 
            this.cbOrderLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderLF, "cbOrderLF");
            this.cbOrderLF.FormattingEnabled = true;
            this.cbOrderLF.Name = "cbOrderLF";
            // 
            // cbZeroPaddingHF
            // 
            this.cbZeroPaddingHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbZeroPaddingHF, "cbZeroPaddingHF");
            this.cbZeroPaddingHF.FormattingEnabled = true;
            this.cbZeroPaddingHF.Name = "cbZeroPaddingHF";
            // 
            // cbOrderHF
            // 
            this.cbOrderHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderHF, "cbOrderHF");
            this.cbOrderHF.FormattingEnabled = true;
            this.cbOrderHF.Name = "cbOrderHF";
            // 
            // cbWiegandType
            // 
            this.cbWiegandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbWiegandType, "cbWiegandType");
            this.cbWiegandType.FormattingEnabled = true;
            this.cbWiegandType.Name = "cbWiegandType";
            // 
            // cbWiegandClassic
            // 
            resources.ApplyResources(this.cbWiegandClassic, "cbWiegandClassic");
            this.cbWiegandClassic.Name = "cbWiegandClassic";
            this.cbWiegandClassic.UseVisualStyleBackColor = true;
            // 
            // panelWiegandProfile1
            // 
            this.panelWiegandProfile1.Controls.Add(this.cbProfile1Active);
            this.panelWiegandProfile1.Controls.Add(this.gbWiegand1);
            resources.ApplyResources(this.panelWiegandProfile1, "panelWiegandProfile1");
            this.panelWiegandProfile1.Name = "panelWiegandProfile1";
            // 
            // cbProfile1Active
            // 
            resources.ApplyResources(this.cbProfile1Active, "cbProfile1Active");
            this.cbProfile1Active.Name = "cbProfile1Active";
            this.cbProfile1Active.UseVisualStyleBackColor = true;
            // 
            // gbWiegand1
            // 
            resources.ApplyResources(this.gbWiegand1, "gbWiegand1");
            this.gbWiegand1.Controls.Add(this.label74);
            this.gbWiegand1.Controls.Add(this.nudSecurityKeySize1);
            this.gbWiegand1.Controls.Add(this.label75);
            this.gbWiegand1.Controls.Add(this.label76);
            this.gbWiegand1.Controls.Add(this.btnResetFormatWeigand1);
            this.gbWiegand1.Controls.Add(this.label77);
            this.gbWiegand1.Controls.Add(this.label78);
            this.gbWiegand1.Controls.Add(this.label79);
            this.gbWiegand1.Controls.Add(this.label118);
            this.gbWiegand1.Controls.Add(this.btnSaveFormatWeigand1);
            this.gbWiegand1.Controls.Add(this.cbDataCropLF1);
            this.gbWiegand1.Controls.Add(this.cbDataCropHF1);
            this.gbWiegand1.Controls.Add(this.cbZeroPaddingLF1);
            this.gbWiegand1.Controls.Add(this.label119);
            this.gbWiegand1.Controls.Add(this.cbOrderLF1);
            this.gbWiegand1.Controls.Add(this.cbZeroPaddingHF1);
            this.gbWiegand1.Controls.Add(this.cbOrderHF1);
            this.gbWiegand1.Controls.Add(this.cbWiegandType1);
            this.gbWiegand1.Controls.Add(this.cbWiegandClassic1);
            this.gbWiegand1.Name = "gbWiegand1";
            this.gbWiegand1.TabStop = false;
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // btnResetFormatWeigand1
            // 
            this.btnResetFormatWeigand1.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetFormatWeigand1, "btnResetFormatWeigand1");
            this.btnResetFormatWeigand1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetFormatWeigand1.Name = "btnResetFormatWeigand1";
            this.btnResetFormatWeigand1.UseVisualStyleBackColor = false;
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // label118
            // 
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            // 
            // btnSaveFormatWeigand1
            // 
            this.btnSaveFormatWeigand1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveFormatWeigand1, "btnSaveFormatWeigand1");
            this.btnSaveFormatWeigand1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveFormatWeigand1.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveFormatWeigand1.Name = "btnSaveFormatWeigand1";
            this.btnSaveFormatWeigand1.UseVisualStyleBackColor = false;
            this.btnSaveFormatWeigand1.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // cbDataCropLF1
            // 
            this.cbDataCropLF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDataCropLF1, "cbDataCropLF1");
            this.cbDataCropLF1.FormattingEnabled = true;
            this.cbDataCropLF1.Name = "cbDataCropLF1";
            // 
            // cbDataCropHF1
            // 
            this.cbDataCropHF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDataCropHF1, "cbDataCropHF1");
            this.cbDataCropHF1.FormattingEnabled = true;
            this.cbDataCropHF1.Name = "cbDataCropHF1";
            // 
            // cbZeroPaddingLF1
            // 
            this.cbZeroPaddingLF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbZeroPaddingLF1, "cbZeroPaddingLF1");
            this.cbZeroPaddingLF1.FormattingEnabled = true;
            this.cbZeroPaddingLF1.Name = "cbZeroPaddingLF1";
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            // 
            // cbOrderLF1
            // 
            this.cbOrderLF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderLF1, "cbOrderLF1");
            this.cbOrderLF1.FormattingEnabled = true;
            this.cbOrderLF1.Name = "cbOrderLF1";
            // 
            // cbZeroPaddingHF1
            // 
            this.cbZeroPaddingHF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbZeroPaddingHF1, "cbZeroPaddingHF1");
            this.cbZeroPaddingHF1.FormattingEnabled = true;
            this.cbZeroPaddingHF1.Name = "cbZeroPaddingHF1";
            // 
            // cbOrderHF1
            // 
            this.cbOrderHF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderHF1, "cbOrderHF1");
            this.cbOrderHF1.FormattingEnabled = true;
            this.cbOrderHF1.Name = "cbOrderHF1";
            // 
            // cbWiegandType1
            // 
            this.cbWiegandType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbWiegandType1, "cbWiegandType1");
            this.cbWiegandType1.FormattingEnabled = true;
            this.cbWiegandType1.Name = "cbWiegandType1";
            // 
            // cbWiegandClassic1
            // 
            resources.ApplyResources(this.cbWiegandClassic1, "cbWiegandClassic1");
            this.cbWiegandClassic1.Name = "cbWiegandClassic1";
            this.cbWiegandClassic1.UseVisualStyleBackColor = true;
            // 
            // panelWiegandProfile2
            // 
            this.panelWiegandProfile2.Controls.Add(this.gbWiegand2);
            resources.ApplyResources(this.panelWiegandProfile2, "panelWiegandProfile2");
            this.panelWiegandProfile2.Name = "panelWiegandProfile2";
            // 
            // gbWiegand2
            // 
            resources.ApplyResources(this.gbWiegand2, "gbWiegand2");
            this.gbWiegand2.Controls.Add(this.cbProfile2Active);
            this.gbWiegand2.Controls.Add(this.label120);
            this.gbWiegand2.Controls.Add(this.nudSecurityKeySize2);
            this.gbWiegand2.Controls.Add(this.label121);
            this.gbWiegand2.Controls.Add(this.label122);
            this.gbWiegand2.Controls.Add(this.btnResetFormatWeigand2);
            this.gbWiegand2.Controls.Add(this.label123);
            this.gbWiegand2.Controls.Add(this.label137);
            this.gbWiegand2.Controls.Add(this.label140);
            this.gbWiegand2.Controls.Add(this.label143);
            this.gbWiegand2.Controls.Add(this.btnSaveFormatWeigand2);
            this.gbWiegand2.Controls.Add(this.cbDataCropLF2);
            this.gbWiegand2.Controls.Add(this.cbDataCropHF2);
            this.gbWiegand2.Controls.Add(this.cbZeroPaddingLF2);
            this.gbWiegand2.Controls.Add(this.label144);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
