namespace ReaderConfigurator
{
    partial class MainForm
    {
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // cbInputBase
            // 
            this.cbInputBase.FormattingEnabled = true;
            resources.ApplyResources(this.cbInputBase, "cbInputBase");
            this.cbInputBase.Name = "cbInputBase";
            // 
            // lbCryptoWriteData
            // 
            resources.ApplyResources(this.lbCryptoWriteData, "lbCryptoWriteData");
            this.lbCryptoWriteData.Name = "lbCryptoWriteData";
            // 
            // tbSystemKey
            // 
            resources.ApplyResources(this.tbSystemKey, "tbSystemKey");
            this.tbSystemKey.Name = "tbSystemKey";
            this.tbSystemKey.Validating += new System.ComponentModel.CancelEventHandler(this.tbHex_Validating);
            // 
            // btnProgClearItems
            // 
            this.btnProgClearItems.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnProgClearItems, "btnProgClearItems");
            this.btnProgClearItems.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnProgClearItems.Name = "btnProgClearItems";
            this.btnProgClearItems.UseVisualStyleBackColor = false;
            // 
            // btnProgAddRec
            // 
            this.btnProgAddRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnProgAddRec, "btnProgAddRec");
            this.btnProgAddRec.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnProgAddRec.Name = "btnProgAddRec";
            this.btnProgAddRec.UseVisualStyleBackColor = false;
            // 
            // btnProgEditParams
            // 
            resources.ApplyResources(this.btnProgEditParams, "btnProgEditParams");
            this.btnProgEditParams.Name = "btnProgEditParams";
            this.btnProgEditParams.UseVisualStyleBackColor = true;
            // 
            // lbCryptoDataMode
            // 
            resources.ApplyResources(this.lbCryptoDataMode, "lbCryptoDataMode");
            this.lbCryptoDataMode.Name = "lbCryptoDataMode";
            // 
            // btnGenerateKey
            // 
            resources.ApplyResources(this.btnGenerateKey, "btnGenerateKey");
            this.btnGenerateKey.Name = "btnGenerateKey";
            this.btnGenerateKey.UseVisualStyleBackColor = true;
            // 
            // checkCipurse
            // 
            resources.ApplyResources(this.checkCipurse, "checkCipurse");
            this.checkCipurse.Name = "checkCipurse";
            this.checkCipurse.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // btnDataImport
            // 
            this.btnDataImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnDataImport, "btnDataImport");
            this.btnDataImport.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDataImport.Image = global::ReaderConfigurator.Properties.Resources.Import_icon;
            this.btnDataImport.Name = "btnDataImport";
            this.btnDataImport.UseVisualStyleBackColor = false;
            // 
            // btnProgDbExport
            // 
            this.btnProgDbExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnProgDbExport, "btnProgDbExport");
            this.btnProgDbExport.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnProgDbExport.Image = global::ReaderConfigurator.Properties.Resources.export_icon;
            this.btnProgDbExport.Name = "btnProgDbExport";
            this.btnProgDbExport.UseVisualStyleBackColor = false;
            // 
            // lbSuccess
            // 
            resources.ApplyResources(this.lbSuccess, "lbSuccess");
            this.lbSuccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.lbSuccess.Name = "lbSuccess";
            // 
            // lbProgAllData
            // 
            this.lbProgAllData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lbProgAllData.HideSelection = false;
            resources.ApplyResources(this.lbProgAllData, "lbProgAllData");
            this.lbProgAllData.Name = "lbProgAllData";
            this.lbProgAllData.UseCompatibleStateImageBehavior = false;
            this.lbProgAllData.View = System.Windows.Forms.View.List;
            // 
            // panelWriteCard
            // 
            this.panelWriteCard.Controls.Add(this.btnProgCommit);
            this.panelWriteCard.Controls.Add(this.pbCardPut);
            resources.ApplyResources(this.panelWriteCard, "panelWriteCard");
            this.panelWriteCard.Name = "panelWriteCard";
            // 
            // btnProgCommit
            // 
            this.btnProgCommit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnProgCommit, "btnProgCommit");
            this.btnProgCommit.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnProgCommit.Image = global::ReaderConfigurator.Properties.Resources.arrow_right;
            this.btnProgCommit.Name = "btnProgCommit";
            this.btnProgCommit.UseVisualStyleBackColor = false;
            // 
            // pbCardPut
            // 
            this.pbCardPut.Image = global::ReaderConfigurator.Properties.Resources.icon_card;
            resources.ApplyResources(this.pbCardPut, "pbCardPut");
            this.pbCardPut.Name = "pbCardPut";
            this.pbCardPut.TabStop = false;
            // 
            // tpSecureMode
            // 
            resources.ApplyResources(this.tpSecureMode, "tpSecureMode");
            this.tpSecureMode.Name = "tpSecureMode";
            this.tpSecureMode.UseVisualStyleBackColor = true;
            // 
            // tpReadKeys
            // 
            this.tpReadKeys.Controls.Add(this.tbCardDesc);
            this.tpReadKeys.Controls.Add(this.gbProgMasterCard);
            this.tpReadKeys.Controls.Add(this.gbProgCardParameters);
            resources.ApplyResources(this.tpReadKeys, "tpReadKeys");
            this.tpReadKeys.Name = "tpReadKeys";
            this.tpReadKeys.UseVisualStyleBackColor = true;
            // 
            // tbCardDesc
            // 
            resources.ApplyResources(this.tbCardDesc, "tbCardDesc");
            this.tbCardDesc.Name = "tbCardDesc";
            this.tbCardDesc.ReadOnly = true;
            // 
            // gbProgMasterCard
            // 
            this.gbProgMasterCard.Controls.Add(this.label30);
            this.gbProgMasterCard.Controls.Add(this.tbCode);
            this.gbProgMasterCard.Controls.Add(this.btnPwdCheck);
            resources.ApplyResources(this.gbProgMasterCard, "gbProgMasterCard");
            this.gbProgMasterCard.Name = "gbProgMasterCard";
            this.gbProgMasterCard.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // tbCode
            // 
            resources.ApplyResources(this.tbCode, "tbCode");
            this.tbCode.Name = "tbCode";
            // 
            // btnPwdCheck
            // 
            this.btnPwdCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.btnPwdCheck.ForeColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnPwdCheck, "btnPwdCheck");
            this.btnPwdCheck.Name = "btnPwdCheck";
            this.btnPwdCheck.UseVisualStyleBackColor = false;
            // 
            // gbProgCardParameters
            // 
            this.gbProgCardParameters.Controls.Add(this.lbCardType);
            this.gbProgCardParameters.Controls.Add(this.lbUID);
            this.gbProgCardParameters.Controls.Add(this.label47);
            this.gbProgCardParameters.Controls.Add(this.label45);
            this.gbProgCardParameters.Controls.Add(this.label44);
            resources.ApplyResources(this.gbProgCardParameters, "gbProgCardParameters");
            this.gbProgCardParameters.Name = "gbProgCardParameters";
            this.gbProgCardParameters.TabStop = false;
            // 
            // lbCardType
            // 
            resources.ApplyResources(this.lbCardType, "lbCardType");
            this.lbCardType.Name = "lbCardType";
            // 
            // lbUID
            // 
            resources.ApplyResources(this.lbUID, "lbUID");
            this.lbUID.Name = "lbUID";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // tpSoftware
            // 
            this.tpSoftware.Controls.Add(this.btnZ2);
            resources.ApplyResources(this.tpSoftware, "tpSoftware");
            this.tpSoftware.Name = "tpSoftware";
            this.tpSoftware.UseVisualStyleBackColor = true;
            // 
            // btnZ2
            // 
            this.btnZ2.BackColor = System.Drawing.SystemColors.Highlight;
            resources.ApplyResources(this.btnZ2, "btnZ2");
            this.btnZ2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnZ2.Name = "btnZ2";
            this.btnZ2.UseVisualStyleBackColor = false;
            // 
            // panelWaiter
            // 
            this.panelWaiter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.panelWaiter.Controls.Add(this.pictureBox4);
            this.panelWaiter.Controls.Add(this.pictureBox1);
            this.panelWaiter.Controls.Add(this.labelWaiter);
            resources.ApplyResources(this.panelWaiter, "panelWaiter");
            this.panelWaiter.Name = "panelWaiter";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::ReaderConfigurator.Properties.Resources.Group_2591;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ReaderConfigurator.Properties.Resources.spinner;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelWaiter
            // 
            resources.ApplyResources(this.labelWaiter, "labelWaiter");
            this.labelWaiter.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelWaiter.Name = "labelWaiter";
            // 
            // cmsWorkMode
            // 
            this.cmsWorkMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.USBToolStripMenuItem,
            this.WiegandToolStripMenuItem});
            this.cmsWorkMode.Name = "cmsWorkMode";
            resources.ApplyResources(this.cmsWorkMode, "cmsWorkMode");
            // 
            // USBToolStripMenuItem
            // 
            this.USBToolStripMenuItem.Name = "USBToolStripMenuItem";
            resources.ApplyResources(this.USBToolStripMenuItem, "USBToolStripMenuItem");
            this.USBToolStripMenuItem.Click += new System.EventHandler(this.USBToolStripMenuItem_Click);
            // 
            // WiegandToolStripMenuItem
            // 
            this.WiegandToolStripMenuItem.Name = "WiegandToolStripMenuItem";
            resources.ApplyResources(this.WiegandToolStripMenuItem, "WiegandToolStripMenuItem");
            this.WiegandToolStripMenuItem.Click += new System.EventHandler(this.WiegandToolStripMenuItem_Click);
            // 
            // labelNotFound
            // 
            resources.ApplyResources(this.labelNotFound, "labelNotFound");
            this.labelNotFound.Name = "labelNotFound";
            // 
            // panelNotFound
            // 
            this.panelNotFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.panelNotFound.Controls.Add(this.labelNotFound);
            this.panelNotFound.Controls.Add(this.pictureBox3);
            this.panelNotFound.Controls.Add(this.pictureBox2);
            this.panelNotFound.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.panelNotFound, "panelNotFound");
            this.panelNotFound.Name = "panelNotFound";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::ReaderConfigurator.Properties.Resources.Group_2591;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::ReaderConfigurator.Properties.Resources.spinner;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panelStarter
            // 
            this.panelStarter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.panelStarter.Controls.Add(this.btnWiegand);
            this.panelStarter.Controls.Add(this.btnUSB);
            this.panelStarter.Controls.Add(this.pictureBox5);
            resources.ApplyResources(this.panelStarter, "panelStarter");
            this.panelStarter.Name = "panelStarter";
            // 
            // btnWiegand
            // 
            this.btnWiegand.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnWiegand.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnWiegand.FlatAppearance.BorderSize = 0;
            this.btnWiegand.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.btnWiegand.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.btnWiegand, "btnWiegand");
            this.btnWiegand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnWiegand.Image = global::ReaderConfigurator.Properties.Resources.Wiegand1;
            this.btnWiegand.Name = "btnWiegand";
            this.btnWiegand.UseVisualStyleBackColor = false;
            this.btnWiegand.Click += new System.EventHandler(this.ChoseProtocol_Click);
            this.btnWiegand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWiegand_MouseDown);
            this.btnWiegand.MouseEnter += new System.EventHandler(this.btnWiegand_MouseEnter);
            this.btnWiegand.MouseLeave += new System.EventHandler(this.btnWiegand_MouseLeave);
            // 
            // btnUSB
            // 
            resources.ApplyResources(this.btnUSB, "btnUSB");
            this.btnUSB.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnUSB.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUSB.FlatAppearance.BorderSize = 0;
            this.btnUSB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.btnUSB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
            this.btnUSB.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnUSB.Image = global::ReaderConfigurator.Properties.Resources.USB1;
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.UseVisualStyleBackColor = false;
            this.btnUSB.Click += new System.EventHandler(this.ChoseProtocol_Click);
            this.btnUSB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUSB_MouseDown);
            this.btnUSB.MouseEnter += new System.EventHandler(this.btnUSB_MouseEnter);
            this.btnUSB.MouseLeave += new System.EventHandler(this.btnUSB_MouseLeave);
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::ReaderConfigurator.Properties.Resources.Group_2591;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // readerPingTimer
            // 
            this.readerPingTimer.Interval = 1000;
            // 
            // USBImportDialog
            // 
            this.USBImportDialog.FileName = "openFileDialog1";
            // 
            // nudSecurityKeySize2
            // 
            resources.ApplyResources(this.nudSecurityKeySize2, "nudSecurityKeySize2");
            this.nudSecurityKeySize2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSecurityKeySize2.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudSecurityKeySize2.Name = "nudSecurityKeySize2";
            this.nudSecurityKeySize2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudSecurityKeySize3
            // 
            resources.ApplyResources(this.nudSecurityKeySize3, "nudSecurityKeySize3");
            this.nudSecurityKeySize3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSecurityKeySize3.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudSecurityKeySize3.Name = "nudSecurityKeySize3";
            this.nudSecurityKeySize3.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudSecurityKeySize
            // 
            resources.ApplyResources(this.nudSecurityKeySize, "nudSecurityKeySize");
            this.nudSecurityKeySize.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSecurityKeySize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudSecurityKeySize.Name = "nudSecurityKeySize";
            this.nudSecurityKeySize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudSecurityKeySize1
            // 
            resources.ApplyResources(this.nudSecurityKeySize1, "nudSecurityKeySize1");
            this.nudSecurityKeySize1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSecurityKeySize1.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudSecurityKeySize1.Name = "nudSecurityKeySize1";
            this.nudSecurityKeySize1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // palettePanel20
            // 
            this.palettePanel20.BackColor = System.Drawing.Color.White;
            this.palettePanel20.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel20, "palettePanel20");
            this.palettePanel20.Name = "palettePanel20";
            // 
            // palettePanel21
            // 
            this.palettePanel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.palettePanel21.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel21, "palettePanel21");
            this.palettePanel21.Name = "palettePanel21";
            // 
            // palettePanel22
            // 
            this.palettePanel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.palettePanel22.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel22, "palettePanel22");
            this.palettePanel22.Name = "palettePanel22";
            // 
            // palettePanel23
            // 
            this.palettePanel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.palettePanel23.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel23, "palettePanel23");
            this.palettePanel23.Name = "palettePanel23";
            // 
            // palettePanel24
            // 
            this.palettePanel24.BackColor = System.Drawing.Color.Cyan;
            this.palettePanel24.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel24, "palettePanel24");
            this.palettePanel24.Name = "palettePanel24";
            // 
            // palettePanel25
            // 
            this.palettePanel25.BackColor = System.Drawing.Color.Magenta;
            this.palettePanel25.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel25, "palettePanel25");
            this.palettePanel25.Name = "palettePanel25";
            // 
            // palettePanel26
            // 
            this.palettePanel26.BackColor = System.Drawing.Color.Yellow;
            this.palettePanel26.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel26, "palettePanel26");
            this.palettePanel26.Name = "palettePanel26";
            // 
            // palettePanel27
            // 
            this.palettePanel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.palettePanel27.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel27, "palettePanel27");
            this.palettePanel27.Name = "palettePanel27";
            // 
            // palettePanel28
            // 
            this.palettePanel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.palettePanel28.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel28, "palettePanel28");
            this.palettePanel28.Name = "palettePanel28";
            // 
            // palettePanel29
            // 
            this.palettePanel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.palettePanel29.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel29, "palettePanel29");
            this.palettePanel29.Name = "palettePanel29";
            // 
            // palettePanel30
            // 
            this.palettePanel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.palettePanel30.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel30, "palettePanel30");
            this.palettePanel30.Name = "palettePanel30";
            // 
            // palettePanel31
            // 
            this.palettePanel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.palettePanel31.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel31, "palettePanel31");
            this.palettePanel31.Name = "palettePanel31";
            // 
            // palettePanel32
            // 
            this.palettePanel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.palettePanel32.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel32, "palettePanel32");
            this.palettePanel32.Name = "palettePanel32";
            // 
            // palettePanel33
            // 
            this.palettePanel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.palettePanel33.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel33, "palettePanel33");
            this.palettePanel33.Name = "palettePanel33";
            // 
            // palettePanel34
            // 
            this.palettePanel34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.palettePanel34.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel34, "palettePanel34");
            this.palettePanel34.Name = "palettePanel34";
            // 
            // palettePanel35
            // 
            this.palettePanel35.BackColor = System.Drawing.Color.Blue;
            this.palettePanel35.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel35, "palettePanel35");
            this.palettePanel35.Name = "palettePanel35";
            // 
            // palettePanel36
            // 
            this.palettePanel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.palettePanel36.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel36, "palettePanel36");
            this.palettePanel36.Name = "palettePanel36";
            // 
            // palettePanel37
            // 
            this.palettePanel37.BackColor = System.Drawing.Color.Lime;
            this.palettePanel37.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel37, "palettePanel37");
            this.palettePanel37.Name = "palettePanel37";
            // 
            // palettePanel38
            // 
            this.palettePanel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.palettePanel38.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel38, "palettePanel38");
            this.palettePanel38.Name = "palettePanel38";
            // 
            // palettePanel39
            // 
            this.palettePanel39.BackColor = System.Drawing.Color.Red;
            this.palettePanel39.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel39, "palettePanel39");
            this.palettePanel39.Name = "palettePanel39";
            // 
            // tbMifareKey0
            // 
            resources.ApplyResources(this.tbMifareKey0, "tbMifareKey0");
            this.tbMifareKey0.Name = "tbMifareKey0";
            // 
            // tbMifarePlusKey0
            // 
            resources.ApplyResources(this.tbMifarePlusKey0, "tbMifarePlusKey0");
            this.tbMifarePlusKey0.Name = "tbMifarePlusKey0";
            // 
            // tbCipurseKey0
            // 
            resources.ApplyResources(this.tbCipurseKey0, "tbCipurseKey0");
            this.tbCipurseKey0.Name = "tbCipurseKey0";
            // 
            // tbEF0
            // 
            resources.ApplyResources(this.tbEF0, "tbEF0");
            this.tbEF0.Name = "tbEF0";
            // 
            // tbADF0
            // 
            resources.ApplyResources(this.tbADF0, "tbADF0");
            this.tbADF0.Name = "tbADF0";
            // 
            // tbMifareKey1
            // 
            resources.ApplyResources(this.tbMifareKey1, "tbMifareKey1");
            this.tbMifareKey1.Name = "tbMifareKey1";
            // 
            // tbMifarePlusKey1
            // 
            resources.ApplyResources(this.tbMifarePlusKey1, "tbMifarePlusKey1");
            this.tbMifarePlusKey1.Name = "tbMifarePlusKey1";
            // 
            // tbCipurseKey1
            // 
            resources.ApplyResources(this.tbCipurseKey1, "tbCipurseKey1");
            this.tbCipurseKey1.Name = "tbCipurseKey1";
            // 
            // tbCipurseFile1
            // 
            resources.ApplyResources(this.tbCipurseFile1, "tbCipurseFile1");
            this.tbCipurseFile1.Name = "tbCipurseFile1";
            // 
            // tbCipurseADF1
            // 
            resources.ApplyResources(this.tbCipurseADF1, "tbCipurseADF1");
            this.tbCipurseADF1.Name = "tbCipurseADF1";
            // 
            // tbMifareKey3
            // 
            resources.ApplyResources(this.tbMifareKey3, "tbMifareKey3");
            this.tbMifareKey3.Name = "tbMifareKey3";
            // 
            // tbMifarePlusKey3
            // 
            resources.ApplyResources(this.tbMifarePlusKey3, "tbMifarePlusKey3");
            this.tbMifarePlusKey3.Name = "tbMifarePlusKey3";
            // 
            // tbCipurseKey3
            // 
            resources.ApplyResources(this.tbCipurseKey3, "tbCipurseKey3");
            this.tbCipurseKey3.Name = "tbCipurseKey3";
            // 
            // tbCipurseFile3
            // 
            resources.ApplyResources(this.tbCipurseFile3, "tbCipurseFile3");
            this.tbCipurseFile3.Name = "tbCipurseFile3";
            // 
            // tbCipurseADF3
            // 
            resources.ApplyResources(this.tbCipurseADF3, "tbCipurseADF3");
            this.tbCipurseADF3.Name = "tbCipurseADF3";
            // 
            // tbMifareKey2
            // 
            resources.ApplyResources(this.tbMifareKey2, "tbMifareKey2");
            this.tbMifareKey2.Name = "tbMifareKey2";
            // 
            // tbMifarePlusKey2
            // 
            resources.ApplyResources(this.tbMifarePlusKey2, "tbMifarePlusKey2");
            this.tbMifarePlusKey2.Name = "tbMifarePlusKey2";
            // 
            // tbCipurseKey2
            // 
            resources.ApplyResources(this.tbCipurseKey2, "tbCipurseKey2");
            this.tbCipurseKey2.Name = "tbCipurseKey2";
            // 
            // tbCipurseFile2
            // 
            resources.ApplyResources(this.tbCipurseFile2, "tbCipurseFile2");
            this.tbCipurseFile2.Name = "tbCipurseFile2";
            // 
            // tbCipurseADF2
            // 
            resources.ApplyResources(this.tbCipurseADF2, "tbCipurseADF2");
            this.tbCipurseADF2.Name = "tbCipurseADF2";
            // 
            // numericSoundVolumeHF
            // 
            resources.ApplyResources(this.numericSoundVolumeHF, "numericSoundVolumeHF");
            this.numericSoundVolumeHF.Name = "numericSoundVolumeHF";
            // 
            // numericSoundVolumePowerOn
            // 
            resources.ApplyResources(this.numericSoundVolumePowerOn, "numericSoundVolumePowerOn");
            this.numericSoundVolumePowerOn.Name = "numericSoundVolumePowerOn";
            // 
            // numericSoundVolumeLF
            // 
            resources.ApplyResources(this.numericSoundVolumeLF, "numericSoundVolumeLF");
            this.numericSoundVolumeLF.Name = "numericSoundVolumeLF";
            // 
            // palettePanel6
            // 
            this.palettePanel6.BackColor = System.Drawing.Color.White;
            this.palettePanel6.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel6, "palettePanel6");
            this.palettePanel6.Name = "palettePanel6";
            // 
            // palettePanel9
            // 
            this.palettePanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.palettePanel9.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel9, "palettePanel9");
            this.palettePanel9.Name = "palettePanel9";
            // 
            // palettePanel8
            // 
            this.palettePanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.palettePanel8.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel8, "palettePanel8");
            this.palettePanel8.Name = "palettePanel8";
            // 
            // palettePanel7
            // 
            this.palettePanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.palettePanel7.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel7, "palettePanel7");
            this.palettePanel7.Name = "palettePanel7";
            // 
            // palettePanel5
            // 
            this.palettePanel5.BackColor = System.Drawing.Color.Cyan;
            this.palettePanel5.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel5, "palettePanel5");
            this.palettePanel5.Name = "palettePanel5";
            // 
            // palettePanel4
            // 
            this.palettePanel4.BackColor = System.Drawing.Color.Magenta;
            this.palettePanel4.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel4, "palettePanel4");
            this.palettePanel4.Name = "palettePanel4";
            // 
            // palettePanel3
            // 
            this.palettePanel3.BackColor = System.Drawing.Color.Yellow;
            this.palettePanel3.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel3, "palettePanel3");
            this.palettePanel3.Name = "palettePanel3";
            // 
            // palettePanel19
            // 
            this.palettePanel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.palettePanel19.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel19, "palettePanel19");
            this.palettePanel19.Name = "palettePanel19";
            // 
            // palettePanel18
            // 
            this.palettePanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.palettePanel18.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel18, "palettePanel18");
            this.palettePanel18.Name = "palettePanel18";
            // 
            // palettePanel17
            // 
            this.palettePanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.palettePanel17.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel17, "palettePanel17");
            this.palettePanel17.Name = "palettePanel17";
            // 
            // palettePanel16
            // 
            this.palettePanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.palettePanel16.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel16, "palettePanel16");
            this.palettePanel16.Name = "palettePanel16";
            // 
            // palettePanel15
            // 
            this.palettePanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.palettePanel15.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel15, "palettePanel15");
            this.palettePanel15.Name = "palettePanel15";
            // 
            // palettePanel14
            // 
            this.palettePanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.palettePanel14.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel14, "palettePanel14");
            this.palettePanel14.Name = "palettePanel14";
            // 
            // palettePanel13
            // 
            this.palettePanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.palettePanel13.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel13, "palettePanel13");
            this.palettePanel13.Name = "palettePanel13";
            // 
            // palettePanel12
            // 
            this.palettePanel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.palettePanel12.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel12, "palettePanel12");
            this.palettePanel12.Name = "palettePanel12";
            // 
            // palettePanel2
            // 
            this.palettePanel2.BackColor = System.Drawing.Color.Blue;
            this.palettePanel2.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel2, "palettePanel2");
            this.palettePanel2.Name = "palettePanel2";
            // 
            // palettePanel11
            // 
            this.palettePanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.palettePanel11.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel11, "palettePanel11");
            this.palettePanel11.Name = "palettePanel11";
            // 
            // palettePanel1
            // 
            this.palettePanel1.BackColor = System.Drawing.Color.Lime;
            this.palettePanel1.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel1, "palettePanel1");
            this.palettePanel1.Name = "palettePanel1";
            // 
            // palettePanel10
            // 
            this.palettePanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.palettePanel10.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.palettePanel10, "palettePanel10");
            this.palettePanel10.Name = "palettePanel10";
            // 
            // ppRed
            // 
            this.ppRed.BackColor = System.Drawing.Color.Red;
            this.ppRed.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ppRed, "ppRed");
            this.ppRed.Name = "ppRed";
            // 
            // tbKeyMifareKey
            // 
            resources.ApplyResources(this.tbKeyMifareKey, "tbKeyMifareKey");
            this.tbKeyMifareKey.Name = "tbKeyMifareKey";
            // 
            // tbMifarePlusKey
            // 
            resources.ApplyResources(this.tbMifarePlusKey, "tbMifarePlusKey");
            this.tbMifarePlusKey.Name = "tbMifarePlusKey";
            // 
            // tbCipurseADF
            // 
            resources.ApplyResources(this.tbCipurseADF, "tbCipurseADF");
            this.tbCipurseADF.Name = "tbCipurseADF";
            // 
            // tbCipurseFile
            // 
            resources.ApplyResources(this.tbCipurseFile, "tbCipurseFile");
            this.tbCipurseFile.Name = "tbCipurseFile";
            // 
            // tbCipurseKey
            // 
            resources.ApplyResources(this.tbCipurseKey, "tbCipurseKey");
            this.tbCipurseKey.Name = "tbCipurseKey";
            // 
            // hbBankBytes
            // 
            resources.ApplyResources(this.hbBankBytes, "hbBankBytes");
            this.hbBankBytes.Name = "hbBankBytes";
            // 
            // hbSecuredBytes
            // 
            resources.ApplyResources(this.hbSecuredBytes, "hbSecuredBytes");
            this.hbSecuredBytes.Name = "hbSecuredBytes";
            // 
            // nudLength
            // 
            resources.ApplyResources(this.nudLength, "nudLength");
            this.nudLength.Name = "nudLength";
            // 
            // tbDecimalRecord
            // 
            resources.ApplyResources(this.tbDecimalRecord, "tbDecimalRecord");
            this.tbDecimalRecord.Name = "tbDecimalRecord";
            // 
            // tbProgNewItem
            // 
            resources.ApplyResources(this.tbProgNewItem, "tbProgNewItem");
            this.tbProgNewItem.Name = "tbProgNewItem";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelConfigurator);
            this.Controls.Add(this.panelNotFound);
            this.Controls.Add(this.panelLoader);
            this.Controls.Add(this.panelStarter);
            this.Controls.Add(this.panelWaiter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelLoader.ResumeLayout(false);
            this.panelConfigurator.ResumeLayout(false);
            this.panelConfigurator.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpReaderOptions.ResumeLayout(false);
            this.panelWiegand.ResumeLayout(false);
            this.panelWiegand.PerformLayout();
            this.panelWiegandProfile0.ResumeLayout(false);
            this.gbFormatWiegand.ResumeLayout(false);
            this.gbFormatWiegand.PerformLayout();
            this.panelWiegandProfile1.ResumeLayout(false);
            this.panelWiegandProfile1.PerformLayout();
            this.gbWiegand1.ResumeLayout(false);
            this.gbWiegand1.PerformLayout();
            this.panelWiegandProfile2.ResumeLayout(false);
            this.gbWiegand2.ResumeLayout(false);
            this.gbWiegand2.PerformLayout();
            this.panelWiegandProfile3.ResumeLayout(false);
            this.panelWiegandProfile3.PerformLayout();
            this.gbWiegand3.ResumeLayout(false);
            this.gbWiegand3.PerformLayout();
            this.paletteWiegand.ResumeLayout(false);
            this.paletteWiegand.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbWiegandIntensity)).EndInit();
            this.panelWiegandColor.ResumeLayout(false);
            this.panelWiegandColor.PerformLayout();
            this.panelColorRG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRGColor)).EndInit();
            this.panelColorG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGColor)).EndInit();
            this.panelColorR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRColor)).EndInit();
            this.panelColorWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitColor)).EndInit();
            this.gbProtectedMode0.ResumeLayout(false);
            this.gbProtectedMode0.PerformLayout();
            this.tcStandarts0.ResumeLayout(false);
            this.tpMifare0.ResumeLayout(false);
            this.tpMifare0.PerformLayout();
            this.tpMifarePlus0.ResumeLayout(false);
            this.tpMifarePlus0.PerformLayout();
            this.tpMifareUL0.ResumeLayout(false);
            this.tpMifareUL0.PerformLayout();
            this.tpInfineon0.ResumeLayout(false);
            this.tpInfineon0.PerformLayout();
            this.gbProtectedMode1.ResumeLayout(false);
            this.gbProtectedMode1.PerformLayout();
            this.tcStandarts1.ResumeLayout(false);
            this.tpMifare1.ResumeLayout(false);
            this.tpMifare1.PerformLayout();
            this.tpMifarePlus1.ResumeLayout(false);
            this.tpMifarePlus1.PerformLayout();
            this.tpUltralight1.ResumeLayout(false);
            this.tpUltralight1.PerformLayout();
            this.tpInfineon1.ResumeLayout(false);
            this.tpInfineon1.PerformLayout();
            this.gbProtectedMode3.ResumeLayout(false);
            this.gbProtectedMode3.PerformLayout();
            this.tcStandarts3.ResumeLayout(false);
            this.tpMifare3.ResumeLayout(false);
            this.tpMifare3.PerformLayout();
            this.tpMifarePlus3.ResumeLayout(false);
            this.tpMifarePlus3.PerformLayout();
            this.tpUltralight3.ResumeLayout(false);
            this.tpUltralight3.PerformLayout();
            this.tpInfineon3.ResumeLayout(false);
            this.tpInfineon3.PerformLayout();
            this.gbProtectedMode2.ResumeLayout(false);
            this.gbProtectedMode2.PerformLayout();
            this.tcStandarts2.ResumeLayout(false);
            this.tpMifare2.ResumeLayout(false);
            this.tpMifare2.PerformLayout();
            this.tpMifarePlus2.ResumeLayout(false);
            this.tpMifarePlus2.PerformLayout();
            this.tpUltralight2.ResumeLayout(false);
            this.tpUltralight2.PerformLayout();
            this.tpCipurse2.ResumeLayout(false);
            this.tpCipurse2.PerformLayout();
            this.panelUSB.ResumeLayout(false);
            this.panelUSB.PerformLayout();
            this.panelUSBClassicMode.ResumeLayout(false);
            this.gbFormatUID.ResumeLayout(false);
            this.gbFormatUID.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.grpSound.ResumeLayout(false);
            this.gbSoundHF.ResumeLayout(false);
            this.gbSoundHF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumeHF)).EndInit();
            this.gbSoundPowerOn.ResumeLayout(false);
            this.gbSoundPowerOn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumePowerOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundPowerOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSoundHF)).EndInit();
            this.gbSoundLF.ResumeLayout(false);
            this.gbSoundLF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoundVolumeLF)).EndInit();
            this.panelUsbColors.ResumeLayout(false);
            this.panelUsbColors.PerformLayout();
            this.panelColorError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbColorError)).EndInit();
            this.panelColorHF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbColorHF)).EndInit();
            this.panelColorLF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbColorLF)).EndInit();
            this.panelColorIdle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbColorIdle)).EndInit();
            this.panelPalette.ResumeLayout(false);
            this.panelPalette.PerformLayout();
            this.panel167.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPaletteIntensivity)).EndInit();
            this.panelUSBSecureMode.ResumeLayout(false);
            this.gbSecureDataFormatUSB.ResumeLayout(false);
            this.gbProtectedMode.ResumeLayout(false);
            this.gbProtectedMode.PerformLayout();
            this.tcStandarts.ResumeLayout(false);
            this.tpMifare.ResumeLayout(false);
            this.tpMifare.PerformLayout();
            this.tpMifarePlus.ResumeLayout(false);
            this.tpMifarePlus.PerformLayout();
            this.tpUltralight.ResumeLayout(false);
            this.tpUltralight.PerformLayout();
            this.tpInfineon.ResumeLayout(false);
            this.tpInfineon.PerformLayout();
            this.gbBankCards.ResumeLayout(false);
            this.gbBankCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBankLength)).EndInit();
            this.gbCryptoCards.ResumeLayout(false);
            this.gbCryptoCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCypherLength)).EndInit();
            this.tpProgramCards.ResumeLayout(false);
            this.tpProgramCards.PerformLayout();
            this.panelWaitNextCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panelSelectedRecord.ResumeLayout(false);
            this.panelSelectedRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.panelProgramCardFound.ResumeLayout(false);
            this.panelProgramCardFound.PerformLayout();
            this.panelProgrammingWaitForCard.ResumeLayout(false);
            this.panelProgrammingWaitForCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelWriteCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCardPut)).EndInit();
            this.tpReadKeys.ResumeLayout(false);
            this.gbProgMasterCard.ResumeLayout(false);
            this.gbProgMasterCard.PerformLayout();
            this.gbProgCardParameters.ResumeLayout(false);
            this.gbProgCardParameters.PerformLayout();
            this.tpSoftware.ResumeLayout(false);
            this.panelWaiter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cmsWorkMode.ResumeLayout(false);
            this.panelNotFound.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelStarter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecurityKeySize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumeHF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumePowerOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundVolumeLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
