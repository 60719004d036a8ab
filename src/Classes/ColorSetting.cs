/*
 * Defines a small display item type and a colour editor that lives in a group box. The editor
 * keeps three colours: a saved one (_red and the other underscore fields), a current one (red,
 * green, blue) and a full-brightness base (red_full and the others) whose largest channel is 255.
 * The intensity bar scales the base down to the current colour. SetColorSetting loads a colour as
 * both saved and current, derives the base and moves the bar. Palette clicks replace the base, and
 * bar moves rescale the current colour. Save commits current to saved and notifies through
 * configActionApply, while Reset restores current from saved. The Save and Reset buttons are
 * enabled only while some channel differs from its saved value by 2 or more.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Plain data holder that pairs a display colour and name with a device colour.
    /// </summary>
    public class ColorListItem
    {
        public ColorListItem() { }
        public Color DisplayedColor { get; set; }
        public String DisplayedName { get; set; }
        public Color DeviceColor { get; set; }
    }

    class ColorSetting : VisualSetting
    {
        private TrackBar barIntensity;
        private GroupBox mainGB;
        private Panel panel;
        private Panel preview;
        private Panel palette;
        private Button buttonTest;
        private Button buttonSave;
        private Button buttonReset;

        /// <summary>
        /// Base colour at full brightness. FullColorCount derives it from the saved colour, and a
        /// palette click sets it directly from the swatch.
        /// </summary>
        private byte red_full;
        private byte green_full;
        private byte blue_full;

        /// <summary>
        /// Last loaded or saved colour. IsSavedState compares the current colour against it.
        /// </summary>
        private byte _red;
        private byte _green;
        private byte _blue;

        /// <summary>
        /// Current colour, computed as the base scaled by the intensity bar.
        /// </summary>
        private byte red;
        private byte green;
        private byte blue;

        private ColorSetting() { }
        public static ColorSetting Init(ref GroupBox maingb, ref TrackBar intensity, ref Panel panel, ref Panel preview, ref Panel palette,
                                        ref Button buttonSave, ref Button buttonTest, ref Button buttonReset)
        {
            ColorSetting colorSetting = new ColorSetting
            {
                barIntensity = intensity,
                mainGB = maingb,
                panel = panel,
                preview = preview,
                palette = palette,
                buttonTest = buttonTest,
                buttonSave = buttonSave,
                buttonReset = buttonReset
            };
            colorSetting.SetHandlers();
            return colorSetting;
        }


        /// <summary>
        /// Loads a colour as both saved and current. BrightnessTrackUpdate must run before the
        /// panels are painted, because Color reads the base fields it fills. If the bar value
        /// changes, update_rgb recomputes the current colour from the base. For example, loading
        /// (100,50,0) gives a base of (255,127,0) and bar 100, and the recomputed current colour is
        /// (100,49,0).
        /// </summary>
        public void SetColorSetting(byte red, byte green, byte blue)
        {
            this._red = red;
            this._green = green;
            this._blue = blue;

            this.red = red;
            this.green = green;
            this.blue = blue;

            BrightnessTrackUpdate();
            panel.BackColor = Color;
            preview.BackColor = Color;
        }

        public byte Red() { return red; }
        public byte Green() { return green; }
        public byte Blue() { return blue; }

        public Color Color { get { return Color.FromArgb(red_full, green_full, blue_full); } }

        public override bool IsEdited
        {
            get { return IsSavedState() == false; }
        }

        /// <summary>
        /// Each channel may differ by 1 and still count as saved. In the example above, green moves
        /// from 50 to 49 through rounding and does not count as an edit.
        /// </summary>
        private bool IsSavedState() { return Math.Abs(_red - red) < 2 && Math.Abs(_green - green) < 2 && Math.Abs(_blue - blue) < 2; }

        public override void Hide()
        {
            mainGB.Visible = false;
        }

        protected override void SetHandlers()
        {
            buttonSave.MouseClick += ButtonSaveClicker;
            buttonTest.MouseClick += ButtonTestClicker;
            buttonReset.MouseClick += ButtonResetClicker;

            panel.MouseClick += panelClicker;

            preview.MouseClick += previewClicker;
            // Child controls of the preview get the same handler, so a click anywhere on the
            // preview opens the editor.
            foreach (Control control in preview.Controls)
                control.MouseClick += previewClicker;

            foreach (Control control in palette.Controls)
                control.MouseClick += paletteElementClicker;

            barIntensity.ValueChanged += barIntensity_ValueChanged;
        }


        private void NumericRedChanger(object sender, EventArgs e)
        {
        }

        private void NumericGreenChanger(object sender, EventArgs e)
        {
        }

        private void NumericBlueChanger(object sender, EventArgs e)
        {
        }

        private void previewClicker(object sender, MouseEventArgs e)
        {
            mainGB.Visible = true;
            mainGB.BringToFront();
            BrightnessTrackUpdate();

            ActionChangeVisibility(preview, true);
        }

        private void UpdateColorValues(Color color)
        {
            red = color.R;
            green = color.G;
            blue = color.B;

            BrightnessTrackUpdate();
            colorPanelUpdate();
        }

        private void update_rgb()
        {
            // The cast truncates. The result stays within 0..255 because both the base and the bar
            // value are at most 255.
            red = (byte)(red_full * barIntensity.Value / 255.0);
            green = (byte)(green_full * barIntensity.Value / 255.0);
            blue = (byte)(blue_full * barIntensity.Value / 255.0);
            CheckColorChange();
        }

        private void FullColorCount(out Int32 Max)
        {
            // The largest saved channel becomes the bar value, and the base channels are scaled so
            // this channel reaches 255.
            Max = new byte[] { this._red, this._green, this._blue }.Max();

            // Black has no hue to scale up, so the base becomes white and the bar goes to 0.
            if (Max == 0)
            {
                red_full = green_full = blue_full = 255;
            }
            else
            {
                // For example, saved (60,30,0) has a Max of 60, which gives a base of (255,127,0).
                red_full = (byte)(_red * 255.0 / Max);
                green_full = (byte)(_green * 255.0 / Max);
                blue_full = (byte)(_blue * 255.0 / Max);
            }
        }


        private void BrightnessTrackUpdate()
        {
            Int32 Max;
            FullColorCount(out Max);

            // Assigning a different value raises ValueChanged, which runs update_rgb and
            // CheckColorChange.
            barIntensity.Value = Max;
        }

        private void CheckColorChange()
        {
            bool enable_button = !IsSavedState();

            // Test stays enabled whatever the edit state. ChangeAction is signalled on every
            // recomputation.
            buttonTest.Enabled = true;
            ChangeAction();
            buttonSave.Enabled = enable_button;
            buttonReset.Enabled = enable_button;
        }

        private void colorPanelUpdate()
        {
            CheckColorChange();
            preview.BackColor = panel.BackColor = Color.FromArgb(red_full, green_full, blue_full);
        }

        private void hexBoxUpdate()
        {
        }

        private void panelClicker(object sender, MouseEventArgs e)
        {

        }

        private void hexBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void hexBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void barIntensity_ValueChanged(object sender, EventArgs e)
        {
            update_rgb();
        }

        private void paletteElementClicker(object sender, MouseEventArgs e)
        {
            // The swatch colour replaces the base, and the current colour is recomputed at the
            // present bar value.
            Color newColor = ((Panel)sender).BackColor;
            red_full = newColor.R;
            green_full = newColor.G;
            blue_full = newColor.B;

            update_rgb();
            colorPanelUpdate();
        }


        public void SaveData()
        {
            // Commits the current colour and hides the editor without the preview and visibility
            // updates that the Save button handler performs.
            configActionApply();
            Apply(false);
            Hide();
        }

        private void ButtonSaveClicker(object sender, MouseEventArgs e)
        {
            configActionApply();
            Apply(false);
            preview.BackColor = Color;
            mainGB.Visible = false;
        }

        private void ButtonTestClicker(object sender, MouseEventArgs e)
        {
            configActionTest(Red(), Green(), Blue(), name);
        }

        private void ButtonResetClicker(object sender, MouseEventArgs e)
        {
            Apply(true);
        }

        /// <summary>
        /// With isReset true, each changed channel is restored from the saved colour. Otherwise the
        /// current channel is copied into the saved colour and configActionApply is called. Either
        /// way the current and saved colours end up equal, so the Save and Reset buttons are
        /// disabled by colorPanelUpdate.
        /// </summary>
        protected override void Apply(bool isReset)
        {
            if(red != _red)
            {
                if (isReset)
                    red = _red;
                else _red = red;
            }

            if (green != _green)
            {
                if (isReset)
                    green = _green;
                else _green = green;
            }

            if (blue != _blue)
            {
                if (isReset)
                    blue = _blue;
                else _blue = blue;
            }

            if(!isReset)
            configActionApply();

            // Recomputes the base from the now-saved colour, so the panels show the committed or
            // restored hue. The returned Max is not applied to the bar here.
            Int32 Max;
            FullColorCount(out Max);

            colorPanelUpdate();
            Hide();
            // Reports that the editor has closed, mirroring the true passed when previewClicker
            // opens it.
            ActionChangeVisibility(preview, false);
            
        }

        public override void Show()
        {
            mainGB.Visible = true;
            mainGB.BringToFront();
        }
    }
}
