using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReaderConfigurator.Tests
{
    public class CardTests
    {
        /// <summary>The window in USB mode, on the given tab of tcMain.</summary>
        private static ProgramWindow Open(int tab)
        {
            var window = new ProgramWindow();
            Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible));
            window.Click("btnUSB");
            window.Get<TabControl>("tcMain").SelectedIndex = tab;
            window.Pump(100);
            return window;
        }

        [Fact]
        public void CodesTypedPastedOrImported_ConvertBetweenHexAndDecimalAndClear()
        {
            using (var sim = new SimReader())
            using (var window = Open(1))
            {
                var hex = window.Get<TextBox>("tbProgNewItem");
                var dec = window.Get<TextBox>("tbDecimalRecord");
                var numberBase = window.Get<ComboBox>("cbInputBase");
                hex.Text = "012C\r\n";
                Clipboard.SetText("f-f\r\n1g0");
                hex.Select(hex.TextLength, 0);
                window.CtrlKey(hex, Keys.V);
                Assert.Equal("012C\r\nff\r\n10", hex.Text);

                numberBase.SelectedIndex = 1;
                Assert.True(dec.Visible && !hex.Visible && window.Get<Control>("nudLength").Visible);
                Assert.Equal("300\r\n255\r\n16\r\n", dec.Text);
                window.Get<NumericUpDown>("nudLength").Value = 3;
                string file = Path.Combine(sim.Dir, "codes.csv");
                File.WriteAllText(file, "12a;65536\r\n,x9\r\n");
                window.Files.Enqueue(file);
                window.Click("btnDataImport");
                Clipboard.SetText("7 0,0");
                dec.Select(dec.TextLength, 0);
                window.CtrlKey(dec, Keys.V);
                Assert.Equal("300\r\n255\r\n16\r\n12\r\n65536\r\n9\r\n700", dec.Text);

                numberBase.SelectedIndex = 0;
                Assert.True(hex.Visible && !dec.Visible);
                Assert.Equal("00012C\r\n0000FF\r\n000010\r\n00000C\r\n010000\r\n000009\r\n0002BC\r\n", hex.Text);
                file = Path.Combine(sim.Dir, "codes.txt");
                File.WriteAllText(file, "0A-0b;zz\r\n");
                window.Files.Enqueue(file);
                window.Click("btnDataImport");
                Assert.EndsWith("0002BC\r\n0A0b\r\n", hex.Text);

                window.Click("btnProgClearItems");
                Assert.Equal("", hex.Text);
                Assert.Equal("", dec.Text);
            }
        }
    }
}
