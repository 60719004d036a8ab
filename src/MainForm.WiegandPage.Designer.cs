using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ReaderConfigurator.Properties;
using UsbLibrary;

namespace ReaderConfigurator
{
    public partial class MainForm : Form
    {
		/// <summary>
		/// Each name passed to ApplyResources must match its resource keys, or that control's
		/// layout and text go missing.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderConfigurator.MainForm));
			//
			// gbWiegand2
			//
			this.gbWiegand2.Controls.Add(this.cbOrderLF2);
			this.gbWiegand2.Controls.Add(this.cbZeroPaddingHF2);
			this.gbWiegand2.Controls.Add(this.cbOrderHF2);
			this.gbWiegand2.Controls.Add(this.cbWiegandType2);
			this.gbWiegand2.Controls.Add(this.cbWiegandClassic2);
			this.gbWiegand2.Name = "gbWiegand2";
			this.gbWiegand2.TabStop = false;
			// 
			// cbProfile2Active
			// 
			resources.ApplyResources(this.cbProfile2Active, "cbProfile2Active");
			this.cbProfile2Active.Name = "cbProfile2Active";
			this.cbProfile2Active.UseVisualStyleBackColor = true;
			// 
			// label120
			// 
			resources.ApplyResources(this.label120, "label120");
			this.label120.Name = "label120";
			// 
			// label121
			// 
			resources.ApplyResources(this.label121, "label121");
			this.label121.Name = "label121";
			// 
			// label122
			// 
			resources.ApplyResources(this.label122, "label122");
			this.label122.Name = "label122";
			// 
			// btnResetFormatWeigand2
			// 
			this.btnResetFormatWeigand2.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnResetFormatWeigand2, "btnResetFormatWeigand2");
			this.btnResetFormatWeigand2.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnResetFormatWeigand2.Name = "btnResetFormatWeigand2";
			this.btnResetFormatWeigand2.UseVisualStyleBackColor = false;
			// 
			// label123
			// 
			resources.ApplyResources(this.label123, "label123");
			this.label123.Name = "label123";
			// 
			// label137
			// 
			resources.ApplyResources(this.label137, "label137");
			this.label137.Name = "label137";
			// 
			// label140
			// 
			resources.ApplyResources(this.label140, "label140");
			this.label140.Name = "label140";
			// 
			// label143
			// 
			resources.ApplyResources(this.label143, "label143");
			this.label143.Name = "label143";
			// 
			// btnSaveFormatWeigand2
			// 
			this.btnSaveFormatWeigand2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnSaveFormatWeigand2, "btnSaveFormatWeigand2");
			this.btnSaveFormatWeigand2.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSaveFormatWeigand2.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnSaveFormatWeigand2.Name = "btnSaveFormatWeigand2";
			this.btnSaveFormatWeigand2.UseVisualStyleBackColor = false;
			this.btnSaveFormatWeigand2.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
			// 
			// cbDataCropLF2
			// 
			this.cbDataCropLF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbDataCropLF2, "cbDataCropLF2");
			this.cbDataCropLF2.FormattingEnabled = true;
			this.cbDataCropLF2.Name = "cbDataCropLF2";
			// 
			// cbDataCropHF2
			// 
			this.cbDataCropHF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbDataCropHF2, "cbDataCropHF2");
			this.cbDataCropHF2.FormattingEnabled = true;
			this.cbDataCropHF2.Name = "cbDataCropHF2";
			// 
			// cbZeroPaddingLF2
			// 
			this.cbZeroPaddingLF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbZeroPaddingLF2, "cbZeroPaddingLF2");
			this.cbZeroPaddingLF2.FormattingEnabled = true;
			this.cbZeroPaddingLF2.Name = "cbZeroPaddingLF2";
			// 
			// label144
			// 
			resources.ApplyResources(this.label144, "label144");
			this.label144.Name = "label144";
			// 
			// cbOrderLF2
			// 
			this.cbOrderLF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOrderLF2, "cbOrderLF2");
			this.cbOrderLF2.FormattingEnabled = true;
			this.cbOrderLF2.Name = "cbOrderLF2";
			// 
			// cbZeroPaddingHF2
			// 
			this.cbZeroPaddingHF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbZeroPaddingHF2, "cbZeroPaddingHF2");
			this.cbZeroPaddingHF2.FormattingEnabled = true;
			this.cbZeroPaddingHF2.Name = "cbZeroPaddingHF2";
			// 
			// cbOrderHF2
			// 
			this.cbOrderHF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOrderHF2, "cbOrderHF2");
			this.cbOrderHF2.FormattingEnabled = true;
			this.cbOrderHF2.Name = "cbOrderHF2";
			// 
			// cbWiegandType2
			// 
			this.cbWiegandType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbWiegandType2, "cbWiegandType2");
			this.cbWiegandType2.FormattingEnabled = true;
			this.cbWiegandType2.Name = "cbWiegandType2";
			// 
			// cbWiegandClassic2
			// 
			resources.ApplyResources(this.cbWiegandClassic2, "cbWiegandClassic2");
			this.cbWiegandClassic2.Name = "cbWiegandClassic2";
			this.cbWiegandClassic2.UseVisualStyleBackColor = true;
			// 
			// panelWiegandProfile3
			// 
            panelWiegandProfile3.Controls.Add(this.cbProfile3Active);
            panelWiegandProfile3.Controls.Add(this.gbWiegand3);
            resources.ApplyResources(panelWiegandProfile3, "panelWiegandProfile3");
            panelWiegandProfile3.Name = "panelWiegandProfile3";
			// 
			// cbProfile3Active
			// 
			resources.ApplyResources(this.cbProfile3Active, "cbProfile3Active");
			this.cbProfile3Active.Name = "cbProfile3Active";
			this.cbProfile3Active.UseVisualStyleBackColor = true;
			// 
			// gbWiegand3
			// 
			resources.ApplyResources(this.gbWiegand3, "gbWiegand3");
			this.gbWiegand3.Controls.Add(this.label145);
			this.gbWiegand3.Controls.Add(this.nudSecurityKeySize3);
			this.gbWiegand3.Controls.Add(this.label146);
			this.gbWiegand3.Controls.Add(this.label147);
			this.gbWiegand3.Controls.Add(this.btnResetFormatWeigand3);
			this.gbWiegand3.Controls.Add(this.label148);
			this.gbWiegand3.Controls.Add(this.label149);
			this.gbWiegand3.Controls.Add(this.label150);
			this.gbWiegand3.Controls.Add(this.label151);
			this.gbWiegand3.Controls.Add(this.btnSaveFormatWeigand3);
			this.gbWiegand3.Controls.Add(this.cbDataCropLF3);
			this.gbWiegand3.Controls.Add(this.cbDataCropHF3);
			this.gbWiegand3.Controls.Add(this.cbZeroPaddingLF3);
			this.gbWiegand3.Controls.Add(this.label152);
			this.gbWiegand3.Controls.Add(this.cbOrderLF3);
			this.gbWiegand3.Controls.Add(this.cbZeroPaddingHF3);
			this.gbWiegand3.Controls.Add(this.cbOrderHF3);
			this.gbWiegand3.Controls.Add(this.cbWiegandType3);
			this.gbWiegand3.Controls.Add(this.cbWiegandClassic3);
			this.gbWiegand3.Name = "gbWiegand3";
			this.gbWiegand3.TabStop = false;
			// 
			// label145
			// 
			resources.ApplyResources(this.label145, "label145");
			this.label145.Name = "label145";
			// 
			// label146
			// 
			resources.ApplyResources(this.label146, "label146");
			this.label146.Name = "label146";
			// 
			// label147
			// 
			resources.ApplyResources(this.label147, "label147");
			this.label147.Name = "label147";
			// 
			// btnResetFormatWeigand3
			// 
			this.btnResetFormatWeigand3.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnResetFormatWeigand3, "btnResetFormatWeigand3");
			this.btnResetFormatWeigand3.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnResetFormatWeigand3.Name = "btnResetFormatWeigand3";
			this.btnResetFormatWeigand3.UseVisualStyleBackColor = false;
			// 
			// label148
			// 
			resources.ApplyResources(this.label148, "label148");
			this.label148.Name = "label148";
			// 
			// label149
			// 
			resources.ApplyResources(this.label149, "label149");
			this.label149.Name = "label149";
			// 
			// label150
			// 
			resources.ApplyResources(this.label150, "label150");
			this.label150.Name = "label150";
			// 
			// label151
			// 
			resources.ApplyResources(this.label151, "label151");
			this.label151.Name = "label151";
			// 
			// btnSaveFormatWeigand3
			// 
			this.btnSaveFormatWeigand3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnSaveFormatWeigand3, "btnSaveFormatWeigand3");
			this.btnSaveFormatWeigand3.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSaveFormatWeigand3.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnSaveFormatWeigand3.Name = "btnSaveFormatWeigand3";
			this.btnSaveFormatWeigand3.UseVisualStyleBackColor = false;
			// 
			// cbDataCropLF3
			// 
			this.cbDataCropLF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbDataCropLF3, "cbDataCropLF3");
			this.cbDataCropLF3.FormattingEnabled = true;
			this.cbDataCropLF3.Name = "cbDataCropLF3";
			// 
			// cbDataCropHF3
			// 
			this.cbDataCropHF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbDataCropHF3, "cbDataCropHF3");
			this.cbDataCropHF3.FormattingEnabled = true;
			this.cbDataCropHF3.Name = "cbDataCropHF3";
			// 
			// cbZeroPaddingLF3
			// 
			this.cbZeroPaddingLF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbZeroPaddingLF3, "cbZeroPaddingLF3");
			this.cbZeroPaddingLF3.FormattingEnabled = true;
			this.cbZeroPaddingLF3.Name = "cbZeroPaddingLF3";
			// 
			// label152
			// 
			resources.ApplyResources(this.label152, "label152");
			this.label152.Name = "label152";
			// 
			// cbOrderLF3
			// 
			this.cbOrderLF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOrderLF3, "cbOrderLF3");
			this.cbOrderLF3.FormattingEnabled = true;
			this.cbOrderLF3.Name = "cbOrderLF3";
			// 
			// cbZeroPaddingHF3
			// 
			this.cbZeroPaddingHF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbZeroPaddingHF3, "cbZeroPaddingHF3");
			this.cbZeroPaddingHF3.FormattingEnabled = true;
			this.cbZeroPaddingHF3.Name = "cbZeroPaddingHF3";
			// 
			// cbOrderHF3
			// 
			this.cbOrderHF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOrderHF3, "cbOrderHF3");
			this.cbOrderHF3.FormattingEnabled = true;
			this.cbOrderHF3.Name = "cbOrderHF3";
			// 
			// cbWiegandType3
			// 
			this.cbWiegandType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbWiegandType3, "cbWiegandType3");
			this.cbWiegandType3.FormattingEnabled = true;
			this.cbWiegandType3.Name = "cbWiegandType3";
			// 
			// cbWiegandClassic3
			// 
			resources.ApplyResources(this.cbWiegandClassic3, "cbWiegandClassic3");
			this.cbWiegandClassic3.Name = "cbWiegandClassic3";
			this.cbWiegandClassic3.UseVisualStyleBackColor = true;
			// 
			// BtnWriteMasterCard
			// 
			this.BtnWriteMasterCard.BackColor = Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			this.BtnWriteMasterCard.ForeColor = System.Drawing.SystemColors.ButtonFace;
			resources.ApplyResources(this.BtnWriteMasterCard, "BtnWriteMasterCard");
			this.BtnWriteMasterCard.Name = "BtnWriteMasterCard";
			this.BtnWriteMasterCard.UseVisualStyleBackColor = false;
			// 
			// panelTab3
			// 
			resources.ApplyResources(this.panelTab3, "panelTab3");
			this.panelTab3.Name = "panelTab3";
			// 
			// panelTab2
			// 
			resources.ApplyResources(this.panelTab2, "panelTab2");
			this.panelTab2.Name = "panelTab2";
			// 
			// panelTab1
			// 
			resources.ApplyResources(this.panelTab1, "panelTab1");
			this.panelTab1.Name = "panelTab1";
			// 
			// panelTab0
			// 
			resources.ApplyResources(this.panelTab0, "panelTab0");
			this.panelTab0.Name = "panelTab0";
			// 
			// lbProfile3
			// 
			resources.ApplyResources(this.lbProfile3, "lbProfile3");
			this.lbProfile3.Name = "lbProfile3";
			// 
			// lbProfile2
			// 
			resources.ApplyResources(this.lbProfile2, "lbProfile2");
			this.lbProfile2.Name = "lbProfile2";
			// 
			// lbProfile1
			// 
			resources.ApplyResources(this.lbProfile1, "lbProfile1");
			this.lbProfile1.Name = "lbProfile1";
			// 
			// lbProfile0
			// 
			resources.ApplyResources(this.lbProfile0, "lbProfile0");
			this.lbProfile0.Name = "lbProfile0";
			// 
			// label58
			// 
			resources.ApplyResources(this.label58, "label58");
			this.label58.Name = "label58";
			//
			// paletteWiegand
			//
			this.paletteWiegand.Controls.Add(this.lbWiegandPalette);
			this.paletteWiegand.Controls.Add(this.panel2);
			this.paletteWiegand.Controls.Add(this.btnWiegandTest);
			this.paletteWiegand.Controls.Add(this.btnWiegandSave);
			this.paletteWiegand.Controls.Add(this.label2);
			this.paletteWiegand.Controls.Add(this.tbWiegandIntensity);
			resources.ApplyResources(this.paletteWiegand, "paletteWiegand");
			this.paletteWiegand.Name = "paletteWiegand";
			// 
			// lbWiegandPalette
			// 
			resources.ApplyResources(this.lbWiegandPalette, "lbWiegandPalette");
			this.lbWiegandPalette.Name = "lbWiegandPalette";
			//
			// panel2
			//
			this.panel2.Controls.Add(this.palettePanel20);
			this.panel2.Controls.Add(this.palettePanel21);
			this.panel2.Controls.Add(this.palettePanel22);
			this.panel2.Controls.Add(this.palettePanel23);
			this.panel2.Controls.Add(this.palettePanel24);
			this.panel2.Controls.Add(this.palettePanel25);
			this.panel2.Controls.Add(this.palettePanel26);
			this.panel2.Controls.Add(this.palettePanel27);
			this.panel2.Controls.Add(this.palettePanel28);
			this.panel2.Controls.Add(this.palettePanel29);
			this.panel2.Controls.Add(this.palettePanel30);
			this.panel2.Controls.Add(this.palettePanel31);
			this.panel2.Controls.Add(this.palettePanel32);
			this.panel2.Controls.Add(this.palettePanel33);
			this.panel2.Controls.Add(this.palettePanel34);
			this.panel2.Controls.Add(this.palettePanel35);
			this.panel2.Controls.Add(this.palettePanel36);
			this.panel2.Controls.Add(this.palettePanel37);
			this.panel2.Controls.Add(this.palettePanel38);
			this.panel2.Controls.Add(this.palettePanel39);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			//
			// btnWiegandTest
			//
			this.btnWiegandTest.BackColor = Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
			this.btnWiegandTest.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(202)))), ((int)(((byte)(210)))));
			this.btnWiegandTest.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
			resources.ApplyResources(this.btnWiegandTest, "btnWiegandTest");
			this.btnWiegandTest.ForeColor = Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(44)))), ((int)(((byte)(66)))));
			this.btnWiegandTest.Name = "btnWiegandTest";
			this.btnWiegandTest.UseVisualStyleBackColor = false;
			//
			// btnWiegandSave
			//
			this.btnWiegandSave.BackColor = Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnWiegandSave, "btnWiegandSave");
			this.btnWiegandSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnWiegandSave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnWiegandSave.Name = "btnWiegandSave";
			this.btnWiegandSave.UseVisualStyleBackColor = false;
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// tbWiegandIntensity
			//
			this.tbWiegandIntensity.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			resources.ApplyResources(this.tbWiegandIntensity, "tbWiegandIntensity");
			this.tbWiegandIntensity.Maximum = 255;
			this.tbWiegandIntensity.Name = "tbWiegandIntensity";
			this.tbWiegandIntensity.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbWiegandIntensity.Value = 255;
			//
			// panelWiegandColor
			//
			this.panelWiegandColor.Controls.Add(this.btnWiegandColorReset);
			this.panelWiegandColor.Controls.Add(this.btnWiegandColorSave);
			this.panelWiegandColor.Controls.Add(this.label3);
			this.panelWiegandColor.Controls.Add(this.panelColorRG);
			this.panelWiegandColor.Controls.Add(this.panelColorG);
			this.panelWiegandColor.Controls.Add(this.panelColorR);
			this.panelWiegandColor.Controls.Add(this.panelColorWait);
			resources.ApplyResources(this.panelWiegandColor, "panelWiegandColor");
			this.panelWiegandColor.Name = "panelWiegandColor";
			//
			// btnWiegandColorReset
			//
			this.btnWiegandColorReset.BackColor = Color.DarkGray;
			resources.ApplyResources(this.btnWiegandColorReset, "btnWiegandColorReset");
			this.btnWiegandColorReset.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnWiegandColorReset.Name = "btnWiegandColorReset";
			this.btnWiegandColorReset.UseVisualStyleBackColor = false;
			this.btnWiegandColorReset.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
			//
			// btnWiegandColorSave
			//
			this.btnWiegandColorSave.BackColor = Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnWiegandColorSave, "btnWiegandColorSave");
			this.btnWiegandColorSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnWiegandColorSave.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnWiegandColorSave.Name = "btnWiegandColorSave";
			this.btnWiegandColorSave.UseVisualStyleBackColor = false;
			this.btnWiegandColorSave.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// panelColorRG
			//
			this.panelColorRG.Controls.Add(this.btnRGEdit);
			this.panelColorRG.Controls.Add(this.lbRGColor);
			this.panelColorRG.Controls.Add(this.pbRGColor);
			resources.ApplyResources(this.panelColorRG, "panelColorRG");
			this.panelColorRG.Name = "panelColorRG";
			//
			// btnRGEdit
			//
			resources.ApplyResources(this.btnRGEdit, "btnRGEdit");
			this.btnRGEdit.Name = "btnRGEdit";
			this.btnRGEdit.UseVisualStyleBackColor = true;
			//
			// lbRGColor
			//
			resources.ApplyResources(this.lbRGColor, "lbRGColor");
			this.lbRGColor.Name = "lbRGColor";
			//
			// pbRGColor
			//
			resources.ApplyResources(this.pbRGColor, "pbRGColor");
			this.pbRGColor.Name = "pbRGColor";
			this.pbRGColor.TabStop = false;
			//
			// panelColorG
			//
			this.panelColorG.Controls.Add(this.btnGEdit);
			this.panelColorG.Controls.Add(this.lbGColor);
			this.panelColorG.Controls.Add(this.pbGColor);
			resources.ApplyResources(this.panelColorG, "panelColorG");
			this.panelColorG.Name = "panelColorG";
			//
			// btnGEdit
			//
			resources.ApplyResources(this.btnGEdit, "btnGEdit");
			this.btnGEdit.Name = "btnGEdit";
			this.btnGEdit.UseVisualStyleBackColor = true;
			//
			// lbGColor
			//
			resources.ApplyResources(this.lbGColor, "lbGColor");
			this.lbGColor.Name = "lbGColor";
			//
			// pbGColor
			//
			resources.ApplyResources(this.pbGColor, "pbGColor");
			this.pbGColor.Name = "pbGColor";
			this.pbGColor.TabStop = false;
			//
			// panelColorR
			//
			this.panelColorR.Controls.Add(this.btnREdit);
			this.panelColorR.Controls.Add(this.lbRColor);
			this.panelColorR.Controls.Add(this.pbRColor);
			resources.ApplyResources(this.panelColorR, "panelColorR");
			this.panelColorR.Name = "panelColorR";
			//
			// btnREdit
			//
			resources.ApplyResources(this.btnREdit, "btnREdit");
			this.btnREdit.Name = "btnREdit";
			this.btnREdit.UseVisualStyleBackColor = true;
			//
			// lbRColor
			//
			resources.ApplyResources(this.lbRColor, "lbRColor");
			this.lbRColor.Name = "lbRColor";
			//
			// pbRColor
			//
			resources.ApplyResources(this.pbRColor, "pbRColor");
			this.pbRColor.Name = "pbRColor";
			this.pbRColor.TabStop = false;
			//
			// panelColorWait
			//
			this.panelColorWait.Controls.Add(this.btnWaitEdit);
			this.panelColorWait.Controls.Add(this.lbWaitColor);
			this.panelColorWait.Controls.Add(this.pbWaitColor);
			resources.ApplyResources(this.panelColorWait, "panelColorWait");
			this.panelColorWait.Name = "panelColorWait";
			//
			// btnWaitEdit
			//
			resources.ApplyResources(this.btnWaitEdit, "btnWaitEdit");
			this.btnWaitEdit.Name = "btnWaitEdit";
			this.btnWaitEdit.UseVisualStyleBackColor = true;
			//
			// lbWaitColor
			//
			resources.ApplyResources(this.lbWaitColor, "lbWaitColor");
			this.lbWaitColor.Name = "lbWaitColor";
			//
			// pbWaitColor
			//
			resources.ApplyResources(this.pbWaitColor, "pbWaitColor");
			this.pbWaitColor.Name = "pbWaitColor";
			this.pbWaitColor.TabStop = false;
			//
			// gbProtectedMode0
			//
			this.gbProtectedMode0.Controls.Add(this.cbProtectedMode0);
			this.gbProtectedMode0.Controls.Add(this.tcStandarts0);
			this.gbProtectedMode0.Controls.Add(this.btnActivateType0);
			this.gbProtectedMode0.Controls.Add(this.btnSaveType0);
			this.gbProtectedMode0.Controls.Add(this.btnResetType0);
			resources.ApplyResources(this.gbProtectedMode0, "gbProtectedMode0");
			this.gbProtectedMode0.Name = "gbProtectedMode0";
			this.gbProtectedMode0.TabStop = false;
			// 
			// cbProtectedMode0
			// 
			resources.ApplyResources(this.cbProtectedMode0, "cbProtectedMode0");
			this.cbProtectedMode0.Checked = true;
			this.cbProtectedMode0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbProtectedMode0.Name = "cbProtectedMode0";
			this.cbProtectedMode0.UseVisualStyleBackColor = true;
			// 
			// tcStandarts0
			// 
			this.tcStandarts0.Controls.Add(this.tpMifare0);
			this.tcStandarts0.Controls.Add(this.tpMifarePlus0);
			this.tcStandarts0.Controls.Add(this.tpMifareUL0);
			this.tcStandarts0.Controls.Add(this.tpInfineon0);
			resources.ApplyResources(this.tcStandarts0, "tcStandarts0");
			this.tcStandarts0.Name = "tcStandarts0";
			this.tcStandarts0.SelectedIndex = 0;
			// 
			// tpMifare0
			// 
			this.tpMifare0.Controls.Add(this.tbMifareKey0);
			this.tpMifare0.Controls.Add(this.cbMifareKey0);
			this.tpMifare0.Controls.Add(this.label7);
			this.tpMifare0.Controls.Add(this.label10);
			this.tpMifare0.Controls.Add(this.label11);
			this.tpMifare0.Controls.Add(this.label36);
			this.tpMifare0.Controls.Add(this.cbMifareSector0);
			this.tpMifare0.Controls.Add(this.cbMifareBlockLong0);
			this.tpMifare0.Controls.Add(this.cbMifareBlock0);
			resources.ApplyResources(this.tpMifare0, "tpMifare0");
			this.tpMifare0.Name = "tpMifare0";
			this.tpMifare0.UseVisualStyleBackColor = true;
			// 
			// cbMifareKey0
			// 
			this.cbMifareKey0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareKey0.FormattingEnabled = true;
			this.cbMifareKey0.Items.AddRange(new object[] {
            resources.GetString("cbMifareKey0.Items"),
            resources.GetString("cbMifareKey0.Items1")});
			resources.ApplyResources(this.cbMifareKey0, "cbMifareKey0");
			this.cbMifareKey0.Name = "cbMifareKey0";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label36
			// 
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			// 
			// cbMifareSector0
			// 
			this.cbMifareSector0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareSector0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareSector0, "cbMifareSector0");
			this.cbMifareSector0.Name = "cbMifareSector0";
			// 
			// cbMifareBlockLong0
			// 
			this.cbMifareBlockLong0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlockLong0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlockLong0, "cbMifareBlockLong0");
			this.cbMifareBlockLong0.Name = "cbMifareBlockLong0";
			// 
			// cbMifareBlock0
			// 
			this.cbMifareBlock0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock0, "cbMifareBlock0");
			this.cbMifareBlock0.Name = "cbMifareBlock0";
			// 
			// tpMifarePlus0
			// 
			this.tpMifarePlus0.Controls.Add(this.tbMifarePlusKey0);
			this.tpMifarePlus0.Controls.Add(this.cbMifarePlusKey0);
			this.tpMifarePlus0.Controls.Add(this.label37);
			this.tpMifarePlus0.Controls.Add(this.label38);
			this.tpMifarePlus0.Controls.Add(this.label39);
			this.tpMifarePlus0.Controls.Add(this.label52);
			this.tpMifarePlus0.Controls.Add(this.cbMifarePlusSector0);
			this.tpMifarePlus0.Controls.Add(this.cbMifarePlusBlockLong0);
			this.tpMifarePlus0.Controls.Add(this.cbMifarePlusBlock0);
			resources.ApplyResources(this.tpMifarePlus0, "tpMifarePlus0");
			this.tpMifarePlus0.Name = "tpMifarePlus0";
			this.tpMifarePlus0.UseVisualStyleBackColor = true;
			this.tpMifarePlus0.Click += new System.EventHandler(this.tpMifarePlus1_Click);
			// 
			// cbMifarePlusKey0
			// 
			this.cbMifarePlusKey0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusKey0.FormattingEnabled = true;
			this.cbMifarePlusKey0.Items.AddRange(new object[] {
            resources.GetString("cbMifarePlusKey0.Items"),
            resources.GetString("cbMifarePlusKey0.Items1")});
			resources.ApplyResources(this.cbMifarePlusKey0, "cbMifarePlusKey0");
			this.cbMifarePlusKey0.Name = "cbMifarePlusKey0";
			// 
			// label37
			// 
			resources.ApplyResources(this.label37, "label37");
			this.label37.Name = "label37";
			// 
			// label38
			// 
			resources.ApplyResources(this.label38, "label38");
			this.label38.Name = "label38";
			// 
			// label39
			// 
			resources.ApplyResources(this.label39, "label39");
			this.label39.Name = "label39";
			// 
			// label52
			// 
			resources.ApplyResources(this.label52, "label52");
			this.label52.Name = "label52";
			// 
			// cbMifarePlusSector0
			// 
			this.cbMifarePlusSector0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusSector0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusSector0, "cbMifarePlusSector0");
			this.cbMifarePlusSector0.Name = "cbMifarePlusSector0";
			// 
			// cbMifarePlusBlockLong0
			// 
			this.cbMifarePlusBlockLong0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlockLong0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlockLong0, "cbMifarePlusBlockLong0");
			this.cbMifarePlusBlockLong0.Name = "cbMifarePlusBlockLong0";
			// 
			// cbMifarePlusBlock0
			// 
			this.cbMifarePlusBlock0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock0.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock0, "cbMifarePlusBlock0");
			this.cbMifarePlusBlock0.Name = "cbMifarePlusBlock0";
			// 
			// tpMifareUL0
			// 
			this.tpMifareUL0.Controls.Add(this.label53);
			this.tpMifareUL0.Controls.Add(this.label54);
			this.tpMifareUL0.Controls.Add(this.cbULPage0);
			this.tpMifareUL0.Controls.Add(this.cbULPageCount0);
			resources.ApplyResources(this.tpMifareUL0, "tpMifareUL0");
			this.tpMifareUL0.Name = "tpMifareUL0";
			this.tpMifareUL0.UseVisualStyleBackColor = true;
			// 
			// label53
			// 
			resources.ApplyResources(this.label53, "label53");
			this.label53.Name = "label53";
			// 
			// label54
			// 
			resources.ApplyResources(this.label54, "label54");
			this.label54.Name = "label54";
			// 
			// cbULPage0
			// 
			this.cbULPage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbULPage0.FormattingEnabled = true;
			resources.ApplyResources(this.cbULPage0, "cbULPage0");
			this.cbULPage0.Name = "cbULPage0";
			// 
			// cbULPageCount0
			// 
			this.cbULPageCount0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbULPageCount0.FormattingEnabled = true;
			resources.ApplyResources(this.cbULPageCount0, "cbULPageCount0");
			this.cbULPageCount0.Name = "cbULPageCount0";
			// 
			// tpInfineon0
			// 
			this.tpInfineon0.Controls.Add(this.tbCipurseKey0);
			this.tpInfineon0.Controls.Add(this.tbEF0);
			this.tpInfineon0.Controls.Add(this.tbADF0);
			this.tpInfineon0.Controls.Add(this.label55);
			this.tpInfineon0.Controls.Add(this.label56);
			this.tpInfineon0.Controls.Add(this.lbCipurseEFORSFID0);
			this.tpInfineon0.Controls.Add(this.cbSFID0);
			resources.ApplyResources(this.tpInfineon0, "tpInfineon0");
			this.tpInfineon0.Name = "tpInfineon0";
			this.tpInfineon0.UseVisualStyleBackColor = true;
			// 
			// label55
			// 
			resources.ApplyResources(this.label55, "label55");
			this.label55.Name = "label55";
			// 
			// label56
			// 
			resources.ApplyResources(this.label56, "label56");
			this.label56.Name = "label56";
			// 
			// lbCipurseEFORSFID0
			// 
			resources.ApplyResources(this.lbCipurseEFORSFID0, "lbCipurseEFORSFID0");
			this.lbCipurseEFORSFID0.Name = "lbCipurseEFORSFID0";
			// 
			// cbSFID0
			// 
			resources.ApplyResources(this.cbSFID0, "cbSFID0");
			this.cbSFID0.Name = "cbSFID0";
			this.cbSFID0.UseVisualStyleBackColor = true;
			// 
			// btnActivateType0
			// 
			this.btnActivateType0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(229)))), ((int)(((byte)(245)))));
			this.btnActivateType0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(114)))), ((int)(((byte)(255)))));
			this.btnActivateType0.Image = global::ReaderConfigurator.Properties.Resources.activation_icon;
			resources.ApplyResources(this.btnActivateType0, "btnActivateType0");
			this.btnActivateType0.Name = "btnActivateType0";
			this.btnActivateType0.UseVisualStyleBackColor = false;
			this.btnActivateType0.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
			// 
			// btnSaveType0
			// 
			this.btnSaveType0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnSaveType0, "btnSaveType0");
			this.btnSaveType0.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSaveType0.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnSaveType0.Name = "btnSaveType0";
			this.btnSaveType0.UseVisualStyleBackColor = false;
			this.btnSaveType0.EnabledChanged += new System.EventHandler(this.BlueButton_EnableChanged);
			// 
			// btnResetType0
			// 
			this.btnResetType0.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnResetType0, "btnResetType0");
			this.btnResetType0.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnResetType0.Name = "btnResetType0";
			this.btnResetType0.UseVisualStyleBackColor = false;
			this.btnResetType0.EnabledChanged += new System.EventHandler(this.btnReset_EnableChanged);
			this.btnResetType0.MouseEnter += new System.EventHandler(this.btnReset_MouseEnter);
			//
			// gbProtectedMode1
			//
			resources.ApplyResources(this.gbProtectedMode1, "gbProtectedMode1");
			this.gbProtectedMode1.Controls.Add(this.cbClassicMode1);
			this.gbProtectedMode1.Controls.Add(this.tcStandarts1);
			this.gbProtectedMode1.Controls.Add(this.btnKeyActivate1);
			this.gbProtectedMode1.Controls.Add(this.btnKeySave1);
			this.gbProtectedMode1.Controls.Add(this.btnKeyReset1);
			this.gbProtectedMode1.Name = "gbProtectedMode1";
			this.gbProtectedMode1.TabStop = false;
			// 
			// cbClassicMode1
			// 
			this.cbClassicMode1.Checked = true;
			this.cbClassicMode1.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cbClassicMode1, "cbClassicMode1");
			this.cbClassicMode1.Name = "cbClassicMode1";
			this.cbClassicMode1.UseVisualStyleBackColor = true;
			// 
			// tcStandarts1
			// 
			this.tcStandarts1.Controls.Add(this.tpMifare1);
			this.tcStandarts1.Controls.Add(this.tpMifarePlus1);
			this.tcStandarts1.Controls.Add(this.tpUltralight1);
			this.tcStandarts1.Controls.Add(this.tpInfineon1);
			resources.ApplyResources(this.tcStandarts1, "tcStandarts1");
			this.tcStandarts1.Name = "tcStandarts1";
			this.tcStandarts1.SelectedIndex = 0;
			// 
			// tpMifare1
			// 
			this.tpMifare1.Controls.Add(this.tbMifareKey1);
			this.tpMifare1.Controls.Add(this.cbMifareKey1);
			this.tpMifare1.Controls.Add(this.cbMifareBlock1);
			this.tpMifare1.Controls.Add(this.label86);
			this.tpMifare1.Controls.Add(this.label87);
			this.tpMifare1.Controls.Add(this.label88);
			this.tpMifare1.Controls.Add(this.label89);
			this.tpMifare1.Controls.Add(this.cbMifareSector1);
			this.tpMifare1.Controls.Add(this.cbMifareBlock16_1);
			resources.ApplyResources(this.tpMifare1, "tpMifare1");
			this.tpMifare1.Name = "tpMifare1";
			this.tpMifare1.UseVisualStyleBackColor = true;
			// 
			// cbMifareKey1
			// 
			this.cbMifareKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareKey1.FormattingEnabled = true;
			this.cbMifareKey1.Items.AddRange(new object[] {
            resources.GetString("cbMifareKey1.Items"),
            resources.GetString("cbMifareKey1.Items1")});
			resources.ApplyResources(this.cbMifareKey1, "cbMifareKey1");
			this.cbMifareKey1.Name = "cbMifareKey1";
			// 
			// cbMifareBlock1
			// 
			this.cbMifareBlock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock1, "cbMifareBlock1");
			this.cbMifareBlock1.Name = "cbMifareBlock1";
			// 
			// label86
			// 
			resources.ApplyResources(this.label86, "label86");
			this.label86.Name = "label86";
			// 
			// label87
			// 
			resources.ApplyResources(this.label87, "label87");
			this.label87.Name = "label87";
			// 
			// label88
			// 
			resources.ApplyResources(this.label88, "label88");
			this.label88.Name = "label88";
			// 
			// label89
			// 
			resources.ApplyResources(this.label89, "label89");
			this.label89.Name = "label89";
			// 
			// cbMifareSector1
			// 
			this.cbMifareSector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareSector1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareSector1, "cbMifareSector1");
			this.cbMifareSector1.Name = "cbMifareSector1";
			// 
			// cbMifareBlock16_1
			// 
			this.cbMifareBlock16_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock16_1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock16_1, "cbMifareBlock16_1");
			this.cbMifareBlock16_1.Name = "cbMifareBlock16_1";
			// 
			// tpMifarePlus1
			// 
			this.tpMifarePlus1.Controls.Add(this.tbMifarePlusKey1);
			this.tpMifarePlus1.Controls.Add(this.cbMifarePlusKey1);
			this.tpMifarePlus1.Controls.Add(this.label90);
			this.tpMifarePlus1.Controls.Add(this.label91);
			this.tpMifarePlus1.Controls.Add(this.label92);
			this.tpMifarePlus1.Controls.Add(this.label93);
			this.tpMifarePlus1.Controls.Add(this.cbMifarePlusSector1);
			this.tpMifarePlus1.Controls.Add(this.cbMifarePlusBlock1);
			this.tpMifarePlus1.Controls.Add(this.cbMifarePlusBlock16_1);
			resources.ApplyResources(this.tpMifarePlus1, "tpMifarePlus1");
			this.tpMifarePlus1.Name = "tpMifarePlus1";
			this.tpMifarePlus1.UseVisualStyleBackColor = true;
			this.tpMifarePlus1.Click += new System.EventHandler(this.tpMifarePlus1_Click);
			// 
			// cbMifarePlusKey1
			// 
			this.cbMifarePlusKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusKey1.FormattingEnabled = true;
			this.cbMifarePlusKey1.Items.AddRange(new object[] {
            resources.GetString("cbMifarePlusKey1.Items"),
            resources.GetString("cbMifarePlusKey1.Items1")});
			resources.ApplyResources(this.cbMifarePlusKey1, "cbMifarePlusKey1");
			this.cbMifarePlusKey1.Name = "cbMifarePlusKey1";
			// 
			// label90
			// 
			resources.ApplyResources(this.label90, "label90");
			this.label90.Name = "label90";
			// 
			// label91
			// 
			resources.ApplyResources(this.label91, "label91");
			this.label91.Name = "label91";
			// 
			// label92
			// 
			resources.ApplyResources(this.label92, "label92");
			this.label92.Name = "label92";
			// 
			// label93
			// 
			resources.ApplyResources(this.label93, "label93");
			this.label93.Name = "label93";
			// 
			// cbMifarePlusSector1
			// 
			this.cbMifarePlusSector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusSector1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusSector1, "cbMifarePlusSector1");
			this.cbMifarePlusSector1.Name = "cbMifarePlusSector1";
			// 
			// cbMifarePlusBlock1
			// 
			this.cbMifarePlusBlock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock1, "cbMifarePlusBlock1");
			this.cbMifarePlusBlock1.Name = "cbMifarePlusBlock1";
			// 
			// cbMifarePlusBlock16_1
			// 
			this.cbMifarePlusBlock16_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock16_1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock16_1, "cbMifarePlusBlock16_1");
			this.cbMifarePlusBlock16_1.Name = "cbMifarePlusBlock16_1";
			// 
			// tpUltralight1
			// 
			this.tpUltralight1.Controls.Add(this.label94);
			this.tpUltralight1.Controls.Add(this.label95);
			this.tpUltralight1.Controls.Add(this.cbMifareULPage1);
			this.tpUltralight1.Controls.Add(this.cbMifareULBlock1);
			resources.ApplyResources(this.tpUltralight1, "tpUltralight1");
			this.tpUltralight1.Name = "tpUltralight1";
			this.tpUltralight1.UseVisualStyleBackColor = true;
			// 
			// label94
			// 
			resources.ApplyResources(this.label94, "label94");
			this.label94.Name = "label94";
			// 
			// label95
			// 
			resources.ApplyResources(this.label95, "label95");
			this.label95.Name = "label95";
			// 
			// cbMifareULPage1
			// 
			this.cbMifareULPage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULPage1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULPage1, "cbMifareULPage1");
			this.cbMifareULPage1.Name = "cbMifareULPage1";
			// 
			// cbMifareULBlock1
			// 
			this.cbMifareULBlock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULBlock1.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULBlock1, "cbMifareULBlock1");
			this.cbMifareULBlock1.Name = "cbMifareULBlock1";
			// 
			// tpInfineon1
			// 
			this.tpInfineon1.Controls.Add(this.tbCipurseKey1);
			this.tpInfineon1.Controls.Add(this.tbCipurseFile1);
			this.tpInfineon1.Controls.Add(this.tbCipurseADF1);
			this.tpInfineon1.Controls.Add(this.label96);
			this.tpInfineon1.Controls.Add(this.label97);
			this.tpInfineon1.Controls.Add(this.lbCipurseEForSFID1);
			this.tpInfineon1.Controls.Add(this.cbCipurseSFID1);
			resources.ApplyResources(this.tpInfineon1, "tpInfineon1");
			this.tpInfineon1.Name = "tpInfineon1";
			this.tpInfineon1.UseVisualStyleBackColor = true;
			// 
			// label96
			// 
			resources.ApplyResources(this.label96, "label96");
			this.label96.Name = "label96";
			// 
			// label97
			// 
			resources.ApplyResources(this.label97, "label97");
			this.label97.Name = "label97";
			// 
			// lbCipurseEForSFID1
			// 
			resources.ApplyResources(this.lbCipurseEForSFID1, "lbCipurseEForSFID1");
			this.lbCipurseEForSFID1.Name = "lbCipurseEForSFID1";
			// 
			// cbCipurseSFID1
			// 
			resources.ApplyResources(this.cbCipurseSFID1, "cbCipurseSFID1");
			this.cbCipurseSFID1.Name = "cbCipurseSFID1";
			this.cbCipurseSFID1.UseVisualStyleBackColor = true;
			// 
			// btnKeyActivate1
			// 
			this.btnKeyActivate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeyActivate1, "btnKeyActivate1");
			this.btnKeyActivate1.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeyActivate1.Image = global::ReaderConfigurator.Properties.Resources.activation_icon;
			this.btnKeyActivate1.Name = "btnKeyActivate1";
			this.btnKeyActivate1.UseVisualStyleBackColor = false;
			// 
			// btnKeySave1
			// 
			this.btnKeySave1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeySave1, "btnKeySave1");
			this.btnKeySave1.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeySave1.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnKeySave1.Name = "btnKeySave1";
			this.btnKeySave1.UseVisualStyleBackColor = false;
			// 
			// btnKeyReset1
			// 
			this.btnKeyReset1.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnKeyReset1, "btnKeyReset1");
			this.btnKeyReset1.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeyReset1.Name = "btnKeyReset1";
			this.btnKeyReset1.UseVisualStyleBackColor = false;
			//
			// gbProtectedMode3
			//
			resources.ApplyResources(this.gbProtectedMode3, "gbProtectedMode3");
			this.gbProtectedMode3.Controls.Add(this.cbClassicMode3);
			this.gbProtectedMode3.Controls.Add(this.btnKeyActivate3);
			this.gbProtectedMode3.Controls.Add(this.btnKeySave3);
			this.gbProtectedMode3.Controls.Add(this.btnKeyReset3);
			this.gbProtectedMode3.Controls.Add(this.tcStandarts3);
			this.gbProtectedMode3.Name = "gbProtectedMode3";
			this.gbProtectedMode3.TabStop = false;
			// 
			// cbClassicMode3
			// 
			this.cbClassicMode3.Checked = true;
			this.cbClassicMode3.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cbClassicMode3, "cbClassicMode3");
			this.cbClassicMode3.Name = "cbClassicMode3";
			this.cbClassicMode3.UseVisualStyleBackColor = true;
			// 
			// btnKeyActivate3
			// 
			this.btnKeyActivate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeyActivate3, "btnKeyActivate3");
			this.btnKeyActivate3.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnKeyActivate3.Image = global::ReaderConfigurator.Properties.Resources.activation_icon;
			this.btnKeyActivate3.Name = "btnKeyActivate3";
			this.btnKeyActivate3.UseVisualStyleBackColor = false;
			// 
			// btnKeySave3
			// 
			this.btnKeySave3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeySave3, "btnKeySave3");
			this.btnKeySave3.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeySave3.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnKeySave3.Name = "btnKeySave3";
			this.btnKeySave3.UseVisualStyleBackColor = false;
			// 
			// btnKeyReset3
			// 
			this.btnKeyReset3.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnKeyReset3, "btnKeyReset3");
			this.btnKeyReset3.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeyReset3.Name = "btnKeyReset3";
			this.btnKeyReset3.UseVisualStyleBackColor = false;
			// 
			// tcStandarts3
			// 
			this.tcStandarts3.Controls.Add(this.tpMifare3);
			this.tcStandarts3.Controls.Add(this.tpMifarePlus3);
			this.tcStandarts3.Controls.Add(this.tpUltralight3);
			this.tcStandarts3.Controls.Add(this.tpInfineon3);
			resources.ApplyResources(this.tcStandarts3, "tcStandarts3");
			this.tcStandarts3.Name = "tcStandarts3";
			this.tcStandarts3.SelectedIndex = 0;
			// 
			// tpMifare3
			// 
			this.tpMifare3.Controls.Add(this.tbMifareKey3);
			this.tpMifare3.Controls.Add(this.cbMifareKey3);
			this.tpMifare3.Controls.Add(this.label124);
			this.tpMifare3.Controls.Add(this.label125);
			this.tpMifare3.Controls.Add(this.label126);
			this.tpMifare3.Controls.Add(this.label127);
			this.tpMifare3.Controls.Add(this.cbMifareSector3);
			this.tpMifare3.Controls.Add(this.cbMifareBlock16_3);
			this.tpMifare3.Controls.Add(this.cbMifareBlock3);
			resources.ApplyResources(this.tpMifare3, "tpMifare3");
			this.tpMifare3.Name = "tpMifare3";
			this.tpMifare3.UseVisualStyleBackColor = true;
			// 
			// cbMifareKey3
			// 
			this.cbMifareKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareKey3.FormattingEnabled = true;
			this.cbMifareKey3.Items.AddRange(new object[] {
            resources.GetString("cbMifareKey3.Items"),
            resources.GetString("cbMifareKey3.Items1")});
			resources.ApplyResources(this.cbMifareKey3, "cbMifareKey3");
			this.cbMifareKey3.Name = "cbMifareKey3";
			// 
			// label124
			// 
			resources.ApplyResources(this.label124, "label124");
			this.label124.Name = "label124";
			// 
			// label125
			// 
			resources.ApplyResources(this.label125, "label125");
			this.label125.Name = "label125";
			// 
			// label126
			// 
			resources.ApplyResources(this.label126, "label126");
			this.label126.Name = "label126";
			// 
			// label127
			// 
			resources.ApplyResources(this.label127, "label127");
			this.label127.Name = "label127";
			// 
			// cbMifareSector3
			// 
			this.cbMifareSector3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareSector3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareSector3, "cbMifareSector3");
			this.cbMifareSector3.Name = "cbMifareSector3";
			// 
			// cbMifareBlock16_3
			// 
			this.cbMifareBlock16_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock16_3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock16_3, "cbMifareBlock16_3");
			this.cbMifareBlock16_3.Name = "cbMifareBlock16_3";
			// 
			// cbMifareBlock3
			// 
			this.cbMifareBlock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock3, "cbMifareBlock3");
			this.cbMifareBlock3.Name = "cbMifareBlock3";
			// 
			// tpMifarePlus3
			// 
			this.tpMifarePlus3.Controls.Add(this.tbMifarePlusKey3);
			this.tpMifarePlus3.Controls.Add(this.cbMifarePlusKey3);
			this.tpMifarePlus3.Controls.Add(this.label1);
			this.tpMifarePlus3.Controls.Add(this.label4);
			this.tpMifarePlus3.Controls.Add(this.label5);
			this.tpMifarePlus3.Controls.Add(this.label6);
			this.tpMifarePlus3.Controls.Add(this.cbMifarePlusSector3);
			this.tpMifarePlus3.Controls.Add(this.cbMifarePlusBlockLong3);
			this.tpMifarePlus3.Controls.Add(this.cbMifarePlusBlock3);
			resources.ApplyResources(this.tpMifarePlus3, "tpMifarePlus3");
			this.tpMifarePlus3.Name = "tpMifarePlus3";
			this.tpMifarePlus3.UseVisualStyleBackColor = true;
			// 
			// cbMifarePlusKey3
			// 
			this.cbMifarePlusKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusKey3.FormattingEnabled = true;
			this.cbMifarePlusKey3.Items.AddRange(new object[] {
            resources.GetString("cbMifarePlusKey3.Items"),
            resources.GetString("cbMifarePlusKey3.Items1")});
			resources.ApplyResources(this.cbMifarePlusKey3, "cbMifarePlusKey3");
			this.cbMifarePlusKey3.Name = "cbMifarePlusKey3";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// cbMifarePlusSector3
			// 
			this.cbMifarePlusSector3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusSector3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusSector3, "cbMifarePlusSector3");
			this.cbMifarePlusSector3.Name = "cbMifarePlusSector3";
			// 
			// cbMifarePlusBlockLong3
			// 
			this.cbMifarePlusBlockLong3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlockLong3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlockLong3, "cbMifarePlusBlockLong3");
			this.cbMifarePlusBlockLong3.Name = "cbMifarePlusBlockLong3";
			// 
			// cbMifarePlusBlock3
			// 
			this.cbMifarePlusBlock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock3, "cbMifarePlusBlock3");
			this.cbMifarePlusBlock3.Name = "cbMifarePlusBlock3";
			// 
			// tpUltralight3
			// 
			this.tpUltralight3.Controls.Add(this.label132);
			this.tpUltralight3.Controls.Add(this.label133);
			this.tpUltralight3.Controls.Add(this.cbMifareULPage3);
			this.tpUltralight3.Controls.Add(this.cbMifareULBlock3);
			resources.ApplyResources(this.tpUltralight3, "tpUltralight3");
			this.tpUltralight3.Name = "tpUltralight3";
			this.tpUltralight3.UseVisualStyleBackColor = true;
			// 
			// label132
			// 
			resources.ApplyResources(this.label132, "label132");
			this.label132.Name = "label132";
			// 
			// label133
			// 
			resources.ApplyResources(this.label133, "label133");
			this.label133.Name = "label133";
			// 
			// cbMifareULPage3
			// 
			this.cbMifareULPage3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULPage3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULPage3, "cbMifareULPage3");
			this.cbMifareULPage3.Name = "cbMifareULPage3";
			// 
			// cbMifareULBlock3
			// 
			this.cbMifareULBlock3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULBlock3.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULBlock3, "cbMifareULBlock3");
			this.cbMifareULBlock3.Name = "cbMifareULBlock3";
			// 
			// tpInfineon3
			// 
			this.tpInfineon3.Controls.Add(this.tbCipurseKey3);
			this.tpInfineon3.Controls.Add(this.tbCipurseFile3);
			this.tpInfineon3.Controls.Add(this.tbCipurseADF3);
			this.tpInfineon3.Controls.Add(this.label134);
			this.tpInfineon3.Controls.Add(this.label135);
			this.tpInfineon3.Controls.Add(this.lbCipurseEForSFID3);
			this.tpInfineon3.Controls.Add(this.cbCipurseSFID3);
			resources.ApplyResources(this.tpInfineon3, "tpInfineon3");
			this.tpInfineon3.Name = "tpInfineon3";
			this.tpInfineon3.UseVisualStyleBackColor = true;
			// 
			// label134
			// 
			resources.ApplyResources(this.label134, "label134");
			this.label134.Name = "label134";
			// 
			// label135
			// 
			resources.ApplyResources(this.label135, "label135");
			this.label135.Name = "label135";
			// 
			// lbCipurseEForSFID3
			// 
			resources.ApplyResources(this.lbCipurseEForSFID3, "lbCipurseEForSFID3");
			this.lbCipurseEForSFID3.Name = "lbCipurseEForSFID3";
			// 
			// cbCipurseSFID3
			// 
			resources.ApplyResources(this.cbCipurseSFID3, "cbCipurseSFID3");
			this.cbCipurseSFID3.Name = "cbCipurseSFID3";
			this.cbCipurseSFID3.UseVisualStyleBackColor = true;
			//
			// gbProtectedMode2
			//
			resources.ApplyResources(this.gbProtectedMode2, "gbProtectedMode2");
			this.gbProtectedMode2.Controls.Add(this.cbClassicMode2);
			this.gbProtectedMode2.Controls.Add(this.tcStandarts2);
			this.gbProtectedMode2.Controls.Add(this.btnKeyActivate2);
			this.gbProtectedMode2.Controls.Add(this.btnKeySave2);
			this.gbProtectedMode2.Controls.Add(this.btnKeyReset2);
			this.gbProtectedMode2.Name = "gbProtectedMode2";
			this.gbProtectedMode2.TabStop = false;
			// 
			// cbClassicMode2
			// 
			this.cbClassicMode2.Checked = true;
			this.cbClassicMode2.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cbClassicMode2, "cbClassicMode2");
			this.cbClassicMode2.Name = "cbClassicMode2";
			this.cbClassicMode2.UseVisualStyleBackColor = true;
			// 
			// tcStandarts2
			// 
			this.tcStandarts2.Controls.Add(this.tpMifare2);
			this.tcStandarts2.Controls.Add(this.tpMifarePlus2);
			this.tcStandarts2.Controls.Add(this.tpUltralight2);
			this.tcStandarts2.Controls.Add(this.tpCipurse2);
			resources.ApplyResources(this.tcStandarts2, "tcStandarts2");
			this.tcStandarts2.Name = "tcStandarts2";
			this.tcStandarts2.SelectedIndex = 0;
			// 
			// tpMifare2
			// 
			this.tpMifare2.Controls.Add(this.tbMifareKey2);
			this.tpMifare2.Controls.Add(this.cbMifareKey2);
			this.tpMifare2.Controls.Add(this.cbMifareBlock2);
			this.tpMifare2.Controls.Add(this.label99);
			this.tpMifare2.Controls.Add(this.label100);
			this.tpMifare2.Controls.Add(this.label101);
			this.tpMifare2.Controls.Add(this.label102);
			this.tpMifare2.Controls.Add(this.cbMifareSector2);
			this.tpMifare2.Controls.Add(this.cbMifareBlock16_2);
			resources.ApplyResources(this.tpMifare2, "tpMifare2");
			this.tpMifare2.Name = "tpMifare2";
			this.tpMifare2.UseVisualStyleBackColor = true;
			// 
			// cbMifareKey2
			// 
			this.cbMifareKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareKey2.FormattingEnabled = true;
			this.cbMifareKey2.Items.AddRange(new object[] {
            resources.GetString("cbMifareKey2.Items"),
            resources.GetString("cbMifareKey2.Items1")});
			resources.ApplyResources(this.cbMifareKey2, "cbMifareKey2");
			this.cbMifareKey2.Name = "cbMifareKey2";
			// 
			// cbMifareBlock2
			// 
			this.cbMifareBlock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock2, "cbMifareBlock2");
			this.cbMifareBlock2.Name = "cbMifareBlock2";
			// 
			// label99
			// 
			resources.ApplyResources(this.label99, "label99");
			this.label99.Name = "label99";
			// 
			// label100
			// 
			resources.ApplyResources(this.label100, "label100");
			this.label100.Name = "label100";
			// 
			// label101
			// 
			resources.ApplyResources(this.label101, "label101");
			this.label101.Name = "label101";
			// 
			// label102
			// 
			resources.ApplyResources(this.label102, "label102");
			this.label102.Name = "label102";
			// 
			// cbMifareSector2
			// 
			this.cbMifareSector2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareSector2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareSector2, "cbMifareSector2");
			this.cbMifareSector2.Name = "cbMifareSector2";
			// 
			// cbMifareBlock16_2
			// 
			this.cbMifareBlock16_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareBlock16_2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareBlock16_2, "cbMifareBlock16_2");
			this.cbMifareBlock16_2.Name = "cbMifareBlock16_2";
			// 
			// tpMifarePlus2
			// 
			this.tpMifarePlus2.Controls.Add(this.tbMifarePlusKey2);
			this.tpMifarePlus2.Controls.Add(this.cbMifarePlusKey2);
			this.tpMifarePlus2.Controls.Add(this.label103);
			this.tpMifarePlus2.Controls.Add(this.label104);
			this.tpMifarePlus2.Controls.Add(this.label105);
			this.tpMifarePlus2.Controls.Add(this.cbMifarePlusBlock2);
			this.tpMifarePlus2.Controls.Add(this.cbMifarePlusBlock16_2);
			this.tpMifarePlus2.Controls.Add(this.label106);
			this.tpMifarePlus2.Controls.Add(this.cbMifarePlusSector2);
			resources.ApplyResources(this.tpMifarePlus2, "tpMifarePlus2");
			this.tpMifarePlus2.Name = "tpMifarePlus2";
			this.tpMifarePlus2.UseVisualStyleBackColor = true;
			// 
			// cbMifarePlusKey2
			// 
			this.cbMifarePlusKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusKey2.FormattingEnabled = true;
			this.cbMifarePlusKey2.Items.AddRange(new object[] {
            resources.GetString("cbMifarePlusKey2.Items"),
            resources.GetString("cbMifarePlusKey2.Items1")});
			resources.ApplyResources(this.cbMifarePlusKey2, "cbMifarePlusKey2");
			this.cbMifarePlusKey2.Name = "cbMifarePlusKey2";
			// 
			// label103
			// 
			resources.ApplyResources(this.label103, "label103");
			this.label103.Name = "label103";
			// 
			// label104
			// 
			resources.ApplyResources(this.label104, "label104");
			this.label104.Name = "label104";
			// 
			// label105
			// 
			resources.ApplyResources(this.label105, "label105");
			this.label105.Name = "label105";
			// 
			// cbMifarePlusBlock2
			// 
			this.cbMifarePlusBlock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock2, "cbMifarePlusBlock2");
			this.cbMifarePlusBlock2.Name = "cbMifarePlusBlock2";
			// 
			// cbMifarePlusBlock16_2
			// 
			this.cbMifarePlusBlock16_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusBlock16_2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusBlock16_2, "cbMifarePlusBlock16_2");
			this.cbMifarePlusBlock16_2.Name = "cbMifarePlusBlock16_2";
			// 
			// label106
			// 
			resources.ApplyResources(this.label106, "label106");
			this.label106.Name = "label106";
			// 
			// cbMifarePlusSector2
			// 
			this.cbMifarePlusSector2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifarePlusSector2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifarePlusSector2, "cbMifarePlusSector2");
			this.cbMifarePlusSector2.Name = "cbMifarePlusSector2";
			// 
			// tpUltralight2
			// 
			this.tpUltralight2.Controls.Add(this.label107);
			this.tpUltralight2.Controls.Add(this.label108);
			this.tpUltralight2.Controls.Add(this.cbMifareULPage2);
			this.tpUltralight2.Controls.Add(this.cbMifareULBlock2);
			resources.ApplyResources(this.tpUltralight2, "tpUltralight2");
			this.tpUltralight2.Name = "tpUltralight2";
			this.tpUltralight2.UseVisualStyleBackColor = true;
			// 
			// label107
			// 
			resources.ApplyResources(this.label107, "label107");
			this.label107.Name = "label107";
			// 
			// label108
			// 
			resources.ApplyResources(this.label108, "label108");
			this.label108.Name = "label108";
			// 
			// cbMifareULPage2
			// 
			this.cbMifareULPage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULPage2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULPage2, "cbMifareULPage2");
			this.cbMifareULPage2.Name = "cbMifareULPage2";
			// 
			// cbMifareULBlock2
			// 
			this.cbMifareULBlock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMifareULBlock2.FormattingEnabled = true;
			resources.ApplyResources(this.cbMifareULBlock2, "cbMifareULBlock2");
			this.cbMifareULBlock2.Name = "cbMifareULBlock2";
			// 
			// tpCipurse2
			// 
			this.tpCipurse2.Controls.Add(this.tbCipurseKey2);
			this.tpCipurse2.Controls.Add(this.tbCipurseFile2);
			this.tpCipurse2.Controls.Add(this.tbCipurseADF2);
			this.tpCipurse2.Controls.Add(this.label109);
			this.tpCipurse2.Controls.Add(this.label110);
			this.tpCipurse2.Controls.Add(this.lbCipurseEForSFID2);
			this.tpCipurse2.Controls.Add(this.cbCipurseEForSFID2);
			resources.ApplyResources(this.tpCipurse2, "tpCipurse2");
			this.tpCipurse2.Name = "tpCipurse2";
			this.tpCipurse2.UseVisualStyleBackColor = true;
			// 
			// label109
			// 
			resources.ApplyResources(this.label109, "label109");
			this.label109.Name = "label109";
			// 
			// label110
			// 
			resources.ApplyResources(this.label110, "label110");
			this.label110.Name = "label110";
			// 
			// lbCipurseEForSFID2
			// 
			resources.ApplyResources(this.lbCipurseEForSFID2, "lbCipurseEForSFID2");
			this.lbCipurseEForSFID2.Name = "lbCipurseEForSFID2";
			// 
			// cbCipurseEForSFID2
			// 
			resources.ApplyResources(this.cbCipurseEForSFID2, "cbCipurseEForSFID2");
			this.cbCipurseEForSFID2.Name = "cbCipurseEForSFID2";
			this.cbCipurseEForSFID2.UseVisualStyleBackColor = true;
			// 
			// btnKeyActivate2
			// 
			this.btnKeyActivate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeyActivate2, "btnKeyActivate2");
			this.btnKeyActivate2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnKeyActivate2.Image = global::ReaderConfigurator.Properties.Resources.activation_icon;
			this.btnKeyActivate2.Name = "btnKeyActivate2";
			this.btnKeyActivate2.UseVisualStyleBackColor = false;
			// 
			// btnKeySave2
			// 
			this.btnKeySave2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(127)))), ((int)(((byte)(237)))));
			resources.ApplyResources(this.btnKeySave2, "btnKeySave2");
			this.btnKeySave2.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeySave2.Image = global::ReaderConfigurator.Properties.Resources.save_ICON;
			this.btnKeySave2.Name = "btnKeySave2";
			this.btnKeySave2.UseVisualStyleBackColor = false;
			// 
			// btnKeyReset2
			// 
			this.btnKeyReset2.BackColor = System.Drawing.Color.DarkGray;
			resources.ApplyResources(this.btnKeyReset2, "btnKeyReset2");
			this.btnKeyReset2.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.btnKeyReset2.Name = "btnKeyReset2";
			this.btnKeyReset2.UseVisualStyleBackColor = false;
			//
			// panelUSB
			//
			this.panelUSB.Controls.Add(this.panelUSBClassicMode);
			this.panelUSB.Controls.Add(this.cbProgMode);
			this.panelUSB.Controls.Add(this.btnMainCommit);
			this.panelUSB.Controls.Add(this.btnResetUSBConfig);
			this.panelUSB.Controls.Add(this.label64);
			this.panelUSB.Controls.Add(this.btnSaveUSBConfig);
			this.panelUSB.Controls.Add(this.panelSecureMode);
			this.panelUSB.Controls.Add(this.panelStdMode);
			this.panelUSB.Controls.Add(this.lbUSBSecuremode);
			this.panelUSB.Controls.Add(this.lbUSBStandartMode);
			this.panelUSB.Controls.Add(this.grpSound);
			this.panelUSB.Controls.Add(this.panelUsbColors);
		}
	}
}
