/*
 * Implements a compact colour setting that stores a colour as a full-brightness base plus an
 * intensity equal to the largest device channel. The underscore fields hold the saved copies that
 * IsEdited compares against. SetColorSetting splits a device colour into these two parts. The
 * Change button opens the shared ColorPalette with _SetColor and ShowColor as callbacks, and Red,
 * Green and Blue recombine the parts as base*intensity/255. Show and Hide grow and shrink the
 * preview by the button's height, and PreviewOpen makes each run once per open. ConnectPalette
 * must be called before the button is clicked, because ShowPalette uses the palette field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Linq;

namespace ReaderConfigurator.Classes
{
    class ColorSettingShort : VisualSetting
    {
        private Int32 intensity;
        private byte full_red;
        private byte full_green;
        private byte full_blue;
        private byte _full_red;
        private byte _full_green;
        private byte _full_blue;
        private Int32 _intensity;
        private Panel ColorPanel;
        private PictureBox Preview;
        private Label ColorLabel;
        private Button ColorChange;
        private PreviewShape shape;
        private ColorPalette palette;

        /// <summary>
        /// True while the palette is open for this setting. It keeps Show and Hide from shifting
        /// the layout twice.
        /// </summary>
        private bool PreviewOpen;

        public ColorSettingShort(string Name, Panel colorPanel, PictureBox colorPreviewBox, Label colorLabel, Button colorChange, PreviewShape shape)
        {
            this.Name(Name);
            ColorPanel = colorPanel;
            Preview = colorPreviewBox;
            ColorLabel = colorLabel;
            ColorChange = colorChange;
            this.shape = shape;
            SetHandlers();
        }

        public void ConnectPalette(ColorPalette palette)
        {
            this.palette = palette;
        }

        public override bool IsEdited
        {
            get
            {
                // Exact comparison with no rounding tolerance, so any palette pick that changes
                // the base or intensity counts as an edit.
                return intensity != _intensity ||
                                full_red != _full_red || full_green != _full_green || full_blue != _full_blue;
            }
        }

        public override void Hide()
        {
            if (PreviewOpen == false)
                return;

            PreviewOpen = false;

            ColorChange.Show();
            // Moves the label back up and shrinks the preview by the same button height that Show
            // added.
            ColorLabel.Location = new Point(ColorLabel.Location.X, ColorLabel.Location.Y - ColorChange.Height);
            Preview.Height -= ColorChange.Height;
            // A circle is drawn into a bitmap sized to the box, so it is redrawn after the height
            // change. A rectangle is only the back colour and needs no redraw.
            if(this.shape != PreviewShape.RECTANGLE)
            DrawPreview(full_red, full_green, full_blue);

        }

        public override void Show()
        {
            if (PreviewOpen == true)
                return;
            else PreviewOpen = true;
            ColorChange.Hide();


           
            ColorLabel.Location = new Point(ColorLabel.Location.X, ColorLabel.Location.Y + ColorChange.Height);
            Preview.Height += ColorChange.Height;
            if (this.shape != PreviewShape.RECTANGLE)
                DrawPreview(full_red, full_green, full_blue);
        }

        /// <summary>
        /// Reset restores base and intensity from the saved copies. Otherwise the current values
        /// become saved and configActionApply is called. The preview is then redrawn from the
        /// resulting base.
        /// </summary>
        protected override void Apply(bool isReset)
        {
            if (isReset)
            {
                full_red = _full_red;
                full_green = _full_green;
                full_blue = _full_blue;
                intensity = _intensity;
            }
            else
            {
                _full_red = full_red;
                _full_green = full_green;
                _full_blue = full_blue;
                _intensity = intensity;

                configActionApply();
            }

            DrawPreview(full_red, full_green, full_blue);
        }

        private void DrawPreview(byte red, byte green, byte blue)
        {
            Preview.BackColor = Color.Transparent;
            switch (shape)
            {
                case PreviewShape.CIRCLE:
                    // The previous bitmap is disposed before it is replaced, so repeated redraws
                    // do not keep old images.
                    if (Preview.Image != null) Preview.Image.Dispose();
                    Bitmap bmp = new Bitmap(Preview.Width, Preview.Height);
                    SolidBrush sb = new SolidBrush(Color.FromArgb(red, green, blue));
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (sb)
                    {
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        // The diameter comes from the box height with a 1-pixel inset, so the
                        // circle keeps its size whatever the box width.
                        g.FillEllipse(sb, 1, 1, Preview.Height - 2, Preview.Height - 2);
                        // Equal channels (white, greys or black) get a black outline so a light
                        // colour stays visible.
                        if(red == green && green == blue)
                            using (Pen outline = new Pen(Color.Black, 1f))
                                g.DrawEllipse(outline, 1, 1, Preview.Height - 2, Preview.Height - 2);
                    }
                    Preview.Image = bmp;
                    break;
                case PreviewShape.RECTANGLE:
                    Preview.BackColor = Color.FromArgb(red, green, blue);
                    if (red == green && green == blue)
                        Preview.BorderStyle = BorderStyle.FixedSingle;
                    else
                        Preview.BorderStyle = BorderStyle.None;
                    break;


            }

        }

        /// <summary>
        /// Palette callback. It changes only the current base and intensity, so IsEdited becomes
        /// true until Apply commits or restores the values.
        /// </summary>
        private void _SetColor(Color cl, Int32 intensity)
        {
            full_red = cl.R;
            full_green = cl.G;
            full_blue = cl.B;
            this.intensity = intensity;
            Hide();
            ChangeAction();
        }

        public void SetColorSetting(byte red, byte green, byte blue)
        {
            // For example, (100,50,0) gives intensity 100 and a base of (255,127,0), and Green()
            // then returns 127*100/255 = 49.
            Int32 Max = new byte[] { red, green, blue }.Max();
            this._intensity = this.intensity = Max;

            // Avoids dividing by zero for black. With all channels at 0, the base colour stays
            // black, at intensity 1, saved too, so that a loaded black is no edit.
            if (intensity == 0)
                intensity = _intensity = 1;

            this._full_red = this.full_red = (byte)((red * 255) / intensity);
            this._full_green = this.full_green = (byte)((green * 255) / intensity);
            this._full_blue = this.full_blue = (byte)((blue * 255) / intensity);

            DrawPreview(full_red, full_green, full_blue);
        }

        protected override void SetHandlers()
        {
            ColorChange.MouseClick += EditClick;
        }

        private void ShowColor(Color c)
        {
            DrawPreview(c.R, c.G, c.B);
        }

        private void ShowPalette()
        {
            Show();
            // Passes the current base and intensity so the palette opens on the matching swatch
            // and bar value.
            palette.ShowPalette(name, full_red, full_green, full_blue, intensity, _SetColor, ShowColor);
            ActionChangeVisibility(Preview, true);
        }

        private void EditClick(object sender, MouseEventArgs a)
        {
            ShowPalette();
        }
       
        public byte Red()
        {
            // Integer arithmetic truncates. A full base at intensity 255 returns the base
            // unchanged.
            return (byte)((full_red * intensity) / 255);
        }

        public byte Green()
        {
            return (byte)((full_green * intensity) / 255);
        }

        public byte Blue()
        {
            return (byte)((full_blue * intensity) / 255);
        }

      
    }
}
