using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ReaderConfigurator.Tests
{
    /// <summary>USB mode on the reader options tab: each job from its controls to the reader's files.</summary>
    public class UsbModeTests
    {
        /// <summary>
        /// Every test starts past the start screen; Wiegand mode is opened with btnWiegand.
        /// </summary>
        static ProgramWindow Open(string mode = "btnUSB") => ProgramWindow.InMode(mode);

        /// <summary>A user's clicks, one after the other: each control must be shown and enabled.</summary>
        static void Press(ProgramWindow window, params string[] names)
        {
            // Checking visibility and enabled state first makes a test fail where a user could not
            // click, rather than reaching a hidden control's handler.
            foreach (string name in names)
            {
                Control c = window.Get<Control>(name);
                Assert.True(c.Visible && c.Enabled, name + " can't be clicked");
                window.Click(c);
            }
        }

        /// <summary>Sets controls as a user would: pairs of a control's name and the index, value, tab, tick or text to give it.</summary>
        static void Set(ProgramWindow window, params object[] namesAndValues)
        {
            // Arguments come as name and value pairs, so the array needs an even length.
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                object value = namesAndValues[i + 1];
                Control control = window.Get<Control>((string)namesAndValues[i]);
                Assert.True(control.Visible && control.Enabled, namesAndValues[i] + " can't be set");
                switch (control)
                {
                    // The int case must come first: an int picks an entry by position, and any
                    // other value, such as a format name, is matched against SelectedValue.
                    case ComboBox box when value is int index: box.SelectedIndex = index; break;
                    case ComboBox box: box.SelectedValue = value; break;
                    case CheckBox check: check.Checked = (bool)value; break;
                    case NumericUpDown number: number.Value = (int)value; break;
                    case TrackBar bar: bar.Value = (int)value; break;
                    // A tab is given by the name of its TabPage field.
                    case TabControl tabs: tabs.SelectedTab = window.Get<TabPage>((string)value); break;
                    // Any other control, text and hex boxes included, takes the value as its Text.
                    case Control c: c.Text = (string)value; break;
                }
            }
        }

        /// <summary>
        /// Throws when there is no visual line. As the tests below set them, groups 1 to 3 hold the
        /// HF, LF and power-on sounds, and groups 5 to 7 the HF, LF and idle colours.
        /// </summary>
        static string Visual(SimReader sim, string file = "reader.txt") => sim.Read(file)["visual"];
        /// <summary>
        /// The band's byte order and print template joined by a bar, e.g. 3210|%u.
        /// </summary>
        static string Format(SimReader sim, string band, string file = "reader.txt") => sim.Read(file)["format." + band + ".order"] + "|" + sim.Read(file)["format." + band + ".template"];
        /// <summary>
        /// Counts calls.log lines by prefix, so each call counts whatever it returned.
        /// </summary>
        static int Count(SimReader sim, string call) => sim.Calls().Count(c => c.StartsWith(call));
        /// <summary>
        /// The values of a section's child elements in document order, e.g. True,1,2,B for
        /// MifareClassic.
        /// </summary>
        static string Xml(string path, string section) => string.Join(",", XDocument.Load(path).Root.Element(section).Elements().Select(e => e.Value));
        static string Text(string key) => new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetString(key);
        static int Shown(ProgramWindow window, string preview)
        {
            // Samples the pixel at x and y both equal to half the image height.
            var image = (Bitmap)window.Get<PictureBox>(preview).Image;
            return image.GetPixel(image.Height / 2, image.Height / 2).ToArgb();
        }

        [Fact]
        public void LedColours_PickedInThePalette_AreTestedSavedToTheReaderAndReset()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                // palettePanel2 is the swatch that shows up as 0000C8 at intensity 200 below.
                Press(window, "btnColorHF", "palettePanel2");
                // A repaint of part of the picked swatch keeps its border at the swatch's edge.
                using (var bitmap = new Bitmap(30, 22))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    ProgramWindow.Invoke(window.Get<Control>("palettePanel2"), "OnPaint", new PaintEventArgs(graphics, new Rectangle(10, 5, 10, 10)));
                    // (10,8) lies on the clip's left edge and stays transparent, while (0,8), on
                    // the swatch's own edge, is black.
                    Assert.Equal(0, bitmap.GetPixel(10, 8).A);
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 8).ToArgb());
                }
                // Intensity scales the picked colour: 200 becomes C8 in the HF group here, and 100
                // on red gives 640000.
                Set(window, "tbPaletteIntensivity", 200);
                Press(window, "btnPaletteTest");
                Assert.True(window.Get<Panel>("panelWaiter").Visible);
                // The logged call carries the intensity 200; within 6 s the configurator panel is
                // back and pinging is on again.
                Assert.True(window.WaitFor(() => sim.Calls().Contains("cfg_led(0,0,200,3000) -> 0")));
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelConfigurator").Visible, 6000));
                Assert.True(window.Get<Timer>("readerPingTimer").Enabled);
                Press(window, "btnPaletteSave", "btnColorIdle", "ppRed");
                Set(window, "tbPaletteIntensivity", 100);
                Press(window, "btnPaletteSave", "btnUsbColorSave");
                Assert.False(window.Get<Panel>("panelPalette").Visible);
                // HF colour 0000C8 in group 5 and idle 640000 in group 7; the other groups keep
                // their starting values.
                Assert.Equal("640A01 640A01 641401 641E02 0000C8 0000FF 640000 FF0000", Visual(sim));
                // One colour save makes four beep/led writes; the reset below must add none, since
                // it only restores the window from the saved values.
                Assert.Equal(4, Count(sim, "cfg_set_beep_led"));

                Press(window, "btnColorError", "palettePanel1", "btnPaletteSave", "btnUsbColorReset");
                Assert.Equal(Color.Red.ToArgb(), Shown(window, "pbColorError"));
                Assert.Equal(4, Count(sim, "cfg_set_beep_led"));
            }
        }

        /// <summary>Opens a sound's editor with a click on its row, then sets volume, length index and repeats.</summary>
        static void EditSound(ProgramWindow window, string which, int volume, int length = -1, int repeats = -1)
        {
            // A click on column 1 of the first row opens that sound's group box.
            ProgramWindow.Invoke(window.Get<DataGridView>("dgSound" + which), "OnCellClick", new DataGridViewCellEventArgs(1, 0));
            Assert.True(window.Get<GroupBox>("gbSound" + which).Visible);
            Set(window, "numericSoundVolume" + which, volume);
            // A length below 0 leaves length and repeats as they are.
            if (length >= 0)
                Set(window, "cmbSoundLength" + which, length, "cmbSoundRepeat" + which, repeats);
        }

        [Fact]
        public void Sounds_EditedInTheirRows_AreTestedSavedOneOrAllAndReset()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                // Volume 60, length index 2 and 3 repeats: the test beep is cfg_beep(60,300,3),
                // and the saved group is 3C1E03, that is 0x3C = 60, 0x1E = 30 for the 300 and 03
                // repeats.
                EditSound(window, "HF", 60, 2, 3);
                Press(window, "btnTestSoundHF");
                Assert.True(window.WaitFor(() => sim.Calls().Contains("cfg_beep(60,300,3) -> 0")));
                Press(window, "btnSaveSoundHF");
                Assert.Equal("3C1E03 640A01 641401 641E02 00FF00 0000FF 404040 FF0000", Visual(sim));
                Assert.False(window.Get<GroupBox>("gbSoundHF").Visible);

                EditSound(window, "PowerOn", 50);
                EditSound(window, "LF", 70, 1, 2);
                // btnSaveSound saves every edited sound at once: LF as 461402 (70, index 1 giving
                // 0x14, 2 repeats) and power-on as 321401 (volume 50 with length and repeats
                // untouched).
                Press(window, "btnSaveSound");
                Assert.StartsWith("3C1E03 461402 321401 641E02", Visual(sim));

                // A length edited, left for another sound and reopened is still the one shown.
                EditSound(window, "HF", 60, 0, 3);
                EditSound(window, "LF", 70);
                EditSound(window, "HF", 10);
                Assert.Equal(0, window.Get<ComboBox>("cmbSoundLengthHF").SelectedIndex);
                // Resetting one sound and then all brings the grids back to the saved 60 and 70,
                // disables save-all and writes nothing to the reader.
                Press(window, "btnResetSoundHF");
                EditSound(window, "LF", 20);
                Press(window, "btnResetSound");
                Assert.Equal("60", window.Get<DataGridView>("dgSoundHF").Rows[0].Cells[1].Value);
                Assert.Equal("70", window.Get<DataGridView>("dgSoundLF").Rows[0].Cells[1].Value);
                Assert.False(window.Get<Button>("btnSaveSound").Enabled);
                Assert.StartsWith("3C1E03 461402 321401", Visual(sim));
            }
        }

        [Fact]
        public void OutputFormats_ChosenWithInversion_AreSavedToTheReaderEachOrAllAndReset()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                // Decimal with inversion saves order 3210 and %u, hf7 without inversion keeps
                // 0123456, and EM_MARINE_HEX inverted gives 43210 with %10X.
                Set(window, "cmbFormatHF4", "MIFARE_STANDARD_4_DECIMAL", "cbHF4Invert", true);
                Press(window, "btnSaveFormatHF4");
                Assert.Equal("3210|%u", Format(sim, "hf4"));
                Set(window, "cmbFormatHF7", "MIFARE_STANDARD_7_DECIMAL");
                Press(window, "btnSaveFormatHF7");
                Assert.Equal("0123456|%u", Format(sim, "hf7"));
                Set(window, "cmbFormatLF", "EM_MARINE_HEX", "cbLFInvert", true);
                Press(window, "btnSaveFormatLF");
                Assert.Equal("43210|%10X", Format(sim, "lf"));

                // A band's reset returns its unsaved choice, inversion included, to the saved one.
                Set(window, "cmbFormatLF", "EM_MARINE_DECIMAL", "cbLFInvert", false);
                Press(window, "btnResetFormatLF");
                Assert.Equal("EM_MARINE_HEX", window.Get<ComboBox>("cmbFormatLF").SelectedValue);
                Assert.True(window.Get<CheckBox>("cbLFInvert").Checked);

                Assert.True(window.Get<Panel>("panelUSBClassicMode").Visible);
                // On the shown classic page, the big reset and save act on all three bands at
                // once.
                Set(window, "cmbFormatHF4", "MIFARE_STANDARD_4", "cbHF4Invert", false);
                Press(window, "btnResetUSBConfig");
                Assert.Equal("MIFARE_STANDARD_4_DECIMAL", window.Get<ComboBox>("cmbFormatHF4").SelectedValue);
                Set(window, "cmbFormatLF", "EM_MARINE_DECIMAL", "cbLFInvert", false);
                Press(window, "btnSaveUSBConfig");
                Assert.Equal("01234|%u", Format(sim, "lf"));
                Assert.Equal("3210|%u", Format(sim, "hf4"));
                // Six format writes: three single saves plus three from the save of all.
                Assert.Equal(6, Count(sim, "cfg_set_format"));
                // The last message must contain this word; the secure page's save below is checked
                // for another one.
                Assert.Contains("стандартного", window.Messages.Last());
            }
        }

        [Fact]
        public void BigSaveAndReset_ActOnTheSubPageShown()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                Set(window, "cmbFormatHF7", "MIFARE_STANDARD_7_DECIMAL");
                // With the secure page shown, the big save writes only its settings: hf4 gets the
                // four hex bytes 3210 as %8X, and the HF7 decimal choice made on the classic page
                // is not written, so hf7 stays 0123456|%14X.
                Press(window, "lbUSBSecuremode");
                Assert.True(window.Get<Panel>("panelUSBSecureMode").Visible);
                Assert.False(window.Get<Panel>("panelUSBClassicMode").Visible);
                Set(window, "cbCryptoFormat", 0, "nudCypherLength", 4, "hbSecuredBytes", "3210");
                Press(window, "btnSaveUSBConfig");
                Assert.Contains("защищённого", window.Messages.Last());
                Assert.Equal("3210|%8X", Format(sim, "hf4"));
                Assert.Equal("0123456|%14X", Format(sim, "hf7"));
                Assert.Contains("cfg_set_protect(0) -> 0", sim.Calls());

                Set(window, "hbSecuredBytes", "01", "cbClassicMode", true);
                // Resetting the secure page clears its byte box and the classic-mode tick,
                // disabling the standards tabs, and leaves the classic page's unsaved HF7 choice
                // alone; only a reset on the classic page brings MIFARE_STANDARD_7 back.
                Press(window, "btnResetUSBConfig");
                Assert.Equal("", window.Get<Control>("hbSecuredBytes").Text);
                Assert.False(window.Get<CheckBox>("cbClassicMode").Checked || window.Get<TabControl>("tcStandarts").Enabled);
                Assert.Equal("MIFARE_STANDARD_7_DECIMAL", window.Get<ComboBox>("cmbFormatHF7").SelectedValue);
                Press(window, "lbUSBStandartMode", "btnResetUSBConfig");
                Assert.Equal("MIFARE_STANDARD_7", window.Get<ComboBox>("cmbFormatHF7").SelectedValue);
            }
        }

        /// <summary>Picks a standard's tab, sets its controls, then activates and saves it.</summary>
        static void SaveStandard(ProgramWindow window, string tab, params object[] namesAndValues)
        {
            Set(window, "tcStandarts", tab);
            Set(window, namesAndValues);
            Press(window, "btnKeyActivate", "btnKeySave");
        }

        [Fact]
        public void CardStandardKeys_InSecureMode_AreActivatedSavedToKeysXmlAndTheReaderAndReset()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                string keys = Path.Combine(sim.AppData, "keys.xml");
                Press(window, "lbUSBSecuremode");
                // The standards tabs stay disabled until cbClassicMode is ticked.
                Assert.False(window.Get<TabControl>("tcStandarts").Enabled);
                Set(window, "cbClassicMode", true);
                SaveStandard(window, "tpMifare", "cbKeyMifareSector", 2, "cbKeyMifareBlock", 1, "cbKeyMifareKey", 1, "tbKeyMifareKey", "A0A1A2A3A4A5");
                // Sector index 2, block index 1 and key index 1 are stored as True,1,2,B: block
                // before sector, then the key letter.
                Assert.Equal("True,1,2,B", Xml(keys, "MifareClassic"));
                Assert.Contains("cfg_set_key(0,1,9,16,A0A1A2A3A4A5) -> 0", sim.Calls());
                Assert.Equal("7", sim.Read("reader.txt")["protect"]);
                SaveStandard(window, "tpMifarePlus", "cbMifarePlusSector", 1, "cbMifarePlusBlock", 2, "cbMifarePlusKey", 0, "tbMifarePlusKey", "00112233445566778899AABBCCDDEEFF");
                Assert.Equal("True,2,1,A", Xml(keys, "MifarePlus"));
                // The MIFARE Plus and CIPURSE keys share key.aes in reader.txt, so the CIPURSE
                // save replaces the earlier key.
                Assert.Equal("00112233445566778899AABBCCDDEEFF", sim.Read("reader.txt")["key.aes"]);
                SaveStandard(window, "tpUltralight", "cbKeyMifareULPage", 4, "cbKeyMifareULBlock", 1);
                Assert.Equal("True,4,2", Xml(keys, "MifareUL"));
                SaveStandard(window, "tpInfineon", "tbCipurseADF", "A0000005070100", "cbCipurseSFID", true, "tbCipurseFile", "1D", "tbCipurseKey", "0F0E0D0C0B0A09080706050403020100");
                Assert.Equal("True,A0000005070100,True,1D", Xml(keys, "Cipurse"));
                Assert.Equal("0F0E0D0C0B0A09080706050403020100", sim.Read("reader.txt")["key.aes"]);

                Set(window, "tcStandarts", "tpMifare", "cbKeyMifareSector", 5);
                // Reset brings back the saved sector and block, not the unsaved sector 5.
                Press(window, "btnKeyReset");
                Assert.Equal(2, window.Get<ComboBox>("cbKeyMifareSector").SelectedIndex);
                Assert.Equal(1, window.Get<ComboBox>("cbKeyMifareBlock").SelectedIndex);

                Set(window, "tcStandarts", "tpInfineon", "tbCipurseKey", "0F0E0D0C0B0A090807060504030201000000", "tbCipurseFile", "1E");
                // The 36-digit key is not written: after five key saves the log holds three key
                // writes in all, and pinging is on again.
                Press(window, "btnKeySave");
                Assert.Equal(3, Count(sim, "cfg_set_key"));
                Assert.True(window.Get<Timer>("readerPingTimer").Enabled);

                // A sector from 32 up resets its block in its own list; a sector below it then starts
                // at block 0.
                Set(window, "tcStandarts", "tpMifare", "cbKeyMifareSector", 33, "cbKeyMifareBlock16", 10);
                Press(window, "btnKeySave");
                Set(window, "cbKeyMifareSector", 5);
                Press(window, "btnKeyReset");
                Assert.Equal(10, window.Get<ComboBox>("cbKeyMifareBlock16").SelectedIndex);
                Set(window, "cbKeyMifareSector", 6);
                Press(window, "btnKeySave");
                // Sector 6 saved after sector 33 is stored with block 0.
                Assert.Equal("True,0,6,B", Xml(keys, "MifareClassic"));
            }
        }

        /// <summary>Type 0 is hex (bytes in the box shown for it), 1 decimal (with the reverse box shown for it).</summary>
        static void SecureFormat(ProgramWindow window, string which, int type, int length, object reverseOrBytes)
        {
            // The bank variant has its own length and byte boxes; type 1 sets the reverse tick in
            // place of the bytes.
            bool bank = which == "Bank";
            Set(window, "cb" + which + "Format", type, bank ? "nudBankLength" : "nudCypherLength", length,
                type == 1 ? "cb" + which + "Reverse" : bank ? "hbBankBytes" : "hbSecuredBytes", reverseOrBytes);
        }

        [Fact]
        public void BankFormatGoesToHf7_EncryptedFormatToHf4_InHexAndDecimal()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                Press(window, "lbUSBSecuremode");
                // Decimal, length 4, reversed: hf4 becomes 3210|%u.
                SecureFormat(window, "Crypto", 1, 4, true);
                Press(window, "btnSaveEncrypted");
                Assert.Equal("3210|%u", Format(sim, "hf4"));
                Assert.Equal("Сохранено!", window.Messages.Last());

                // Bank formats can't be saved until cbAcceptBank is ticked.
                Assert.False(window.Get<Button>("btnBankFormatSave").Enabled);
                Set(window, "cbAcceptBank", true);
                // Hex bank bytes 6543210 for length 7 go to hf7 as %14X, two digits per byte;
                // decimal without reverse gives 0123456|%u, and hf4 keeps the encrypted format.
                SecureFormat(window, "Bank", 0, 7, "6543210");
                Press(window, "btnBankFormatSave");
                Assert.Equal("6543210|%14X", Format(sim, "hf7"));
                SecureFormat(window, "Bank", 1, 7, false);
                Press(window, "btnBankFormatSave");
                Assert.Equal("0123456|%u", Format(sim, "hf7"));
                Assert.Equal("3210|%u", Format(sim, "hf4"));
            }
        }

        [Fact]
        public void WriteToReader_SavesWhatIsUnsavedAndMakesItPermanent_ProgrammingModeSavesAll()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                // With nothing changed, the commit writes nothing and no cfg_save_conf is logged.
                Press(window, "btnMainCommit");
                Assert.Equal(Text("NothingToSave"), window.Messages.Last());
                Assert.Equal(0, Count(sim, "cfg_save_conf"));

                Press(window, "btnColorLF", "ppRed", "btnPaletteSave");
                Set(window, "cmbFormatHF4", "MIFARE_STANDARD_4", "cbHF4Invert", true);
                // Unsaved changes are saved first, with a message, and then the reader's
                // acceptance is shown; flash.txt then holds the LF colour in group 6 and HF4's
                // inverted hex format.
                Press(window, "btnMainCommit");
                // Only the first 20 characters of the resource text are compared.
                Assert.StartsWith(Text("SaveBeforeWritingDevice").Substring(0, 20), window.Messages[1]);
                Assert.Equal(string.Format(Text("ReaderAccepted"), ""), window.Messages[2]);
                Assert.Equal("FF0000", Visual(sim, "flash.txt").Split(' ')[5]);
                Assert.Equal("3210|%8X", Format(sim, "hf4", "flash.txt"));

                // Programming mode stops pinging, and a commit in it writes every setting: 7
                // beep/led and 3 format writes, and the second cfg_save_conf.
                Set(window, "cbProgMode", true);
                Assert.False(window.Get<Timer>("readerPingTimer").Enabled);
                int leds = Count(sim, "cfg_set_beep_led"), formats = Count(sim, "cfg_set_format");
                Press(window, "btnMainCommit");
                Assert.Equal(leds + 7, Count(sim, "cfg_set_beep_led"));
                Assert.Equal(formats + 3, Count(sim, "cfg_set_format"));
                Assert.Equal(2, Count(sim, "cfg_save_conf"));
            }
        }

        [Fact]
        public void SecureModeWithoutAStandard_IsRefused_TheStandardsMaskIsWrittenWithTheRest()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                Press(window, "lbUSBSecuremode");
                Set(window, "cbClassicMode", true);
                // Classic mode is on but no standard is activated, so the commit shows the unsaved
                // notice and then refuses, writing nothing.
                Press(window, "btnMainCommit");
                Assert.Equal(new[] { Text("CardReader_unsaved"), Text("WrongSecurityOptions") }, window.Messages);
                Assert.Equal(0, Count(sim, "cfg_save_conf"));
                Press(window, "btnSaveUSBConfig");
                Assert.Equal(Text("WrongSecurityOptions"), window.Messages.Last());

                Set(window, "tcStandarts", "tpMifare");
                Press(window, "btnKeyActivate");
                Set(window, "tcStandarts", "tpInfineon");
                // With Mifare and CIPURSE activated, the commit is accepted, writes both keys and
                // puts protect=5 into flash.txt with the rest.
                Press(window, "btnKeyActivate", "btnMainCommit");
                Assert.Equal(string.Format(Text("ReaderAccepted"), ""), window.Messages.Last());
                Assert.Equal("5", sim.Read("flash.txt")["protect"]);
                Assert.Equal(2, Count(sim, "cfg_set_key"));
            }
        }

        [Fact]
        public void UntouchedSecureMode_HasNothingToWrite_AndClosesWithoutAsking()
        {
            using (var sim = new SimReader())
            {
                // The window starts from protect=4, read when it opens; left untouched, it has
                // nothing to commit.
                sim.Write("flash.txt", "protect=4\n");
                using (var window = Open())
                {
                    Press(window, "btnMainCommit");
                    Assert.Equal(Text("NothingToSave"), window.Messages.Single());
                    window.Form.Close();
                    window.Pump(200);
                    // Still one message: closing asked no question.
                    Assert.Single(window.Messages);
                }
            }
        }

        /// <summary>Exports to the file, changes the settings with change(), imports the file back.</summary>
        static void ExportChangeImport(ProgramWindow window, string file, System.Action change)
        {
            // The same path is queued once for the save dialog and once for the open dialog; both
            // messages name the file.
            window.Files.Enqueue(file);
            Press(window, "btnExport");
            Assert.Equal(string.Format(Text("Export_complete"), file), window.Messages.Last());
            change();
            window.Files.Enqueue(file);
            Press(window, "btnImport");
            Assert.Equal(string.Format(Text("Import_complete"), file), window.Messages.Last());
        }

        [Fact]
        public void Configuration_IsExportedToXmlAndImportedBack_InUsbAndWiegandMode()
        {
            using (var sim = new SimReader())
            using (var window = Open())
            {
                Press(window, "lbUSBSecuremode");
                Set(window, "cbClassicMode", true, "tcStandarts", "tpInfineon", "tbCipurseADF", "A0000005070100", "tbCipurseKey", "0F0E0D0C0B0A09080706050403020100");
                Press(window, "btnKeySave", "btnColorHF", "ppRed", "btnPaletteSave", "lbUSBStandartMode");
                Set(window, "cmbFormatHF4", "MIFARE_STANDARD_4_DECIMAL");
                // The change step alters every exported item, so the import must restore the
                // CIPURSE ADF and key, the HF4 format and the red HF colour.
                ExportChangeImport(window, Path.Combine(sim.Dir, "usb.xml"), () =>
                {
                    Set(window, "cmbFormatHF4", "MIFARE_STANDARD_4");
                    Press(window, "lbUSBSecuremode");
                    Set(window, "tbCipurseADF", "B1", "tbCipurseKey", "");
                    Press(window, "btnKeySave", "btnColorHF", "palettePanel2", "btnPaletteSave");
                });
                Assert.Equal("A0000005070100", window.Get<Control>("tbCipurseADF").Text);
                Assert.Equal("0F0E0D0C0B0A09080706050403020100", window.Get<Control>("tbCipurseKey").Text);
                Assert.Equal("MIFARE_STANDARD_4_DECIMAL", window.Get<ComboBox>("cmbFormatHF4").SelectedValue);
                Assert.Equal(Color.Red.ToArgb(), Shown(window, "pbColorHF"));

                // Wiegand mode is reached through the menu item.
                window.Get<ToolStripMenuItem>("WiegandToolStripMenuItem").PerformClick();
                Assert.True(window.Get<Panel>("panelWiegand").Visible);
                Press(window, "btnREdit", "palettePanel35", "btnWiegandSave");
                Set(window, "cbWiegandType", 3);
                Press(window, "btnSaveFormatWeigand");
                // The import brings back the blue reader colour and Wiegand type index 3 saved
                // before the export.
                ExportChangeImport(window, Path.Combine(sim.Dir, "wiegand.xml"), () =>
                {
                    Press(window, "btnREdit", "palettePanel39", "btnWiegandSave");
                    Set(window, "cbWiegandType", 0);
                    Press(window, "btnSaveFormatWeigand");
                });
                Assert.Equal(Color.Blue.ToArgb(), window.Get<Control>("pbRColor").BackColor.ToArgb());
                Assert.Equal(3, window.Get<ComboBox>("cbWiegandType").SelectedIndex);
            }
        }

        [Fact]
        public void SecureFormats_AreExportedAndImportedIntoANewWindow_AndSavedToTheReaderFromThere()
        {
            using (var sim = new SimReader())
            {
                string file = Path.Combine(sim.Dir, "secure.xml");
                // The import runs in a new window, so the values can only come from the file.
                using (var window = Open())
                {
                    Press(window, "lbUSBSecuremode");
                    SecureFormat(window, "Crypto", 1, 4, true);
                    Set(window, "cbAcceptBank", true);
                    SecureFormat(window, "Bank", 0, 7, "0246");
                    window.Files.Enqueue(file);
                    Press(window, "btnExport");
                }
                using (var window = Open())
                {
                    window.Files.Enqueue(file);
                    Press(window, "btnImport", "lbUSBSecuremode");
                    Assert.Equal(1, window.Get<ComboBox>("cbCryptoFormat").SelectedIndex);
                    Assert.Equal(4m, window.Get<Classes.NumericUpDown>("nudCypherLength").Value);
                    Assert.True(window.Get<CheckBox>("cbCryptoReverse").Checked);
                    Assert.True(window.Get<CheckBox>("cbAcceptBank").Checked);
                    Assert.Equal(0, window.Get<ComboBox>("cbBankFormat").SelectedIndex);
                    Assert.Equal(7m, window.Get<Classes.NumericUpDown>("nudBankLength").Value);
                    Assert.Equal("0246", window.Get<Control>("hbBankBytes").Text);
                    // hf7 gets 0246|%8X: the template follows the four bytes in the box, not the
                    // length of 7.
                    Press(window, "btnSaveEncrypted", "btnBankFormatSave");
                    Assert.Equal("3210|%u", Format(sim, "hf4"));
                    Assert.Equal("0246|%8X", Format(sim, "hf7"));
                }
            }
        }

        /// <summary>
        /// An unsaved error colour asks HaveUnsaved_USB, a colour saved to the reader but not
        /// committed asks HaveUnsaved_OnReader, and an unsaved Wiegand colour asks
        /// HaveUnsaved_Wiegand.
        /// </summary>
        [Theory]
        [InlineData("btnUSB", "btnColorError", "palettePanel2", "btnPaletteSave", null, "HaveUnsaved_USB")]
        [InlineData("btnUSB", "btnColorHF", "palettePanel2", "btnPaletteSave", "btnUsbColorSave", "HaveUnsaved_OnReader")]
        [InlineData("btnWiegand", "btnREdit", "palettePanel35", "btnWiegandSave", null, "HaveUnsaved_Wiegand")]
        public void ClosingWithUnsavedSettings_AsksAndSavesOnYes(string mode, string edit, string swatch, string paletteSave, string then, string question)
        {
            using (var sim = new SimReader())
            using (var window = Open(mode))
            {
                Press(window, edit, swatch, paletteSave);
                if (then != null)
                    Press(window, then);
                // Yes answers the question with saving; Dispose adds No only when the queue is
                // empty.
                window.Answers.Enqueue(DialogResult.Yes);
                window.Form.Close();
                window.Pump(200);
                Assert.Equal(Text(question), window.Messages.Single());
                // On Yes, the Wiegand colour lands in the R section of Weigand.xml and the USB
                // colour in flash.txt.
                if (mode == "btnWiegand")
                    Assert.Equal("0,0,64", Xml(Path.Combine(sim.AppData, "Weigand.xml"), "R"));
                else
                    Assert.Contains("0000FF", Visual(sim, "flash.txt"));
            }
        }
    }
}
