/*
 * Exercises the configurator's card tabs end to end through SimReader and a driven ProgramWindow.
 * The tests cover code entry with conversion between hex and decimal, and batch writing of queued
 * codes to Ultralight, Classic, Plus and Cipurse cards. They also cover refusal of unsuitable
 * cards, deleting codes and restarting a batch, exporting the log of written cards, and the
 * reading tab. Each test owns its SimReader and window in using blocks. Cards are described to
 * SimReader as key=value lines, and results are checked against its card.txt, its call log and the
 * window's recorded messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReaderConfigurator.Classes;
using Xunit;

namespace ReaderConfigurator.Tests
{
    public class CardTests
    {
        /// <summary>The window in USB mode, on the given tab of tcMain.</summary>
        private static ProgramWindow Open(int tab)
        {
            // USB mode is picked by the button name; Pump(100) lets the tab change take effect
            // before the caller touches its controls.
            var window = ProgramWindow.InMode("btnUSB");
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
                // The caret is put at the end; the pasted "f-f\r\n1g0" loses the hyphen and the g,
                // adding the lines ff and 10.
                hex.Text = "012C\r\nABC\r\n";
                Clipboard.SetText("f-f\r\n1g0");
                hex.Select(hex.TextLength, 0);
                window.Key(hex, Keys.Control | Keys.V);
                Assert.Equal("012C\r\nABC\r\nff\r\n10", hex.Text);

                // Switching to decimal converts each hex line and shows nudLength. ABC has an odd
                // digit count and becomes 43968, which is 0xABC0, so it is read as if padded on
                // the right.
                numberBase.SelectedIndex = 1;
                Assert.True(dec.Visible && !hex.Visible && window.Get<Control>("nudLength").Visible);
                Assert.Equal("300\r\n43968\r\n255\r\n16\r\n", dec.Text);
                // With length 3, hex view later pads every code to 6 digits, i.e. 3 bytes.
                window.Get<Classes.NumericUpDown>("nudLength").Value = 3;
                string file = Path.Combine(sim.Dir, "codes.csv");
                // The import splits 12a;65536 at the semicolon and drops the a, giving 12 and
                // 65536; x9 gives 9.
                File.WriteAllText(file, "12a;65536\r\n,x9\r\n");
                window.Files.Enqueue(file);
                window.Click("btnDataImport");
                // Pasted into decimal, the space and comma are dropped, so "7 0,0" becomes 700,
                // not three codes.
                Clipboard.SetText("7 0,0");
                dec.Select(dec.TextLength, 0);
                window.Key(dec, Keys.Control | Keys.V);
                Assert.Equal("300\r\n43968\r\n255\r\n16\r\n12\r\n65536\r\n9\r\n700", dec.Text);

                numberBase.SelectedIndex = 0;
                Assert.True(hex.Visible && !dec.Visible);
                // Back in hex each code is padded to 6 digits: 12 is 00000C, 65536 is 010000 and
                // 700 is 0002BC.
                Assert.Equal("00012C\r\n00ABC0\r\n0000FF\r\n000010\r\n00000C\r\n010000\r\n000009\r\n0002BC\r\n", hex.Text);
                file = Path.Combine(sim.Dir, "codes.txt");
                // The hex import keeps 0A0b with the hyphen removed and case unchanged, adds no
                // padding, and gives nothing for zz.
                File.WriteAllText(file, "0A-0b;zz\r\n");
                window.Files.Enqueue(file);
                window.Click("btnDataImport");
                Assert.EndsWith("0002BC\r\n0A0b\r\n", hex.Text);

                // Clearing empties both views, not only the visible one.
                window.Click("btnProgClearItems");
                Assert.Equal("", hex.Text);
                Assert.Equal("", dec.Text);

                // Typed keys: what is neither a hex digit nor a digit is dropped; a final line break
                // gives no code.
                window.Type(hex, "0g1");
                hex.AppendText("\r\n");
                numberBase.SelectedIndex = 1;
                // Typed 0g1 keeps 01, which converts to decimal 1; the final break adds no line.
                Assert.Equal("1\r\n", dec.Text);
                dec.Select(dec.TextLength, 0);
                // The x is dropped in decimal input as well.
                window.Type(dec, "x2");
                Assert.Equal("1\r\n2", dec.Text);
            }
        }

        /// <summary>Picks a card standard on the programming tab, opens its settings with the
        /// edit button, sets its controls (name = value) and returns to the programming tab.</summary>
        private static void Settings(ProgramWindow window, int standard, params object[] controlsAndValues)
        {
            window.Get<ComboBox>("cbProgrammingCardType").SelectedIndex = standard;
            window.Click("btnProgEditParams");
            // The array holds name/value pairs: combo boxes take an int index, other controls a
            // string, and the casts require exactly these types.
            for (int i = 0; i < controlsAndValues.Length; i += 2)
            {
                Control c = window.Get<Control>((string)controlsAndValues[i]);
                if (c is ComboBox box)
                    box.SelectedIndex = (int)controlsAndValues[i + 1];
                else
                    c.Text = (string)controlsAndValues[i + 1];
            }
            // Going back to tab 1 and pumping makes the next step start from the programming tab.
            window.Get<TabControl>("tcMain").SelectedIndex = 1;
            window.Pump(100);
        }

        /// <summary>Mifare Classic: sector 1, block 2, key A = ClassicKey; Mifare Plus: sector 1, block 2, key B = AesKey.</summary>
        private static void MifareSettings(ProgramWindow window)
        {
            Settings(window, 1, "cbKeyMifareSector", 1, "cbKeyMifareBlock", 2, "cbKeyMifareKey", 0, "tbKeyMifareKey", ClassicKey);
            Settings(window, 2, "cbMifarePlusSector", 1, "cbMifarePlusBlock", 2, "cbMifarePlusKey", 1, "tbMifarePlusKey", AesKey);
        }

        /// <summary>Puts a card on the reader and waits until the programming tab offers to write it.</summary>
        private static void Present(ProgramWindow window, SimReader sim, string type, string uid)
        {
            sim.PutCard("type=" + type + "\nuid=" + uid);
            // The card type doubles as the failure message, so a timeout names the card that never
            // got the write panel.
            Assert.True(window.WaitFor(() => window.Get<Label>("lbUID").Text == uid && window.Get<Panel>("panelWriteCard").Visible, 8000), type);
        }

        /// <summary>
        /// Seven codes, consumed in order by the seven cards of the batch test; Codes[4] is 12
        /// bytes long.
        /// </summary>
        private static readonly string[] Codes = { "C1A55100", "C1A55200", "B1005000", "B1005300", "0102030405060708090A0B0C", "CB000000", "CB000001" };
        private const string ClassicKey = "A1A2A3A4A5A6", AesKey = "00112233445566778899AABBCCDDEEFF";

        [Fact]
        public void QueuedCodes_AreWrittenOnePerCardOfEachTypeWithItsStandardsSettings()
        {
            using (var sim = new SimReader())
            using (var window = Open(1))
            {
                MifareSettings(window);
                Settings(window, 0, "cbKeyMifareULPage", 4, "cbKeyMifareULBlock", 0);
                Settings(window, 3, "tbCipurseKey", AesKey);
                window.Get<TextBox>("tbProgNewItem").Text = string.Join("\r\n", Codes);
                window.Click("btnProgAddRec");
                var list = window.Get<ListView>("lbProgAllData");
                Assert.Equal(Codes, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.True(window.Get<Panel>("panelProgrammingWaitForCard").Visible);
                Assert.Equal(Codes[0], window.Get<Label>("lbProgNowCoding").Text);

                // For each standard the batch uses a blank card and then one already carrying the
                // configured key, except Ultralight with one card.
                string[] cards = { "classic1k", "classic1k\nb.7=" + ClassicKey + "FF078069FFFFFFFFFFFF", "mfp_x", "mfp_s\nsl=3\nk.4003=" + AesKey,
                    "ul", "cipurse", "cipurse\nc.key.adf.1=" + AesKey + "\nc.ef.adf.ECDA=" + new string('0', 32) };
                // Sector 1 block 2 lands in Classic block 6 (1 × 4 + 2), with the code
                // right-padded to 16 bytes. Blank Classic and Plus cards also receive their keys,
                // and the Plus card is also moved to sl=3. Cipurse codes are stored encrypted by
                // Encrypt.
                string[] written = { "b.6=C1A55100000000000000000000000000 b.7=A1A2A3A4A5A6FF078069FFFFFFFFFFFF",
                    "b.6=C1A55200000000000000000000000000", "sl=3 b.6=B1005000000000000000000000000000 k.4002=" + AesKey + " k.4003=" + AesKey,
                    "b.6=B1005300000000000000000000000000", "p.4=01020304 p.5=05060708 p.6=090A0708 p.7=00000000",
                    "c.key.adf.1=" + AesKey + " c.ef.adf.ECDA=" + Encrypt(Codes[5]), "c.ef.adf.ECDA=" + Encrypt(Codes[6]) };
                for (int n = 0; n < cards.Length; n++)
                {
                    Present(window, sim, cards[n], "0A0B0C0" + n);
                    Assert.Equal(Codes[n], window.Get<Label>("lbProgNowCoding").Text);
                    window.Click("btnProgCommit");
                    Assert.Empty(window.Messages);
                    Assert.EndsWith("✓", list.Items[n].Text);
                    Assert.True(window.Get<Panel>("panelWaitNextCard").Visible && window.Get<Label>("lbSuccess").Visible);
                    var card = sim.Read("card.txt").Select(kv => kv.Key + "=" + kv.Value).ToList();
                    // Every space-separated entry of written[n] must appear in card.txt; other
                    // entries may be present too.
                    Assert.All(written[n].Split(' '), line => Assert.Contains(line, card));
                }
                // After 1.5 s with the written card still on the reader, the window keeps waiting
                // for it to be taken away.
                window.Pump(1500);
                Assert.True(window.Get<Panel>("panelWaitNextCard").Visible);
                sim.TakeCard();
                Assert.True(window.WaitFor(() => window.Get<Panel>("panelProgrammingWaitForCard").Visible));
                // A card with the first UID is shown as already written, its code spelt as
                // hyphenated bytes.
                Present(window, sim, "classic1k", "0A0B0C00");
                Assert.True(window.Get<Label>("lbIsCardWritten").Visible);
                Assert.Contains("C1-A5-51-00-00", window.Get<Label>("lbIsCardWritten").Text);
            }
        }

        [Fact]
        public void CardOfAnotherTypeOrWithAnotherKey_IsRefusedWithItsMessageAndKeepsTheCodeQueued()
        {
            using (var sim = new SimReader())
            using (var window = Open(1))
            {
                MifareSettings(window);
                Settings(window, 3, "tbCipurseKey", AesKey);
                window.Get<TextBox>("tbProgNewItem").Text = "0A0B";
                window.Click("btnProgAddRec");
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                // The expected text is the two resource strings concatenated, as the window shows
                // it.
                string wrongKey = resources.GetString("Error_SomeError") + resources.GetString("WrongKeyOrCardProblem");
                // The last: Ultralight's page 0, which the card does not let be written.
                string[] cards = { "ul", "classic1k\nb.7=B0B1B2B3B4B5FF078069B0B1B2B3B4B5", "mfp_s\nsl=3", "cipurse\nc.key.adf.1=" + new string('F', 32) + "\nc.ef.adf.ECDA=" + new string('0', 32), "ul" };
                // Each message answers the card at the same index: wrong type for Ultralight under
                // the Classic standard, wrong key for the other cards, and CardNotWorking for the
                // refused page 0.
                string[] messages = { resources.GetString("Error_WrongCardType"), wrongKey, wrongKey, resources.GetString("Error_SomeError") + resources.GetString("WrongKey"),
                    resources.GetString("Error_SomeError") + resources.GetString("CardNotWorking") };
                for (int n = 0; n < cards.Length; n++)
                {
                    Present(window, sim, cards[n], "0D0E0F0" + n);
                    // The standard is switched to Classic only after the Ultralight card is shown,
                    // so the card's type no longer matches.
                    if (n == 0)
                        window.Get<ComboBox>("cbProgrammingCardType").SelectedIndex = 1;
                    // A snapshot of card.txt proves a refused write changes nothing on the card.
                    string before = File.ReadAllText(Path.Combine(sim.Dir, "card.txt"));
                    window.Click("btnProgCommit");
                    Assert.Equal(messages[n], window.Messages.Last());
                    Assert.Equal(before, File.ReadAllText(Path.Combine(sim.Dir, "card.txt")));
                    // Without the ✓ suffix, 0A0B remains the queued code for the next card.
                    Assert.Equal("0A0B", window.Get<ListView>("lbProgAllData").Items[0].Text);
                    Assert.True(window.Get<Panel>("panelWriteCard").Visible && !window.Get<Label>("lbSuccess").Visible);
                }
                // Exactly one message per refused card, so no extra prompts appeared.
                Assert.Equal(cards.Length, window.Messages.Count);
            }
        }

        [Fact]
        public void DeletedCodes_AreNotWrittenAndASecondBatchStartsClean()
        {
            using (var sim = new SimReader())
            using (var window = Open(1))
            {
                Settings(window, 0, "cbKeyMifareULPage", 4, "cbKeyMifareULBlock", 0);
                var list = window.Get<ListView>("lbProgAllData");
                window.Get<TextBox>("tbProgNewItem").Text = "11111111\r\n22222222\r\n33333333";
                window.Click("btnProgAddRec");
                list.Items[0].Selected = true;
                // Delete removes the selected first code before anything is written.
                window.Key(list, Keys.Delete);
                Assert.Equal(new[] { "22222222", "33333333" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Present(window, sim, "ul", "04000001");
                window.Click("btnProgCommit");
                Assert.Equal("22222222", sim.Read("card.txt")["p.4"]);
                // A written code gets two spaces and ✓ appended.
                Assert.Equal("22222222  ✓", list.Items[0].Text);

                // Pressing add after a finished batch asks one question and returns to editing
                // with the list hidden; the next add starts a list holding only the new code.
                window.Click("btnProgAddRec");
                Assert.False(list.Visible);
                window.Get<TextBox>("tbProgNewItem").Text = "44444444";
                window.Click("btnProgAddRec");
                Assert.Equal(new[] { "44444444" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Present(window, sim, "ul", "04000002");
                window.Click("btnProgCommit");
                Assert.Equal("44444444", sim.Read("card.txt")["p.4"]);
                Assert.Equal("44444444  ✓", list.Items[0].Text);
                Assert.Single(window.Messages); // the question before going back to editing
            }
        }

        [Fact]
        public void LogOfWrittenCards_IsExportedToCsvAndACancelledExportKeepsTheClosePrompt()
        {
            using (var sim = new SimReader())
            {
                // Card keys saved earlier, so only the log is left unsaved; Ultralight writes page 4.
                File.WriteAllText(Path.Combine(sim.AppData, "keys.xml"), "<root>" +
                    "<MifareUL><Enabled>False</Enabled><Page>4</Page><Number>1</Number></MifareUL>" +
                    "<MifareClassic><Enabled>False</Enabled><Block>1</Block><Sector>0</Sector><Key>A</Key></MifareClassic>" +
                    "<MifarePlus><Enabled>False</Enabled><Block>1</Block><Sector>0</Sector><Key>A</Key></MifarePlus>" +
                    "<Cipurse><Enabled>False</Enabled><ADF /><IsSFID>False</IsSFID><EFID /></Cipurse></root>");
                using (var window = Open(1))
                {
                    window.Get<TextBox>("tbProgNewItem").Text = "11223344";
                    window.Click("btnProgAddRec");
                    Present(window, sim, "ul", "04000003");
                    window.Click("btnProgCommit");
                    Assert.Contains("mfu_write_page(4,11223344) -> 0", sim.Calls());
                    // A null file name cancels the export dialog, so nothing is written.
                    window.Files.Enqueue(null);
                    window.Click("btnProgDbExport");
                    // With the log still unsaved, closing raises the HaveUnsaved_Cards prompt;
                    // answered Yes, the window stays visible.
                    window.Answers.Enqueue(DialogResult.Yes);
                    window.Form.Close();
                    window.Pump(200);
                    string prompt = new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetString("HaveUnsaved_Cards");
                    Assert.Equal(new[] { prompt }, window.Messages);
                    Assert.True(window.Form.Visible);

                    string file = Path.Combine(sim.Dir, "log.csv");
                    window.Files.Enqueue(file);
                    window.Click("btnProgDbExport");
                    // Each log row holds the UID and the code as hyphenated bytes, separated by
                    // semicolons, with two empty fields after them.
                    Assert.Equal(new[] { "04-00-00-03;11-22-33-44;;" }, File.ReadAllLines(file));
                    window.Form.Close();
                    window.Pump(200);
                    // After the export, closing adds no prompt and the window closes.
                    Assert.Single(window.Messages);
                    Assert.False(window.Form.Visible);
                }
            }
        }

        [Fact]
        public void ReadingTab_ShowsTheCardOnTheReader()
        {
            using (var sim = new SimReader())
            using (var window = Open(1))
            {
                MifareSettings(window);
                window.Get<TabControl>("tcMain").SelectedIndex = 2;
                // The type label, UID label and description are joined with |, so "||" means all
                // three are empty.
                Func<string> shown = () => window.Get<Label>("lbCardType").Text + "|" + window.Get<Label>("lbUID").Text + "|" + window.Get<Control>("tbCardDesc").Text;
                const string data = "000102030405060708090A0B0C0D0E0F";
                sim.PutCard("type=classic1k\nuid=C0C1C2C3\nb.7=" + ClassicKey + "FF078069FFFFFFFFFFFF\nb.6=" + data);
                // Block 6 can be read because MifareSettings gave the reading tab the Classic key.
                Assert.True(window.WaitFor(() => shown().StartsWith("Mifare 1K|C0C1C2C3|Mifare Classic 1K") && shown().EndsWith(data)), shown());
                sim.PutCard("type=mfp_x\nsl=3\nuid=C0C1C2C4\nk.4003=" + AesKey + "\nb.6=" + data);
                // A Plus X card at SL3 is read with the AES key at k.4003; the description ends
                // with the block as " 6: " and its data.
                Assert.True(window.WaitFor(() => shown().StartsWith("Mifare Plus X SL3|C0C1C2C4|Mifare Plus X SL3") && shown().EndsWith(" 6: " + data)), shown());
                sim.TakeCard();
                // With no card on the reader, lf.txt supplies a 10-digit ID shown as Em-Marine LF.
                sim.Write("lf.txt", "0A1B2C3D4E");
                Assert.True(window.WaitFor(() => shown().StartsWith("Em-Marine LF|0A1B2C3D4E|Em-Marine")), shown());
                File.Delete(Path.Combine(sim.Dir, "lf.txt"));
                Assert.True(window.WaitFor(() => shown() == "||"), shown());
            }
        }

        /// <summary>
        /// AES in ECB mode without padding, keyed with AesKey, over the code right-padded with
        /// zeros to 16 bytes. CB000000 fills 4 bytes, and a code over 16 bytes would throw in
        /// CopyTo. The result is uppercase hex with the hyphens stripped, the form expected in
        /// c.ef.adf.ECDA.
        /// </summary>
        private static string Encrypt(string code)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Key = ByteConverter.StringToByteArrayFastest(AesKey);
                aes.Mode = System.Security.Cryptography.CipherMode.ECB;
                aes.Padding = System.Security.Cryptography.PaddingMode.None;
                byte[] block = new byte[16];
                ByteConverter.StringToByteArrayFastest(code).CopyTo(block, 0);
                return BitConverter.ToString(aes.CreateEncryptor().TransformFinalBlock(block, 0, 16)).Replace("-", "");
            }
        }
    }
}
