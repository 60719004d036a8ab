/*
 * Runs a pop-up colour palette that is shared by several colour settings. ShowPalette opens it for
 * one named setting: it stores that setting's SetColor and ShowColor callbacks and highlights the
 * swatch whose back colour exactly matches the given full-brightness colour. Clicking a swatch
 * makes its colour the chosen one, gives it a black border and previews it through ShowColor. Test
 * sends the chosen colour, scaled by the intensity bar, to the TestColor action set by SetAction.
 * Save passes the unscaled colour and the intensity to SetColor and hides the panel. ShowPalette
 * must run before any swatch click or Save, because both callbacks are null until it does.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Collections.Generic;


namespace ReaderConfigurator.Classes
{
    class ColorPalette
    {
        private Panel MainPanel;
        private TrackBar Intensity;
        private Label Name;

        private List<PalettePanel> Colors;

        private Color ChosenColor;

        /// <summary>
        /// Callback from the latest ShowPalette call. It receives the chosen full-brightness colour
        /// and the intensity when Save is clicked.
        /// </summary>
        private Action<Color,int> SetColor;

        /// <summary>
        /// Set once through SetAction. It receives the scaled red, green and blue values and a
        /// label text.
        /// </summary>
        private Action<int, int, int, string> TestColor;

        private Action<Color> ShowColor;

        public ColorPalette(Panel MainPanel, Label Name, Button BtnTest, Button BtnSave, TrackBar Intensity, List<PalettePanel> Colors)
        {
            this.MainPanel = MainPanel;
            this.Name = Name;
            this.Intensity = Intensity;
            this.Colors = Colors;
            this.MainPanel.Visible = false;
            // The range 0..255 lets the bar value act as a numerator over 255 in TestClick.
            Intensity.Maximum = 255;
            BtnTest.MouseClick += TestClick;
            BtnSave.MouseClick += ApplyClick;

            foreach (PalettePanel pl in Colors)
            {
                pl.MouseClick += PaletteClick;
            }
        }

        public void SetAction(Action<int, int, int, string> TestColor)
        {
            this.TestColor = TestColor;
        }

        public void ShowPalette(string Name, byte red_full, byte green_full, byte blue_full, int intensity, Action<Color, int> SetColor, Action<Color> ShowColor)
        {
            ChosenColor = Color.FromArgb(red_full,green_full,blue_full);

            this.SetColor = SetColor;

            this.ShowColor = ShowColor;

            this.Name.Text = Name;

            foreach (PalettePanel pl in Colors)
            {
                // Only an exact RGB match is selected. If no swatch matches, every swatch is
                // unselected and ShowColor is not called.
                if
                    (
                    pl.BackColor.R == red_full &&
                    pl.BackColor.G == green_full &&
                    pl.BackColor.B == blue_full
                    )
                {
                    SelectPanel(pl);
                }
                else
                {
                    UnselectPanel(pl);
                }
            }

            Intensity.Value = intensity;

            MainPanel.Visible = true;
        }

        private void TestClick(object Sender, MouseEventArgs args)
        {
            // Integer scaling truncates, so a channel of 200 at intensity 128 gives 200*128/255 =
            // 100. The label is a fixed word followed by the palette's current name.
            TestColor.Invoke(ChosenColor.R * Intensity.Value / 255, ChosenColor.G * Intensity.Value / 255, ChosenColor.B * Intensity.Value / 255, "Тестируем " + Name.Text);
        }

        private void ApplyClick(object Sender, MouseEventArgs args)
        {
            SetColor.Invoke(Color.FromArgb(ChosenColor.R, ChosenColor.G, ChosenColor.B), Intensity.Value);

            MainPanel.Visible = false;
        }

        private void PaletteClick(object Sender, MouseEventArgs args)
        {
            // The clicked swatch's back colour becomes the chosen colour, which Test and Save both
            // use.
            ChosenColor = ((Panel)Sender).BackColor;

            foreach(PalettePanel pl in Colors)
            {
                if(pl == (PalettePanel)Sender)
                {
                    
                    SelectPanel(pl);
                }
                else
                {
                    UnselectPanel(pl);
                }
            }
        }

        private void SelectPanel(PalettePanel pl)
        {
            // Invalidate forces a repaint so the new border appears. ShowColor previews the
            // selected colour in the owning setting.
            pl.BorderColor = Color.Black;
            ShowColor.Invoke(pl.BackColor);
            pl.Invalidate();
        }

        private void UnselectPanel(PalettePanel pl)
        {
            pl.BorderColor = Color.Transparent;
            pl.Invalidate(true);
        }
    }
}
