namespace ReaderConfigurator
{
    partial class MainForm
    {
        /// <summary>
        /// Third part of the designer code: the USB page (standard and secure mode, sounds, colours,
        /// palette) and the card-programming page up to its data-entry controls, which Part 4 goes on
        /// with.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderConfigurator.MainForm));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle soundCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Window;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            headerCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(229)))), ((int)(((byte)(245)))));
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            soundCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            soundCellStyle.BackColor = System.Drawing.SystemColors.Window;
            soundCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            soundCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            soundCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(229)))), ((int)(((byte)(245)))));
            soundCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            soundCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // panelUSB
            // 
            this.panelUSB.Controls.Add(this.panelPalette);
            this.panelUSB.Controls.Add(this.panelUSBSecureMode);
            resources.ApplyResources(this.panelUSB, "panelUSB");
            this.panelUSB.Name = "panelUSB";
            // 
            // panelUSBClassicMode
            // 
            this.panelUSBClassicMode.Controls.Add(this.gbFormatUID);
            resources.ApplyResources(this.panelUSBClassicMode, "panelUSBClassicMode");
            this.panelUSBClassicMode.Name = "panelUSBClassicMode";
            // 
            // gbFormatUID
            // 
            resources.ApplyResources(this.gbFormatUID, "gbFormatUID");
            this.gbFormatUID.Controls.Add(this.cbLFInvert);
            this.gbFormatUID.Controls.Add(this.cbHF7Invert);
            this.gbFormatUID.Controls.Add(this.cbHF4Invert);
            this.gbFormatUID.Controls.Add(this.btnResetFormatLF);
            this.gbFormatUID.Controls.Add(this.btnResetFormatHF7);
            this.gbFormatUID.Controls.Add(this.btnResetFormatHF4);
            this.gbFormatUID.Controls.Add(this.btnSaveFormatLF);
            this.gbFormatUID.Controls.Add(this.btnSaveFormatHF7);
            this.gbFormatUID.Controls.Add(this.btnSaveFormatHF4);
            this.gbFormatUID.Controls.Add(this.groupBox9);
            this.gbFormatUID.Controls.Add(this.groupBox1);
            this.gbFormatUID.Controls.Add(this.groupBox8);
            this.gbFormatUID.Controls.Add(this.cmbFormatHF7);
            this.gbFormatUID.Controls.Add(this.cmbFormatHF4);
            this.gbFormatUID.Controls.Add(this.cmbFormatLF);
            this.gbFormatUID.Controls.Add(this.label19);
            this.gbFormatUID.Controls.Add(this.label43);
            this.gbFormatUID.Controls.Add(this.label20);
            this.gbFormatUID.Name = "gbFormatUID";
            this.gbFormatUID.TabStop = false;
            // 
            // cbLFInvert
            // 
            resources.ApplyResources(this.cbLFInvert, "cbLFInvert");
            this.cbLFInvert.Name = "cbLFInvert";
            this.cbLFInvert.UseVisualStyleBackColor = true;
            // 
            // cbHF7Invert
            // 
            resources.ApplyResources(this.cbHF7Invert, "cbHF7Invert");
            this.cbHF7Invert.Name = "cbHF7Invert";
            this.cbHF7Invert.UseVisualStyleBackColor = true;
            // 
            // cbHF4Invert
            // 
            resources.ApplyResources(this.cbHF4Invert, "cbHF4Invert");
            this.cbHF4Invert.Name = "cbHF4Invert";
            this.cbHF4Invert.UseVisualStyleBackColor = true;
            // 
            // btnResetFormatLF
            // 
            this.btnResetFormatLF.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetFormatLF, "btnResetFormatLF");
            this.btnResetFormatLF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetFormatLF.Name = "btnResetFormatLF";
            this.btnResetFormatLF.UseVisualStyleBackColor = false;
            this.btnResetFormatLF.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnResetFormatHF7
            // 
            this.btnResetFormatHF7.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetFormatHF7, "btnResetFormatHF7");
            this.btnResetFormatHF7.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetFormatHF7.Name = "btnResetFormatHF7";
            this.btnResetFormatHF7.UseVisualStyleBackColor = false;
            this.btnResetFormatHF7.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnResetFormatHF4
            // 
            this.btnResetFormatHF4.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetFormatHF4, "btnResetFormatHF4");
            this.btnResetFormatHF4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetFormatHF4.Name = "btnResetFormatHF4";
            this.btnResetFormatHF4.UseVisualStyleBackColor = false;
            this.btnResetFormatHF4.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnSaveFormatLF
            // 
            this.btnSaveFormatLF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveFormatLF, "btnSaveFormatLF");
            this.btnSaveFormatLF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveFormatLF.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveFormatLF.Name = "btnSaveFormatLF";
            this.btnSaveFormatLF.UseVisualStyleBackColor = false;
            this.btnSaveFormatLF.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // btnSaveFormatHF7
            // 
            this.btnSaveFormatHF7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveFormatHF7, "btnSaveFormatHF7");
            this.btnSaveFormatHF7.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveFormatHF7.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveFormatHF7.Name = "btnSaveFormatHF7";
            this.btnSaveFormatHF7.UseVisualStyleBackColor = false;
            this.btnSaveFormatHF7.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // btnSaveFormatHF4
            // 
            this.btnSaveFormatHF4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveFormatHF4, "btnSaveFormatHF4");
            this.btnSaveFormatHF4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveFormatHF4.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveFormatHF4.Name = "btnSaveFormatHF4";
            this.btnSaveFormatHF4.UseVisualStyleBackColor = false;
            this.btnSaveFormatHF4.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.lblFormatLF);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // lblFormatLF
            // 
            resources.ApplyResources(this.lblFormatLF, "lblFormatLF");
            this.lblFormatLF.Name = "lblFormatLF";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lbFormatHF7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lbFormatHF7
            // 
            resources.ApplyResources(this.lbFormatHF7, "lbFormatHF7");
            this.lbFormatHF7.Name = "lbFormatHF7";
            // 
            // groupBox8
            // 
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.lblFormatHF4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // lblFormatHF4
            // 
            resources.ApplyResources(this.lblFormatHF4, "lblFormatHF4");
            this.lblFormatHF4.Name = "lblFormatHF4";
            // 
            // cmbFormatHF7
            // 
            this.cmbFormatHF7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatHF7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFormatHF7, "cmbFormatHF7");
            this.cmbFormatHF7.Name = "cmbFormatHF7";
            // 
            // cmbFormatHF4
            // 
            this.cmbFormatHF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatHF4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFormatHF4, "cmbFormatHF4");
            this.cmbFormatHF4.Name = "cmbFormatHF4";
            // 
            // cmbFormatLF
            // 
            this.cmbFormatLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatLF.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFormatLF, "cmbFormatLF");
            this.cmbFormatLF.Name = "cmbFormatLF";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cbProgMode
            // 
            resources.ApplyResources(this.cbProgMode, "cbProgMode");
            this.cbProgMode.Name = "cbProgMode";
            this.cbProgMode.UseVisualStyleBackColor = true;
            this.cbProgMode.CheckedChanged += new System.EventHandler(this.cbProgMode_CheckedChanged);
            // 
            // btnMainCommit
            // 
            this.btnMainCommit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnMainCommit, "btnMainCommit");
            this.btnMainCommit.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMainCommit.Image = global::ReaderConfigurator.Properties.Resources.arrow_right;
            this.btnMainCommit.Name = "btnMainCommit";
            this.btnMainCommit.UseVisualStyleBackColor = false;
            // 
            // btnResetUSBConfig
            // 
            this.btnResetUSBConfig.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetUSBConfig, "btnResetUSBConfig");
            this.btnResetUSBConfig.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetUSBConfig.Name = "btnResetUSBConfig";
            this.btnResetUSBConfig.UseVisualStyleBackColor = false;
            this.btnResetUSBConfig.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // btnSaveUSBConfig
            // 
            this.btnSaveUSBConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveUSBConfig, "btnSaveUSBConfig");
            this.btnSaveUSBConfig.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveUSBConfig.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveUSBConfig.Name = "btnSaveUSBConfig";
            this.btnSaveUSBConfig.UseVisualStyleBackColor = false;
            this.btnSaveUSBConfig.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // panelSecureMode
            // 
            resources.ApplyResources(this.panelSecureMode, "panelSecureMode");
            this.panelSecureMode.Name = "panelSecureMode";
            // 
            // panelStdMode
            // 
            resources.ApplyResources(this.panelStdMode, "panelStdMode");
            this.panelStdMode.Name = "panelStdMode";
            // 
            // lbUSBSecuremode
            // 
            resources.ApplyResources(this.lbUSBSecuremode, "lbUSBSecuremode");
            this.lbUSBSecuremode.Name = "lbUSBSecuremode";
            // 
            // lbUSBStandartMode
            // 
            resources.ApplyResources(this.lbUSBStandartMode, "lbUSBStandartMode");
            this.lbUSBStandartMode.Name = "lbUSBStandartMode";
            // 
            // grpSound
            // 
            resources.ApplyResources(this.grpSound, "grpSound");
            this.grpSound.Controls.Add(this.gbSoundHF);
            this.grpSound.Controls.Add(this.btnResetSound);
            this.grpSound.Controls.Add(this.btnSaveSound);
            this.grpSound.Controls.Add(this.gbSoundPowerOn);
            this.grpSound.Controls.Add(this.dgSoundHeader);
            this.grpSound.Controls.Add(this.dgSoundPowerOn);
            this.grpSound.Controls.Add(this.dgSoundLF);
            this.grpSound.Controls.Add(this.dgSoundHF);
            this.grpSound.Controls.Add(this.gbSoundLF);
            this.grpSound.Name = "grpSound";
            this.grpSound.TabStop = false;
            // 
            // gbSoundHF
            // 
            resources.ApplyResources(this.gbSoundHF, "gbSoundHF");
            this.gbSoundHF.Controls.Add(this.numericSoundVolumeHF);
            this.gbSoundHF.Controls.Add(this.cmbSoundLengthHF);
            this.gbSoundHF.Controls.Add(this.label14);
            this.gbSoundHF.Controls.Add(this.btnTestSoundHF);
            this.gbSoundHF.Controls.Add(this.cmbSoundRepeatHF);
            this.gbSoundHF.Controls.Add(this.label13);
            this.gbSoundHF.Controls.Add(this.btnResetSoundHF);
            this.gbSoundHF.Controls.Add(this.btnSaveSoundHF);
            this.gbSoundHF.Controls.Add(this.trackSoundVolumeHF);
            this.gbSoundHF.Controls.Add(this.label22);
            this.gbSoundHF.Controls.Add(this.label15);
            this.gbSoundHF.Name = "gbSoundHF";
            this.gbSoundHF.TabStop = false;
            // 
            // cmbSoundLengthHF
            // 
            this.cmbSoundLengthHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundLengthHF.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSoundLengthHF, "cmbSoundLengthHF");
            this.cmbSoundLengthHF.Name = "cmbSoundLengthHF";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // btnTestSoundHF
            // 
            this.btnTestSoundHF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            this.btnTestSoundHF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(202)))), ((int)(((byte)(210)))));
            this.btnTestSoundHF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.btnTestSoundHF, "btnTestSoundHF");
            this.btnTestSoundHF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(44)))), ((int)(((byte)(66)))));
            this.btnTestSoundHF.Name = "btnTestSoundHF";
            this.btnTestSoundHF.UseVisualStyleBackColor = false;
            // 
            // cmbSoundRepeatHF
            // 
            this.cmbSoundRepeatHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundRepeatHF.FormattingEnabled = true;
            this.cmbSoundRepeatHF.Items.AddRange(new object[] {
            resources.GetString("cmbSoundRepeatHF.Items"),
            resources.GetString("cmbSoundRepeatHF.Items1"),
            resources.GetString("cmbSoundRepeatHF.Items2"),
            resources.GetString("cmbSoundRepeatHF.Items3")});
            resources.ApplyResources(this.cmbSoundRepeatHF, "cmbSoundRepeatHF");
            this.cmbSoundRepeatHF.Name = "cmbSoundRepeatHF";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnResetSoundHF
            // 
            this.btnResetSoundHF.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetSoundHF, "btnResetSoundHF");
            this.btnResetSoundHF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetSoundHF.Name = "btnResetSoundHF";
            this.btnResetSoundHF.UseVisualStyleBackColor = false;
            this.btnResetSoundHF.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnSaveSoundHF
            // 
            this.btnSaveSoundHF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveSoundHF, "btnSaveSoundHF");
            this.btnSaveSoundHF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveSoundHF.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveSoundHF.Name = "btnSaveSoundHF";
            this.btnSaveSoundHF.UseVisualStyleBackColor = false;
            this.btnSaveSoundHF.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // trackSoundVolumeHF
            // 
            resources.ApplyResources(this.trackSoundVolumeHF, "trackSoundVolumeHF");
            this.trackSoundVolumeHF.LargeChange = 10;
            this.trackSoundVolumeHF.Maximum = 100;
            this.trackSoundVolumeHF.Name = "trackSoundVolumeHF";
            this.trackSoundVolumeHF.TickFrequency = 10;
            this.trackSoundVolumeHF.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnResetSound
            // 
            this.btnResetSound.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetSound, "btnResetSound");
            this.btnResetSound.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetSound.Name = "btnResetSound";
            this.btnResetSound.UseVisualStyleBackColor = false;
            this.btnResetSound.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnSaveSound
            // 
            this.btnSaveSound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveSound, "btnSaveSound");
            this.btnSaveSound.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveSound.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveSound.Name = "btnSaveSound";
            this.btnSaveSound.UseVisualStyleBackColor = false;
            this.btnSaveSound.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // gbSoundPowerOn
            // 
            resources.ApplyResources(this.gbSoundPowerOn, "gbSoundPowerOn");
            this.gbSoundPowerOn.Controls.Add(this.numericSoundVolumePowerOn);
            this.gbSoundPowerOn.Controls.Add(this.cmbSoundLengthPowerOn);
            this.gbSoundPowerOn.Controls.Add(this.label9);
            this.gbSoundPowerOn.Controls.Add(this.cmbSoundRepeatPowerOn);
            this.gbSoundPowerOn.Controls.Add(this.label8);
            this.gbSoundPowerOn.Controls.Add(this.btnTestSoundPowerOn);
            this.gbSoundPowerOn.Controls.Add(this.btnResetSoundPowerOn);
            this.gbSoundPowerOn.Controls.Add(this.btnSaveSoundPowerOn);
            this.gbSoundPowerOn.Controls.Add(this.trackSoundVolumePowerOn);
            this.gbSoundPowerOn.Controls.Add(this.label23);
            this.gbSoundPowerOn.Controls.Add(this.label18);
            this.gbSoundPowerOn.Name = "gbSoundPowerOn";
            this.gbSoundPowerOn.TabStop = false;
            // 
            // cmbSoundLengthPowerOn
            // 
            this.cmbSoundLengthPowerOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundLengthPowerOn.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSoundLengthPowerOn, "cmbSoundLengthPowerOn");
            this.cmbSoundLengthPowerOn.Name = "cmbSoundLengthPowerOn";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbSoundRepeatPowerOn
            // 
            this.cmbSoundRepeatPowerOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundRepeatPowerOn.FormattingEnabled = true;
            this.cmbSoundRepeatPowerOn.Items.AddRange(new object[] {
            resources.GetString("cmbSoundRepeatPowerOn.Items"),
            resources.GetString("cmbSoundRepeatPowerOn.Items1"),
            resources.GetString("cmbSoundRepeatPowerOn.Items2"),
            resources.GetString("cmbSoundRepeatPowerOn.Items3")});
            resources.ApplyResources(this.cmbSoundRepeatPowerOn, "cmbSoundRepeatPowerOn");
            this.cmbSoundRepeatPowerOn.Name = "cmbSoundRepeatPowerOn";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnTestSoundPowerOn
            // 
            this.btnTestSoundPowerOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            this.btnTestSoundPowerOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(202)))), ((int)(((byte)(210)))));
            this.btnTestSoundPowerOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.btnTestSoundPowerOn, "btnTestSoundPowerOn");
            this.btnTestSoundPowerOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(44)))), ((int)(((byte)(66)))));
            this.btnTestSoundPowerOn.Name = "btnTestSoundPowerOn";
            this.btnTestSoundPowerOn.UseVisualStyleBackColor = false;
            // 
            // btnResetSoundPowerOn
            // 
            this.btnResetSoundPowerOn.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetSoundPowerOn, "btnResetSoundPowerOn");
            this.btnResetSoundPowerOn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetSoundPowerOn.Name = "btnResetSoundPowerOn";
            this.btnResetSoundPowerOn.UseVisualStyleBackColor = false;
            this.btnResetSoundPowerOn.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnSaveSoundPowerOn
            // 
            this.btnSaveSoundPowerOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveSoundPowerOn, "btnSaveSoundPowerOn");
            this.btnSaveSoundPowerOn.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveSoundPowerOn.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveSoundPowerOn.Name = "btnSaveSoundPowerOn";
            this.btnSaveSoundPowerOn.UseVisualStyleBackColor = false;
            this.btnSaveSoundPowerOn.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // trackSoundVolumePowerOn
            // 
            resources.ApplyResources(this.trackSoundVolumePowerOn, "trackSoundVolumePowerOn");
            this.trackSoundVolumePowerOn.LargeChange = 10;
            this.trackSoundVolumePowerOn.Maximum = 100;
            this.trackSoundVolumePowerOn.Name = "trackSoundVolumePowerOn";
            this.trackSoundVolumePowerOn.TickFrequency = 10;
            this.trackSoundVolumePowerOn.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // dgSoundHeader
            // 
            this.dgSoundHeader.AllowUserToAddRows = false;
            this.dgSoundHeader.AllowUserToDeleteRows = false;
            this.dgSoundHeader.AllowUserToResizeColumns = false;
            this.dgSoundHeader.AllowUserToResizeRows = false;
            this.dgSoundHeader.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSoundHeader.ColumnHeadersVisible = false;
            this.dgSoundHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Someth, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9 });
            this.dgSoundHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgSoundHeader.DefaultCellStyle = headerCellStyle;
            resources.ApplyResources(this.dgSoundHeader, "dgSoundHeader");
            this.dgSoundHeader.MultiSelect = false;
            this.dgSoundHeader.Name = "dgSoundHeader";
            this.dgSoundHeader.ReadOnly = true;
            this.dgSoundHeader.RowHeadersVisible = false;
            this.dgSoundHeader.RowTemplate.Height = 43;
            this.dgSoundHeader.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgSoundHeader.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Someth
            // 
            resources.ApplyResources(this.Someth, "Someth");
            this.Someth.Name = "Someth";
            this.Someth.ReadOnly = true;
            this.Someth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgSoundPowerOn
            // 
            this.dgSoundPowerOn.AllowUserToAddRows = false;
            this.dgSoundPowerOn.AllowUserToDeleteRows = false;
            this.dgSoundPowerOn.AllowUserToResizeColumns = false;
            this.dgSoundPowerOn.AllowUserToResizeRows = false;
            this.dgSoundPowerOn.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSoundPowerOn.ColumnHeadersVisible = false;
            this.dgSoundPowerOn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Name0, this.Volume, this.Count, this.Length });
            this.dgSoundPowerOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgSoundPowerOn.DefaultCellStyle = soundCellStyle;
            resources.ApplyResources(this.dgSoundPowerOn, "dgSoundPowerOn");
            this.dgSoundPowerOn.MultiSelect = false;
            this.dgSoundPowerOn.Name = "dgSoundPowerOn";
            this.dgSoundPowerOn.ReadOnly = true;
            this.dgSoundPowerOn.RowHeadersVisible = false;
            this.dgSoundPowerOn.RowTemplate.Height = 43;
            this.dgSoundPowerOn.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgSoundPowerOn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Name0
            // 
            resources.ApplyResources(this.Name0, "Name0");
            this.Name0.Name = "Name0";
            this.Name0.ReadOnly = true;
            this.Name0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Volume
            // 
            resources.ApplyResources(this.Volume, "Volume");
            this.Volume.Name = "Volume";
            this.Volume.ReadOnly = true;
            this.Volume.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Count
            // 
            resources.ApplyResources(this.Count, "Count");
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Length
            // 
            resources.ApplyResources(this.Length, "Length");
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgSoundLF
            // 
            this.dgSoundLF.AllowUserToAddRows = false;
            this.dgSoundLF.AllowUserToDeleteRows = false;
            this.dgSoundLF.AllowUserToResizeColumns = false;
            this.dgSoundLF.AllowUserToResizeRows = false;
            this.dgSoundLF.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSoundLF.ColumnHeadersVisible = false;
            this.dgSoundLF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Name3, this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6 });
            this.dgSoundLF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgSoundLF.DefaultCellStyle = soundCellStyle;
            resources.ApplyResources(this.dgSoundLF, "dgSoundLF");
            this.dgSoundLF.MultiSelect = false;
            this.dgSoundLF.Name = "dgSoundLF";
            this.dgSoundLF.ReadOnly = true;
            this.dgSoundLF.RowHeadersVisible = false;
            this.dgSoundLF.RowTemplate.Height = 43;
            this.dgSoundLF.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgSoundLF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Name3
            // 
            resources.ApplyResources(this.Name3, "Name3");
            this.Name3.Name = "Name3";
            this.Name3.ReadOnly = true;
            this.Name3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgSoundHF
            // 
            this.dgSoundHF.AllowUserToAddRows = false;
            this.dgSoundHF.AllowUserToDeleteRows = false;
            this.dgSoundHF.AllowUserToResizeColumns = false;
            this.dgSoundHF.AllowUserToResizeRows = false;
            this.dgSoundHF.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgSoundHF.ColumnHeadersVisible = false;
            this.dgSoundHF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Name2, this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3 });
            this.dgSoundHF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgSoundHF.DefaultCellStyle = soundCellStyle;
            resources.ApplyResources(this.dgSoundHF, "dgSoundHF");
            this.dgSoundHF.MultiSelect = false;
            this.dgSoundHF.Name = "dgSoundHF";
            this.dgSoundHF.ReadOnly = true;
            this.dgSoundHF.RowHeadersVisible = false;
            this.dgSoundHF.RowTemplate.Height = 43;
            this.dgSoundHF.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgSoundHF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Name2
            // 
            resources.ApplyResources(this.Name2, "Name2");
            this.Name2.Name = "Name2";
            this.Name2.ReadOnly = true;
            this.Name2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gbSoundLF
            // 
            resources.ApplyResources(this.gbSoundLF, "gbSoundLF");
            this.gbSoundLF.Controls.Add(this.numericSoundVolumeLF);
            this.gbSoundLF.Controls.Add(this.cmbSoundLengthLF);
            this.gbSoundLF.Controls.Add(this.label21);
            this.gbSoundLF.Controls.Add(this.label17);
            this.gbSoundLF.Controls.Add(this.btnTestSoundLF);
            this.gbSoundLF.Controls.Add(this.btnResetSoundLF);
            this.gbSoundLF.Controls.Add(this.cmbSoundRepeatLF);
            this.gbSoundLF.Controls.Add(this.btnSaveSoundLF);
            this.gbSoundLF.Controls.Add(this.label16);
            this.gbSoundLF.Controls.Add(this.trackSoundVolumeLF);
            this.gbSoundLF.Controls.Add(this.label12);
            this.gbSoundLF.Name = "gbSoundLF";
            this.gbSoundLF.TabStop = false;
            // 
            // cmbSoundLengthLF
            // 
            this.cmbSoundLengthLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundLengthLF.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSoundLengthLF, "cmbSoundLengthLF");
            this.cmbSoundLengthLF.Name = "cmbSoundLengthLF";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // btnTestSoundLF
            // 
            this.btnTestSoundLF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            this.btnTestSoundLF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(202)))), ((int)(((byte)(210)))));
            this.btnTestSoundLF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.btnTestSoundLF, "btnTestSoundLF");
            this.btnTestSoundLF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(44)))), ((int)(((byte)(66)))));
            this.btnTestSoundLF.Name = "btnTestSoundLF";
            this.btnTestSoundLF.UseVisualStyleBackColor = false;
            // 
            // btnResetSoundLF
            // 
            this.btnResetSoundLF.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnResetSoundLF, "btnResetSoundLF");
            this.btnResetSoundLF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetSoundLF.Name = "btnResetSoundLF";
            this.btnResetSoundLF.UseVisualStyleBackColor = false;
            this.btnResetSoundLF.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // cmbSoundRepeatLF
            // 
            this.cmbSoundRepeatLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundRepeatLF.FormattingEnabled = true;
            this.cmbSoundRepeatLF.Items.AddRange(new object[] {
            resources.GetString("cmbSoundRepeatLF.Items"),
            resources.GetString("cmbSoundRepeatLF.Items1"),
            resources.GetString("cmbSoundRepeatLF.Items2"),
            resources.GetString("cmbSoundRepeatLF.Items3")});
            resources.ApplyResources(this.cmbSoundRepeatLF, "cmbSoundRepeatLF");
            this.cmbSoundRepeatLF.Name = "cmbSoundRepeatLF";
            // 
            // btnSaveSoundLF
            // 
            this.btnSaveSoundLF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveSoundLF, "btnSaveSoundLF");
            this.btnSaveSoundLF.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveSoundLF.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveSoundLF.Name = "btnSaveSoundLF";
            this.btnSaveSoundLF.UseVisualStyleBackColor = false;
            this.btnSaveSoundLF.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // trackSoundVolumeLF
            // 
            resources.ApplyResources(this.trackSoundVolumeLF, "trackSoundVolumeLF");
            this.trackSoundVolumeLF.LargeChange = 10;
            this.trackSoundVolumeLF.Maximum = 100;
            this.trackSoundVolumeLF.Name = "trackSoundVolumeLF";
            this.trackSoundVolumeLF.TickFrequency = 10;
            this.trackSoundVolumeLF.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panelUsbColors
            // 
            this.panelUsbColors.Controls.Add(this.btnUsbColorReset);
            this.panelUsbColors.Controls.Add(this.btnUsbColorSave);
            this.panelUsbColors.Controls.Add(this.label83);
            this.panelUsbColors.Controls.Add(this.panelColorError);
            this.panelUsbColors.Controls.Add(this.panelColorHF);
            this.panelUsbColors.Controls.Add(this.panelColorLF);
            this.panelUsbColors.Controls.Add(this.panelColorIdle);
            resources.ApplyResources(this.panelUsbColors, "panelUsbColors");
            this.panelUsbColors.Name = "panelUsbColors";
            // 
            // btnUsbColorReset
            // 
            this.btnUsbColorReset.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnUsbColorReset, "btnUsbColorReset");
            this.btnUsbColorReset.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUsbColorReset.Name = "btnUsbColorReset";
            this.btnUsbColorReset.UseVisualStyleBackColor = false;
            this.btnUsbColorReset.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnUsbColorSave
            // 
            this.btnUsbColorSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnUsbColorSave, "btnUsbColorSave");
            this.btnUsbColorSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUsbColorSave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnUsbColorSave.Name = "btnUsbColorSave";
            this.btnUsbColorSave.UseVisualStyleBackColor = false;
            this.btnUsbColorSave.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // panelColorError
            // 
            this.panelColorError.Controls.Add(this.btnColorError);
            this.panelColorError.Controls.Add(this.lbColorError);
            this.panelColorError.Controls.Add(this.pbColorError);
            resources.ApplyResources(this.panelColorError, "panelColorError");
            this.panelColorError.Name = "panelColorError";
            // 
            // btnColorError
            // 
            resources.ApplyResources(this.btnColorError, "btnColorError");
            this.btnColorError.Name = "btnColorError";
            this.btnColorError.UseVisualStyleBackColor = true;
            // 
            // lbColorError
            // 
            resources.ApplyResources(this.lbColorError, "lbColorError");
            this.lbColorError.Name = "lbColorError";
            // 
            // pbColorError
            // 
            resources.ApplyResources(this.pbColorError, "pbColorError");
            this.pbColorError.Name = "pbColorError";
            this.pbColorError.TabStop = false;
            // 
            // panelColorHF
            // 
            this.panelColorHF.Controls.Add(this.btnColorHF);
            this.panelColorHF.Controls.Add(this.lbColorHF);
            this.panelColorHF.Controls.Add(this.pbColorHF);
            resources.ApplyResources(this.panelColorHF, "panelColorHF");
            this.panelColorHF.Name = "panelColorHF";
            // 
            // btnColorHF
            // 
            resources.ApplyResources(this.btnColorHF, "btnColorHF");
            this.btnColorHF.Name = "btnColorHF";
            this.btnColorHF.UseVisualStyleBackColor = true;
            // 
            // lbColorHF
            // 
            resources.ApplyResources(this.lbColorHF, "lbColorHF");
            this.lbColorHF.Name = "lbColorHF";
            // 
            // pbColorHF
            // 
            resources.ApplyResources(this.pbColorHF, "pbColorHF");
            this.pbColorHF.Name = "pbColorHF";
            this.pbColorHF.TabStop = false;
            // 
            // panelColorLF
            // 
            this.panelColorLF.Controls.Add(this.btnColorLF);
            this.panelColorLF.Controls.Add(this.lbColorLF);
            this.panelColorLF.Controls.Add(this.pbColorLF);
            resources.ApplyResources(this.panelColorLF, "panelColorLF");
            this.panelColorLF.Name = "panelColorLF";
            // 
            // btnColorLF
            // 
            resources.ApplyResources(this.btnColorLF, "btnColorLF");
            this.btnColorLF.Name = "btnColorLF";
            this.btnColorLF.UseVisualStyleBackColor = true;
            // 
            // lbColorLF
            // 
            resources.ApplyResources(this.lbColorLF, "lbColorLF");
            this.lbColorLF.Name = "lbColorLF";
            // 
            // pbColorLF
            // 
            resources.ApplyResources(this.pbColorLF, "pbColorLF");
            this.pbColorLF.Name = "pbColorLF";
            this.pbColorLF.TabStop = false;
            // 
            // panelColorIdle
            // 
            this.panelColorIdle.Controls.Add(this.btnColorIdle);
            this.panelColorIdle.Controls.Add(this.lbColorIdle);
            this.panelColorIdle.Controls.Add(this.pbColorIdle);
            resources.ApplyResources(this.panelColorIdle, "panelColorIdle");
            this.panelColorIdle.Name = "panelColorIdle";
            // 
            // btnColorIdle
            // 
            resources.ApplyResources(this.btnColorIdle, "btnColorIdle");
            this.btnColorIdle.Name = "btnColorIdle";
            this.btnColorIdle.UseVisualStyleBackColor = true;
            // 
            // lbColorIdle
            // 
            resources.ApplyResources(this.lbColorIdle, "lbColorIdle");
            this.lbColorIdle.Name = "lbColorIdle";
            // 
            // pbColorIdle
            // 
            resources.ApplyResources(this.pbColorIdle, "pbColorIdle");
            this.pbColorIdle.Name = "pbColorIdle";
            this.pbColorIdle.TabStop = false;
            // 
            // panelPalette
            // 
            this.panelPalette.Controls.Add(this.lbPalette);
            this.panelPalette.Controls.Add(this.panel167);
            this.panelPalette.Controls.Add(this.btnPaletteTest);
            this.panelPalette.Controls.Add(this.btnPaletteSave);
            this.panelPalette.Controls.Add(this.label111);
            this.panelPalette.Controls.Add(this.tbPaletteIntensivity);
            resources.ApplyResources(this.panelPalette, "panelPalette");
            this.panelPalette.Name = "panelPalette";
            // 
            // lbPalette
            // 
            resources.ApplyResources(this.lbPalette, "lbPalette");
            this.lbPalette.Name = "lbPalette";
            // 
            // panel167
            // 
            this.panel167.Controls.Add(this.palettePanel6);
            this.panel167.Controls.Add(this.palettePanel9);
            this.panel167.Controls.Add(this.palettePanel8);
            this.panel167.Controls.Add(this.palettePanel7);
            this.panel167.Controls.Add(this.palettePanel5);
            this.panel167.Controls.Add(this.palettePanel4);
            this.panel167.Controls.Add(this.palettePanel3);
            this.panel167.Controls.Add(this.palettePanel19);
            this.panel167.Controls.Add(this.palettePanel18);
            this.panel167.Controls.Add(this.palettePanel17);
            this.panel167.Controls.Add(this.palettePanel16);
            this.panel167.Controls.Add(this.palettePanel15);
            this.panel167.Controls.Add(this.palettePanel14);
            this.panel167.Controls.Add(this.palettePanel13);
            this.panel167.Controls.Add(this.palettePanel12);
            this.panel167.Controls.Add(this.palettePanel2);
            this.panel167.Controls.Add(this.palettePanel11);
            this.panel167.Controls.Add(this.palettePanel1);
            this.panel167.Controls.Add(this.palettePanel10);
            this.panel167.Controls.Add(this.ppRed);
            resources.ApplyResources(this.panel167, "panel167");
            this.panel167.Name = "panel167";
            // 
            // btnPaletteTest
            // 
            this.btnPaletteTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            this.btnPaletteTest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(202)))), ((int)(((byte)(210)))));
            this.btnPaletteTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.btnPaletteTest, "btnPaletteTest");
            this.btnPaletteTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(44)))), ((int)(((byte)(66)))));
            this.btnPaletteTest.Name = "btnPaletteTest";
            this.btnPaletteTest.UseVisualStyleBackColor = false;
            // 
            // btnPaletteSave
            // 
            this.btnPaletteSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnPaletteSave, "btnPaletteSave");
            this.btnPaletteSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPaletteSave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnPaletteSave.Name = "btnPaletteSave";
            this.btnPaletteSave.UseVisualStyleBackColor = false;
            this.btnPaletteSave.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            // 
            // tbPaletteIntensivity
            // 
            this.tbPaletteIntensivity.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.tbPaletteIntensivity, "tbPaletteIntensivity");
            this.tbPaletteIntensivity.Maximum = 255;
            this.tbPaletteIntensivity.Name = "tbPaletteIntensivity";
            this.tbPaletteIntensivity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbPaletteIntensivity.Value = 255;
            // 
            // panelUSBSecureMode
            // 
            this.panelUSBSecureMode.Controls.Add(this.gbSecureDataFormatUSB);
            resources.ApplyResources(this.panelUSBSecureMode, "panelUSBSecureMode");
            this.panelUSBSecureMode.Name = "panelUSBSecureMode";
            // 
            // gbSecureDataFormatUSB
            // 
            resources.ApplyResources(this.gbSecureDataFormatUSB, "gbSecureDataFormatUSB");
            this.gbSecureDataFormatUSB.Controls.Add(this.gbProtectedMode);
            this.gbSecureDataFormatUSB.Controls.Add(this.gbBankCards);
            this.gbSecureDataFormatUSB.Controls.Add(this.gbCryptoCards);
            this.gbSecureDataFormatUSB.Name = "gbSecureDataFormatUSB";
            this.gbSecureDataFormatUSB.TabStop = false;
            // 
            // gbProtectedMode
            // 
            resources.ApplyResources(this.gbProtectedMode, "gbProtectedMode");
            this.gbProtectedMode.Controls.Add(this.cbClassicMode);
            this.gbProtectedMode.Controls.Add(this.tcStandarts);
            this.gbProtectedMode.Controls.Add(this.btnKeyActivate);
            this.gbProtectedMode.Controls.Add(this.btnKeySave);
            this.gbProtectedMode.Controls.Add(this.btnKeyReset);
            this.gbProtectedMode.Name = "gbProtectedMode";
            this.gbProtectedMode.TabStop = false;
            // 
            // cbClassicMode
            // 
            resources.ApplyResources(this.cbClassicMode, "cbClassicMode");
            this.cbClassicMode.Checked = true;
            this.cbClassicMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClassicMode.Name = "cbClassicMode";
            this.cbClassicMode.UseVisualStyleBackColor = true;
            // 
            // tcStandarts
            // 
            this.tcStandarts.Controls.Add(this.tpMifare);
            this.tcStandarts.Controls.Add(this.tpMifarePlus);
            this.tcStandarts.Controls.Add(this.tpUltralight);
            this.tcStandarts.Controls.Add(this.tpInfineon);
            resources.ApplyResources(this.tcStandarts, "tcStandarts");
            this.tcStandarts.Name = "tcStandarts";
            this.tcStandarts.SelectedIndex = 0;
            // 
            // tpMifare
            // 
            this.tpMifare.Controls.Add(this.tbKeyMifareKey);
            this.tpMifare.Controls.Add(this.cbKeyMifareKey);
            this.tpMifare.Controls.Add(this.cbKeyMifareBlock16);
            this.tpMifare.Controls.Add(this.label35);
            this.tpMifare.Controls.Add(this.label33);
            this.tpMifare.Controls.Add(this.label32);
            this.tpMifare.Controls.Add(this.label34);
            this.tpMifare.Controls.Add(this.cbKeyMifareSector);
            this.tpMifare.Controls.Add(this.cbKeyMifareBlock);
            resources.ApplyResources(this.tpMifare, "tpMifare");
            this.tpMifare.Name = "tpMifare";
            this.tpMifare.UseVisualStyleBackColor = true;
            // 
            // cbKeyMifareKey
            // 
            this.cbKeyMifareKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareKey.FormattingEnabled = true;
            this.cbKeyMifareKey.Items.AddRange(new object[] {
            resources.GetString("cbKeyMifareKey.Items"),
            resources.GetString("cbKeyMifareKey.Items1")});
            resources.ApplyResources(this.cbKeyMifareKey, "cbKeyMifareKey");
            this.cbKeyMifareKey.Name = "cbKeyMifareKey";
            // 
            // cbKeyMifareBlock16
            // 
            this.cbKeyMifareBlock16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareBlock16.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyMifareBlock16, "cbKeyMifareBlock16");
            this.cbKeyMifareBlock16.Name = "cbKeyMifareBlock16";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // cbKeyMifareSector
            // 
            this.cbKeyMifareSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareSector.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyMifareSector, "cbKeyMifareSector");
            this.cbKeyMifareSector.Name = "cbKeyMifareSector";
            // 
            // cbKeyMifareBlock
            // 
            this.cbKeyMifareBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareBlock.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyMifareBlock, "cbKeyMifareBlock");
            this.cbKeyMifareBlock.Name = "cbKeyMifareBlock";
            // 
            // tpMifarePlus
            // 
            this.tpMifarePlus.Controls.Add(this.tbMifarePlusKey);
            this.tpMifarePlus.Controls.Add(this.cbMifarePlusKey);
            this.tpMifarePlus.Controls.Add(this.label46);
            this.tpMifarePlus.Controls.Add(this.label48);
            this.tpMifarePlus.Controls.Add(this.label49);
            this.tpMifarePlus.Controls.Add(this.cbMifarePlusBlock);
            this.tpMifarePlus.Controls.Add(this.cbMifarePlusBlock16);
            this.tpMifarePlus.Controls.Add(this.label50);
            this.tpMifarePlus.Controls.Add(this.cbMifarePlusSector);
            resources.ApplyResources(this.tpMifarePlus, "tpMifarePlus");
            this.tpMifarePlus.Name = "tpMifarePlus";
            this.tpMifarePlus.UseVisualStyleBackColor = true;
            this.tpMifarePlus.Click += new System.EventHandler(this.tpMifarePlus_Click);
            // 
            // cbMifarePlusKey
            // 
            this.cbMifarePlusKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMifarePlusKey.FormattingEnabled = true;
            this.cbMifarePlusKey.Items.AddRange(new object[] {
            resources.GetString("cbMifarePlusKey.Items"),
            resources.GetString("cbMifarePlusKey.Items1")});
            resources.ApplyResources(this.cbMifarePlusKey, "cbMifarePlusKey");
            this.cbMifarePlusKey.Name = "cbMifarePlusKey";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // cbMifarePlusBlock
            // 
            this.cbMifarePlusBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMifarePlusBlock.FormattingEnabled = true;
            resources.ApplyResources(this.cbMifarePlusBlock, "cbMifarePlusBlock");
            this.cbMifarePlusBlock.Name = "cbMifarePlusBlock";
            // 
            // cbMifarePlusBlock16
            // 
            this.cbMifarePlusBlock16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMifarePlusBlock16.FormattingEnabled = true;
            resources.ApplyResources(this.cbMifarePlusBlock16, "cbMifarePlusBlock16");
            this.cbMifarePlusBlock16.Name = "cbMifarePlusBlock16";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // cbMifarePlusSector
            // 
            this.cbMifarePlusSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMifarePlusSector.FormattingEnabled = true;
            resources.ApplyResources(this.cbMifarePlusSector, "cbMifarePlusSector");
            this.cbMifarePlusSector.Name = "cbMifarePlusSector";
            // 
            // tpUltralight
            // 
            this.tpUltralight.Controls.Add(this.label31);
            this.tpUltralight.Controls.Add(this.label28);
            this.tpUltralight.Controls.Add(this.cbKeyMifareULPage);
            this.tpUltralight.Controls.Add(this.cbKeyMifareULBlock);
            resources.ApplyResources(this.tpUltralight, "tpUltralight");
            this.tpUltralight.Name = "tpUltralight";
            this.tpUltralight.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // cbKeyMifareULPage
            // 
            this.cbKeyMifareULPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareULPage.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyMifareULPage, "cbKeyMifareULPage");
            this.cbKeyMifareULPage.Name = "cbKeyMifareULPage";
            // 
            // cbKeyMifareULBlock
            // 
            this.cbKeyMifareULBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMifareULBlock.FormattingEnabled = true;
            resources.ApplyResources(this.cbKeyMifareULBlock, "cbKeyMifareULBlock");
            this.cbKeyMifareULBlock.Name = "cbKeyMifareULBlock";
            // 
            // tpInfineon
            // 
            this.tpInfineon.Controls.Add(this.tbCipurseKey);
            this.tpInfineon.Controls.Add(this.tbCipurseFile);
            this.tpInfineon.Controls.Add(this.tbCipurseADF);
            this.tpInfineon.Controls.Add(this.label41);
            this.tpInfineon.Controls.Add(this.label51);
            this.tpInfineon.Controls.Add(this.lbCipurseEForSFID);
            this.tpInfineon.Controls.Add(this.cbCipurseSFID);
            resources.ApplyResources(this.tpInfineon, "tpInfineon");
            this.tpInfineon.Name = "tpInfineon";
            this.tpInfineon.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // lbCipurseEForSFID
            // 
            resources.ApplyResources(this.lbCipurseEForSFID, "lbCipurseEForSFID");
            this.lbCipurseEForSFID.Name = "lbCipurseEForSFID";
            // 
            // cbCipurseSFID
            // 
            resources.ApplyResources(this.cbCipurseSFID, "cbCipurseSFID");
            this.cbCipurseSFID.Name = "cbCipurseSFID";
            this.cbCipurseSFID.UseVisualStyleBackColor = true;
            // 
            // btnKeyActivate
            // 
            this.btnKeyActivate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnKeyActivate, "btnKeyActivate");
            this.btnKeyActivate.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnKeyActivate.Image = global::ReaderConfigurator.Properties.Resources.activation_icon;
            this.btnKeyActivate.Name = "btnKeyActivate";
            this.btnKeyActivate.UseVisualStyleBackColor = false;
            // 
            // btnKeySave
            // 
            this.btnKeySave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnKeySave, "btnKeySave");
            this.btnKeySave.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnKeySave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnKeySave.Name = "btnKeySave";
            this.btnKeySave.UseVisualStyleBackColor = false;
            this.btnKeySave.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // btnKeyReset
            // 
            this.btnKeyReset.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnKeyReset, "btnKeyReset");
            this.btnKeyReset.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnKeyReset.Name = "btnKeyReset";
            this.btnKeyReset.UseVisualStyleBackColor = false;
            this.btnKeyReset.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // gbBankCards
            // 
            resources.ApplyResources(this.gbBankCards, "gbBankCards");
            this.gbBankCards.Controls.Add(this.hbBankBytes);
            this.gbBankCards.Controls.Add(this.btnBankFormatCancel);
            this.gbBankCards.Controls.Add(this.lbBankByteFormat);
            this.gbBankCards.Controls.Add(this.btnBankFormatSave);
            this.gbBankCards.Controls.Add(this.cbAcceptBank);
            this.gbBankCards.Controls.Add(this.cbBankFormat);
            this.gbBankCards.Controls.Add(this.label73);
            this.gbBankCards.Controls.Add(this.cbBankReverse);
            this.gbBankCards.Controls.Add(this.label71);
            this.gbBankCards.Controls.Add(this.nudBankLength);
            this.gbBankCards.Name = "gbBankCards";
            this.gbBankCards.TabStop = false;
            // 
            // btnBankFormatCancel
            // 
            this.btnBankFormatCancel.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnBankFormatCancel, "btnBankFormatCancel");
            this.btnBankFormatCancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBankFormatCancel.Name = "btnBankFormatCancel";
            this.btnBankFormatCancel.UseVisualStyleBackColor = false;
            this.btnBankFormatCancel.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // lbBankByteFormat
            // 
            resources.ApplyResources(this.lbBankByteFormat, "lbBankByteFormat");
            this.lbBankByteFormat.Name = "lbBankByteFormat";
            // 
            // btnBankFormatSave
            // 
            this.btnBankFormatSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnBankFormatSave, "btnBankFormatSave");
            this.btnBankFormatSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBankFormatSave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnBankFormatSave.Name = "btnBankFormatSave";
            this.btnBankFormatSave.UseVisualStyleBackColor = false;
            this.btnBankFormatSave.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // cbAcceptBank
            // 
            resources.ApplyResources(this.cbAcceptBank, "cbAcceptBank");
            this.cbAcceptBank.Name = "cbAcceptBank";
            this.cbAcceptBank.UseVisualStyleBackColor = true;
            // 
            // cbBankFormat
            // 
            this.cbBankFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBankFormat.FormattingEnabled = true;
            this.cbBankFormat.Items.AddRange(new object[] {
            resources.GetString("cbBankFormat.Items"),
            resources.GetString("cbBankFormat.Items1")});
            resources.ApplyResources(this.cbBankFormat, "cbBankFormat");
            this.cbBankFormat.Name = "cbBankFormat";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // cbBankReverse
            // 
            resources.ApplyResources(this.cbBankReverse, "cbBankReverse");
            this.cbBankReverse.Name = "cbBankReverse";
            this.cbBankReverse.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // nudBankLength
            // 
            resources.ApplyResources(this.nudBankLength, "nudBankLength");
            this.nudBankLength.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBankLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBankLength.Name = "nudBankLength";
            this.nudBankLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbCryptoCards
            // 
            resources.ApplyResources(this.gbCryptoCards, "gbCryptoCards");
            this.gbCryptoCards.Controls.Add(this.hbSecuredBytes);
            this.gbCryptoCards.Controls.Add(this.btnClearEncrypted);
            this.gbCryptoCards.Controls.Add(this.btnSaveEncrypted);
            this.gbCryptoCards.Controls.Add(this.lbCryptoByteFormat);
            this.gbCryptoCards.Controls.Add(this.cbCryptoFormat);
            this.gbCryptoCards.Controls.Add(this.label72);
            this.gbCryptoCards.Controls.Add(this.cbCryptoReverse);
            this.gbCryptoCards.Controls.Add(this.label70);
            this.gbCryptoCards.Controls.Add(this.nudCypherLength);
            this.gbCryptoCards.Name = "gbCryptoCards";
            this.gbCryptoCards.TabStop = false;
            // 
            // btnClearEncrypted
            // 
            this.btnClearEncrypted.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnClearEncrypted, "btnClearEncrypted");
            this.btnClearEncrypted.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClearEncrypted.Name = "btnClearEncrypted";
            this.btnClearEncrypted.UseVisualStyleBackColor = false;
            this.btnClearEncrypted.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
            // 
            // btnSaveEncrypted
            // 
            this.btnSaveEncrypted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnSaveEncrypted, "btnSaveEncrypted");
            this.btnSaveEncrypted.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveEncrypted.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
            this.btnSaveEncrypted.Name = "btnSaveEncrypted";
            this.btnSaveEncrypted.UseVisualStyleBackColor = false;
            this.btnSaveEncrypted.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
            // 
            // lbCryptoByteFormat
            // 
            resources.ApplyResources(this.lbCryptoByteFormat, "lbCryptoByteFormat");
            this.lbCryptoByteFormat.Name = "lbCryptoByteFormat";
            // 
            // cbCryptoFormat
            // 
            this.cbCryptoFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCryptoFormat.FormattingEnabled = true;
            this.cbCryptoFormat.Items.AddRange(new object[] {
            resources.GetString("cbCryptoFormat.Items"),
            resources.GetString("cbCryptoFormat.Items1")});
            resources.ApplyResources(this.cbCryptoFormat, "cbCryptoFormat");
            this.cbCryptoFormat.Name = "cbCryptoFormat";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // cbCryptoReverse
            // 
            resources.ApplyResources(this.cbCryptoReverse, "cbCryptoReverse");
            this.cbCryptoReverse.Name = "cbCryptoReverse";
            this.cbCryptoReverse.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // nudCypherLength
            // 
            resources.ApplyResources(this.nudCypherLength, "nudCypherLength");
            this.nudCypherLength.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCypherLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCypherLength.Name = "nudCypherLength";
            this.nudCypherLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tpProgramCards
            // 
            this.tpProgramCards.Controls.Add(this.nudLength);
            this.tpProgramCards.Controls.Add(this.tbDecimalRecord);
            this.tpProgramCards.Controls.Add(this.tbProgNewItem);
            this.tpProgramCards.Controls.Add(this.panelWaitNextCard);
            this.tpProgramCards.Controls.Add(this.panelSelectedRecord);
            this.tpProgramCards.Controls.Add(this.panelProgramCardFound);
            this.tpProgramCards.Controls.Add(this.tbProgParameters);
            this.tpProgramCards.Controls.Add(this.cbProgrammingCardType);
            this.tpProgramCards.Controls.Add(this.panelProgrammingWaitForCard);
            this.tpProgramCards.Controls.Add(this.lbDecLength);
            this.tpProgramCards.Controls.Add(this.label80);
            this.tpProgramCards.Controls.Add(this.cbInputBase);
            this.tpProgramCards.Controls.Add(this.lbCryptoWriteData);
            this.tpProgramCards.Controls.Add(this.tbSystemKey);
            this.tpProgramCards.Controls.Add(this.btnProgClearItems);
            this.tpProgramCards.Controls.Add(this.btnProgAddRec);
            this.tpProgramCards.Controls.Add(this.btnProgEditParams);
            this.tpProgramCards.Controls.Add(this.lbCryptoDataMode);
            this.tpProgramCards.Controls.Add(this.btnGenerateKey);
            this.tpProgramCards.Controls.Add(this.checkCipurse);
            this.tpProgramCards.Controls.Add(this.label29);
            this.tpProgramCards.Controls.Add(this.btnDataImport);
            this.tpProgramCards.Controls.Add(this.btnProgDbExport);
            this.tpProgramCards.Controls.Add(this.lbSuccess);
            this.tpProgramCards.Controls.Add(this.lbProgAllData);
            this.tpProgramCards.Controls.Add(this.panelWriteCard);
            resources.ApplyResources(this.tpProgramCards, "tpProgramCards");
            this.tpProgramCards.Name = "tpProgramCards";
            this.tpProgramCards.UseVisualStyleBackColor = true;
            this.tpProgramCards.Click += new System.EventHandler(this.tpProgramCards_Click);
            // 
            // panelWaitNextCard
            // 
            this.panelWaitNextCard.Controls.Add(this.label66);
            this.panelWaitNextCard.Controls.Add(this.pictureBox7);
            resources.ApplyResources(this.panelWaitNextCard, "panelWaitNextCard");
            this.panelWaitNextCard.Name = "panelWaitNextCard";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::ReaderConfigurator.Properties.Resources.icon_card;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // panelSelectedRecord
            // 
            this.panelSelectedRecord.Controls.Add(this.pictureBox8);
            this.panelSelectedRecord.Controls.Add(this.label59);
            this.panelSelectedRecord.Controls.Add(this.lbProgNowCoding);
            resources.ApplyResources(this.panelSelectedRecord, "panelSelectedRecord");
            this.panelSelectedRecord.Name = "panelSelectedRecord";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::ReaderConfigurator.Properties.Resources.arrow_right;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // lbProgNowCoding
            // 
            resources.ApplyResources(this.lbProgNowCoding, "lbProgNowCoding");
            this.lbProgNowCoding.Name = "lbProgNowCoding";
            // 
            // panelProgramCardFound
            // 
            this.panelProgramCardFound.Controls.Add(this.lbIsCardWritten);
            this.panelProgramCardFound.Controls.Add(this.label63);
            resources.ApplyResources(this.panelProgramCardFound, "panelProgramCardFound");
            this.panelProgramCardFound.Name = "panelProgramCardFound";
            // 
            // lbIsCardWritten
            // 
            resources.ApplyResources(this.lbIsCardWritten, "lbIsCardWritten");
            this.lbIsCardWritten.Name = "lbIsCardWritten";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // tbProgParameters
            // 
            resources.ApplyResources(this.tbProgParameters, "tbProgParameters");
            this.tbProgParameters.Name = "tbProgParameters";
            this.tbProgParameters.ReadOnly = true;
            // 
            // cbProgrammingCardType
            // 
            this.cbProgrammingCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProgrammingCardType.FormattingEnabled = true;
            resources.ApplyResources(this.cbProgrammingCardType, "cbProgrammingCardType");
            this.cbProgrammingCardType.Name = "cbProgrammingCardType";
            // 
            // panelProgrammingWaitForCard
            // 
            this.panelProgrammingWaitForCard.Controls.Add(this.pictureBox6);
            this.panelProgrammingWaitForCard.Controls.Add(this.label65);
            resources.ApplyResources(this.panelProgrammingWaitForCard, "panelProgrammingWaitForCard");
            this.panelProgrammingWaitForCard.Name = "panelProgrammingWaitForCard";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::ReaderConfigurator.Properties.Resources.icon_card;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // lbDecLength
            // 
            resources.ApplyResources(this.lbDecLength, "lbDecLength");
            this.lbDecLength.Name = "lbDecLength";
            // 
            // ExportDialog
            // 
            this.ExportDialog.DefaultExt = "csv";
            // 
            // USBExportDialog
            // 
            this.USBExportDialog.DefaultExt = "xml";
            this.USBExportDialog.Filter = "XML|*.xml";
        }
    }
}
