/*
 * xUnit tests that drive the configurator window in Wiegand mode against a SimReader. They check
 * the visible controls, the XML files in the simulator's AppData folder, the reader calls it logs,
 * and the values it stores on the card. Most tests set values through the helpers at the bottom
 * and save them. They then dispose the window and call StartWiegand again inside the same
 * SimReader scope, which checks that the settings reload from those files. Snapshot reduces
 * everything a master card carries to one string, so a written card can be compared with what
 * reading it restores. Secret and Decrypt rebuild the password-derived key and the AES-ECB
 * decryption, so the card bytes can be checked independently of the program.
 */
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ReaderConfigurator.Classes;
using NumericUpDown = System.Windows.Forms.NumericUpDown;
using Xunit;

namespace ReaderConfigurator.Tests
{
    /// <summary>
    /// Wiegand mode: the four profiles, their card-standard keys, the LED colours, and writing and
    /// reading the master card.
    /// </summary>
    public class WiegandModeTests
    {
        /// <summary>
        /// Index 0 is the Wiegand type box. Indexes 1 to 6 are the two-state boxes that PickCode
        /// sets from bits 1 to 6 of its flags argument. CodeOf reads them back in this same order.
        /// </summary>
        static readonly string[] CodeBoxes = { "cbWiegandType", "cbOrderHF", "cbZeroPaddingHF", "cbDataCropHF", "cbOrderLF", "cbZeroPaddingLF", "cbDataCropLF" };

        [Fact]
        public void Profiles_AreSwitchedSetSavedResetMarkedActiveAndReadBackAtTheNextStart()
        {
            // Holds each profile's CodeOf string as saved, so both the reset and the next start
            // can be compared with it.
            var saved = new string[4];
            using (var sim = new SimReader())
            {
                using (var w = StartWiegand())
                    for (int p = 0; p < 4; p++)
                    {
                        // Selecting profile p must show only panelWiegandProfile p. The inner loop
                        // asserts that every other panel is hidden.
                        w.Click("lbProfile" + p);
                        for (int q = 0; q < 4; q++)
                            Assert.Equal(p == q, w.Get<Panel>("panelWiegandProfile" + q).Visible);
                        // Profile 0 gets type 3 and flags 0x15, giving the seven indices
                        // 3,0,1,0,1,0,0 and size 5. Each later profile shifts the flags one bit
                        // left and adds one to the size.
                        PickCode(w, p, new[] { 3, 0, 2, 3 }[p], 0x15 << p, 5 + p);
                        // Profile 0 has no Active checkbox, so only profiles 1 to 3 are switched
                        // on.
                        if (p > 0)
                            w.Click("cbProfile" + p + "Active");
                        Assert.True(w.Get<Button>(InProfile("btnSaveFormatWeigand", p)).Enabled);
                        w.Click(InProfile("btnSaveFormatWeigand", p));
                        saved[p] = CodeOf(w, p);
                        // Puts a different code (type 1, all flags 0, size 3) into the boxes
                        // without saving it. The reset must then restore the saved code.
                        PickCode(w, p, 1, 0, 3);
                        w.Click(InProfile("btnResetFormatWeigand", p));
                        Assert.Equal(saved[p], CodeOf(w, p));
                    }
                // Profile 0 saves into Weigand.xml and profiles 1 to 3 save into
                // WeigandProfile1.xml to WeigandProfile3.xml. Profile 0's type 3 must appear in
                // the first file.
                Assert.Contains("<WeigandType>3</WeigandType>", File.ReadAllText(Path.Combine(sim.AppData, "Weigand.xml")));
                for (int p = 1; p < 4; p++)
                    Assert.Contains("<Active>True</Active>", File.ReadAllText(Path.Combine(sim.AppData, "WeigandProfile" + p + ".xml")));
                using (var w = StartWiegand())
                    for (int p = 0; p < 4; p++)
                    {
                        Assert.Equal(saved[p], CodeOf(w, p));
                        // Profile 0 has no Active checkbox, so the check passes for it outright.
                        Assert.True(p == 0 || w.Get<CheckBox>("cbProfile" + p + "Active").Checked);
                    }
            }
        }

        [Fact]
        public void ProfileKeys_AreEditedActivatedSavedAndReloadedWithoutTouchingTheUsbPage()
        {
            using (var sim = new SimReader())
            {
                // keys.xml is seeded with a MifareClassic entry that belongs to the USB page
                // (sector 5). The test then proves that saving Wiegand profile keys leaves that
                // entry as it was.
                string keysXml = Path.Combine(sim.AppData, "keys.xml");
                string usb = "<MifareClassic><Enabled>True</Enabled><Block>2</Block><Sector>5</Sector><Key>A</Key></MifareClassic>";
                File.WriteAllText(keysXml, "<root>" + usb + "</root>");
                using (var w = StartWiegand())
                {
                    string usbFile = w.Get<TextBox>("tbCipurseFile").Text;
                    for (int p = 0; p < 4; p++)
                        PickKeys(w, p, 1, 2 + p, 1, true, "A0A1A2A3A4A5");
                    // Standard 3 on profile 0 is not Mifare, so PickKeys sets only its file ID.
                    // Passing a null key leaves the ADF key box untouched.
                    PickKeys(w, 0, 3, 0, 0, false, null, "ECDA");
                    Assert.Equal(usbFile, w.Get<TextBox>("tbCipurseFile").Text);
                }
                // All whitespace is stripped from the file before comparing, so only the content
                // of the USB entry has to survive, not its layout.
                Assert.Contains(usb, Regex.Replace(File.ReadAllText(keysXml), @"\s", ""));
                using (var w = StartWiegand())
                {
                    for (int p = 0; p < 4; p++)
                    {
                        KeyRW k = ReadWriterOf(p);
                        w.Click("lbProfile" + p);
                        Field<TabControl>(k, "standardTabs").SelectedTab = k.standarts[1].MainPanel;
                        // The Activate button reads "Deactivate" when the standard on the selected
                        // tab is already enabled. This is how the reload shows the standard came
                        // back active.
                        Assert.Equal(ResourceProvider.GetString("Deactivate"), Field<Button>(k, "Activate").Text);
                        // SelectedIndex values, in order: sector 2+p, block 1, key B (index 1).
                        Assert.Equal(new[] { 2 + p, 1, 1 }, new[] { "Sectors", "Blocks", "Keys" }.Select(c => Field<ComboBox>(k.standarts[1], c).SelectedIndex));
                    }
                    Assert.Equal("ECDA", w.Get<TextBox>("tbEF0").Text);
                    Assert.True(ReadWriterOf(0).standarts[3].Enabled);
                    // The USB page's Mifare sector must still be 5, the value from the seeded
                    // entry.
                    Assert.Equal(5, w.Get<ComboBox>("cbKeyMifareSector").SelectedIndex);
                }
            }
        }

        [Fact]
        public void WiegandColours_ArePickedInTheirOwnPanelsTestedSavedResetAndComeBackAtTheNextStart()
        {
            // Each tuple is the colour's button and picture-box infix, its XML section name, a
            // palette swatch number and an intensity. "Wait" is the only colour whose two names
            // differ; it is stored under Idle.
            var colours = new[] { ("RG", "RG", 20, 100), ("G", "G", 24, 120), ("R", "R", 25, 140), ("Wait", "Idle", 26, 160) };
            using (var sim = new SimReader())
            {
                using (var w = StartWiegand())
                {
                    foreach (var (panel, section, swatch, intensity) in colours)
                    {
                        Color c = Pick(w, panel, swatch, intensity);
                        // Opening a colour's palette titles it with the section name, except that
                        // Idle uses its own word.
                        Assert.Equal("Цвет в режиме " + (section == "Idle" ? "ожидания" : section), w.Get<Label>("lbWiegandPalette").Text);
                        if (section == "RG")
                        {
                            w.Click("btnWiegandTest");
                            // The test button opens the configurator panel while the LED command
                            // runs, so the test waits up to 8 s before reading the simulator's
                            // call log.
                            Assert.True(w.WaitFor(() => w.Get<Panel>("panelConfigurator").Visible, 8000));
                            // Each channel is scaled by integer division as channel*intensity/255.
                            // For example, a channel of 128 at intensity 100 gives 12800/255 = 50,
                            // and a channel of 255 gives 100.
                            Assert.Contains($"cfg_led({c.R * intensity / 255},{c.G * intensity / 255},{c.B * intensity / 255},3000) -> 0", sim.Calls());
                        }
                        w.Click("btnWiegandSave");
                    }
                    // btnWiegandSave only applies a colour to its panel. The colours reach
                    // Weigand.xml only through btnWiegandColorSave.
                    Assert.True(w.Get<Button>("btnWiegandColorSave").Enabled);
                    w.Click("btnWiegandColorSave");
                    string xml = Regex.Replace(File.ReadAllText(Path.Combine(sim.AppData, "Weigand.xml")), @"\s", "");
                    foreach (var (panel, section, swatch, intensity) in colours)
                    {
                        Color c = w.Get<Control>("palettePanel" + swatch).BackColor;
                        Assert.Contains($"<{section}><Red>{c.R * intensity / 255}</Red><Green>{c.G * intensity / 255}</Green><Blue>{c.B * intensity / 255}</Blue></{section}>", xml);
                    }
                    // Changes R to another swatch without saving to file. The reset is expected to
                    // leave the R picture box magenta.
                    Pick(w, "R", 24, 50);
                    w.Click("btnWiegandSave");
                    Assert.True(w.Get<Button>("btnWiegandColorReset").Enabled);
                    w.Click("btnWiegandColorReset");
                    Assert.Equal(Color.Magenta.ToArgb(), w.Get<PictureBox>("pbRColor").BackColor.ToArgb());
                }
                // The next start must show the colours saved to file (for R, swatch 25 at
                // intensity 140), not the later R edit and reset.
                using (var w = StartWiegand())
                    foreach (var (panel, section, swatch, intensity) in colours)
                    {
                        Assert.Equal(w.Get<Control>("palettePanel" + swatch).BackColor.ToArgb(), w.Get<PictureBox>("pb" + panel + "Color").BackColor.ToArgb());
                        w.Click("btn" + panel + "Edit");
                        Assert.Equal(intensity, w.Get<TrackBar>("tbWiegandIntensity").Value);
                    }
            }
        }

        [Fact]
        public void WritingTheMasterCard_OnCipurseAndMifarePlusMasterCards_AsksThePasswordAndWritesTheEncryptedSettings()
        {
            using (var sim = new SimReader())
            using (var w = StartWiegand())
            {
                // Profile 1 gets type 3, all flags 0 and user-code size 8, and is saved. The
                // decrypted card image must carry these bytes.
                PickCode(w, 1, 3, 0, 8);
                w.Click("cbProfile1Active");
                w.Click("btnSaveFormatWeigand1");
                foreach (var (type, card, wiegand) in new[] { ("cipurse_master", CardType.CIPURSE, 3), ("mfp_master", CardType.MIFAREPLUSMASTER, 2) })
                {
                    bool mfp = type == "mfp_master";
                    PutCard(w, sim, type, card);
                    // Changing profile 0's type without saving it triggers the first message, the
                    // SaveBeforeWritingMC prompt. Only its text before the first '{' placeholder
                    // is compared.
                    w.Get<ComboBox>("cbWiegandType").SelectedIndex = wiegand;
                    WriteMasterCard(w, "secret");
                    Assert.StartsWith(ResourceProvider.GetString("SaveBeforeWritingMC").Split('{')[0], w.Messages[0]);
                    Assert.Equal(ResourceProvider.GetString("Progress_WritingMasterCard"), w.Get<Label>("labelWaiter").Text);
                    Assert.Equal(ResourceProvider.GetString("MasterCard_sucess"), w.Messages.Last());
                    var written = sim.Read("card.txt");
                    // The password-derived key goes to MIFARE Plus key 4001 on the MFP card, and
                    // to ADF key 2 on the CIPURSE card.
                    Assert.Equal(Hex(Secret("secret")), written[mfp ? "k.4001" : "c.key.adf.2"]);
                    // On MFP the encrypted settings are the hex of blocks 6, 8 to 10, 12 to 14 and
                    // 16 to 18, joined in order. On CIPURSE they are bytes 64 to 239 of file ECCF,
                    // which is 176 bytes or eleven AES blocks.
                    byte[] image = mfp ? Bytes(string.Concat(new[] { 6, 8, 9, 10, 12, 13, 14, 16, 17, 18 }.Select(b => written["b." + b])))
                        : Bytes(written["c.ef.adf.ECCF"]).Skip(64).Take(176).ToArray();
                    byte[] plain = Decrypt(Secret("secret"), image);
                    Assert.Equal("CONFIG", Encoding.ASCII.GetString(plain, mfp ? 0 : 64, 6));
                    // Byte 17 holds profile 0's unsaved Wiegand type. Profile 1's type 3 and size
                    // 8 sit 32 bytes further into the CIPURSE image than into the MFP image.
                    Assert.Equal(new byte[] { (byte)wiegand, 3, 8 }, new[] { 17, mfp ? 49 : 81, mfp ? 53 : 85 }.Select(i => plain[i]));
                }
            }
        }

        [Fact]
        public void WritingTheMasterCard_RefusesOtherCardsAndBadPasswordsAndReportsAFailedWrite()
        {
            string error = ResourceProvider.GetString("Error_SomeError");
            using (var sim = new SimReader())
            using (var w = StartWiegand())
            {
                PutCard(w, sim, "classic1k", CardType.MIFARE1K);
                // A Mifare Classic 1K card is refused before any password is asked, so nothing is
                // queued for the dialog.
                w.Click("BtnWriteMasterCard");
                Assert.Equal(new[] { ResourceProvider.GetString("Error_WrongCardType") }, w.Messages);
                PutCard(w, sim, "cipurse", CardType.CIPURSE);
                WriteMasterCard(w, "pw");
                // A plain CIPURSE card lacks the master-card structure, so writing it is refused
                // after the password is given.
                Assert.Equal(new[] { ResourceProvider.GetString("Error_NoMasterCardStructure") }, w.Messages);
                PutCard(w, sim, "cipurse_master", CardType.CIPURSE);
                // Between PutCard calls the messages accumulate. The five attempts that follow
                // give the five messages asserted below: mismatched passwords, an empty password,
                // two successful writes with "pw", and a refusal of "other".
                WriteMasterCard(w, "pw", "pw2");
                WriteMasterCard(w, "", "");
                WriteMasterCard(w, "pw");
                WriteMasterCard(w, "pw");
                WriteMasterCard(w, "other");
                string done = ResourceProvider.GetString("MasterCard_sucess");
                // After "pw" has been written, writing with "other" fails with the generic error
                // text plus the reader's reason. The card key asserted next still comes from "pw".
                Assert.Equal(new[] { "Пароли не совпадают", "Пароль не может быть пустым", done, done, error + "Wrong Master Card password!" }, w.Messages);
                Assert.Equal(Hex(Secret("pw")), sim.Read("card.txt")["c.key.adf.2"]);
                PutCard(w, sim, "mfp_master", CardType.MIFAREPLUSMASTER);
                WriteMasterCard(w, "pw");
                WriteMasterCard(w, "other");
                Assert.Equal(new[] { done, error }, w.Messages);
                // On MFP the refused write leaves key 4009 holding "pw". Here the failure message
                // is the bare generic error.
                Assert.Equal(Hex(Secret("pw")), sim.Read("card.txt")["k.4009"]);
            }
        }

        [Fact]
        public void ReadingTheMasterCard_LoadsExactlyTheWrittenSettingsAndRefusesAWrongPassword()
        {
            // Each card type gets a fresh simulator, so a second pass cannot reuse files or a card
            // from the first.
            foreach (var (type, card) in new[] { ("cipurse_master", CardType.CIPURSE), ("mfp_master", CardType.MIFAREPLUSMASTER) })
                using (var sim = new SimReader())
                {
                    string written;
                    using (var w = StartWiegand())
                    {
                        PickCode(w, 0, 2, 0x2A, 6);
                        w.Click("btnSaveFormatWeigand");
                        // Profile 0: standard 1 uses sector 3, block 2 and key B. Standard 3 uses
                        // file ECDA with a 16-byte ADF key.
                        PickKeys(w, 0, 1, 3, 2, true, "A1A2A3A4A5A6");
                        PickKeys(w, 0, 3, 0, 0, false, "00112233445566778899AABBCCDDEEFF", "ECDA");
                        foreach (int p in new[] { 1, 3 })
                        {
                            // Only profiles 1 and 3 are activated. Profile 1 gets type 1 with
                            // flags 0x2A (bits 1, 3 and 5); profile 3 gets type 3 with flags 0x0A
                            // (bits 1 and 3). Profile 2 stays off.
                            PickCode(w, p, p, 0x54 >> p, 6 + p);
                            w.Click("cbProfile" + p + "Active");
                            w.Click(InProfile("btnSaveFormatWeigand", p));
                        }
                        PickKeys(w, 1, 2, 7, 1, true, "F0E1D2C3B4A5968778695A4B3C2D1E0F");
                        // Sector 33 is above 31, so PickKeys sets the block through the BlocksLong
                        // box.
                        PickKeys(w, 3, 1, 33, 5, false, "0A0B0C0D0E0F");
                        Pick(w, "G", 26, 150);
                        w.Click("btnWiegandSave");
                        w.Click("btnWiegandColorSave");
                        PutCard(w, sim, type, card);
                        WriteMasterCard(w, "pw");
                        written = Snapshot(w);
                    }
                    // Deleting every saved file makes the restart come up with default settings.
                    // The snapshot must then differ, so the later equality can only come from
                    // reading the card.
                    foreach (string file in Directory.GetFiles(sim.AppData))
                        File.Delete(file);
                    using (var w = StartWiegand())
                    {
                        Assert.NotEqual(written, Snapshot(w));
                        // Tab 2 holds the master-card reading group. The wait lets it become
                        // visible before the password is typed.
                        w.Get<TabControl>("tcMain").SelectedIndex = 2;
                        Assert.True(w.WaitFor(() => w.Get<GroupBox>("gbProgMasterCard").Visible));
                        w.Get<TextBox>("tbCode").Text = "wrong";
                        w.Click("btnPwdCheck");
                        Assert.Equal(new[] { ResourceProvider.GetString("MasterCardPwd_Wrong") }, w.Messages);
                        w.Get<TextBox>("tbCode").Text = "pw";
                        w.Click("btnPwdCheck");
                        Assert.Equal(ResourceProvider.GetString("MasterCardPwd_Right"), w.Messages.Last());
                        Assert.Equal(written, Snapshot(w));
                    }
                }
        }

        /// <summary>
        /// Starts the program window and enters Wiegand mode through btnWiegand.
        /// </summary>
        static ProgramWindow StartWiegand() => ProgramWindow.InMode("btnWiegand");

        /// <summary>
        /// Reads a field of owner by name through ProgramWindow.Field and casts it to T.
        /// </summary>
        static T Field<T>(object owner, string name) => (T)ProgramWindow.Field(owner, name);

        /// <summary>A profile's control: profile 0 has the names without a number.</summary>
        static string InProfile(string name, int p) => p == 0 ? name : name + p;

        /// <summary>
        /// Profile 0's key reader-writer is a field of the Configurator singleton. Profiles 1 to 3
        /// take theirs from cardProfiles at index p-1.
        /// </summary>
        static KeyRW ReadWriterOf(int p)
        {
            Configurator c = Configurator.GetInstance();
            return p == 0 ? Field<KeyRW>(c, "readWriterWiegand0") : Field<KeyRW>(Field<List<CardProfile>>(c, "cardProfiles")[p - 1], "ReadWriter");
        }

        /// <summary>Picks the Wiegand type, the six flags (bits 1 to 6 of flags) and the user-code size.</summary>
        static void PickCode(ProgramWindow w, int p, int type, int flags, int size)
        {
            // Selects the profile first, because the boxes set below belong to that profile's
            // panel.
            w.Click("lbProfile" + p);
            w.Get<ComboBox>(InProfile(CodeBoxes[0], p)).SelectedIndex = type;
            for (int i = 1; i < CodeBoxes.Length; i++)
                w.Get<ComboBox>(InProfile(CodeBoxes[i], p)).SelectedIndex = (flags >> i) & 1;
            w.Get<NumericUpDown>(InProfile("nudSecurityKeySize", p)).Value = size;
        }

        /// <summary>
        /// Joins the seven box indices and the size with commas. Profile 0 in the first test gives
        /// "3,0,1,0,1,0,0,5".
        /// </summary>
        static string CodeOf(ProgramWindow w, int p) =>
            string.Join(",", CodeBoxes.Select(n => w.Get<ComboBox>(InProfile(n, p)).SelectedIndex)) + "," + w.Get<NumericUpDown>(InProfile("nudSecurityKeySize", p)).Value;

        /// <summary>On profile p's key page (protected mode on): activates standard std, edits it and saves it.</summary>
        static void PickKeys(ProgramWindow w, int p, int std, int sector, int block, bool keyB, string key, string file = null)
        {
            w.Click("lbProfile" + p);
            KeyRW k = ReadWriterOf(p);
            // The protected-mode box is named differently for profile 0. The standard tabs are
            // enabled only while it is checked.
            CheckBox secure = w.Get<CheckBox>(p == 0 ? "cbProtectedMode0" : "cbClassicMode" + p);
            if (!secure.Checked)
                w.Click(secure);
            Assert.True(Field<TabControl>(k, "standardTabs").Enabled);
            CardStandart s = k.standarts[std];
            Field<TabControl>(k, "standardTabs").SelectedTab = s.MainPanel;
            // A standard that is not yet enabled is activated first. Activate toggles, so clicking
            // it on an enabled standard would switch that standard off.
            if (!s.Enabled)
                w.Click(Field<Button>(k, "Activate"));
            if (s is Mifare)
            {
                Field<ComboBox>(s, "Sectors").SelectedIndex = sector;
                // Sectors above 31 take their block from BlocksLong instead of Blocks.
                Field<ComboBox>(s, sector > 31 ? "BlocksLong" : "Blocks").SelectedIndex = block;
                Field<ComboBox>(s, "Keys").SelectedIndex = keyB ? 1 : 0;
                Field<TextBox>(s, "Key").Text = key;
            }
            else
            {
                Field<TextBox>(s, "FileID").Text = file;
                if (key != null)
                    Field<TextBox>(s, "ADFKey").Text = key;
            }
            Assert.True(Field<Button>(k, "Save").Enabled);
            w.Click(Field<Button>(k, "Save"));
        }

        /// <summary>Opens a Wiegand colour's palette, picks a swatch and an intensity.</summary>
        static Color Pick(ProgramWindow w, string panel, int swatch, int intensity)
        {
            w.Click("btn" + panel + "Edit");
            Assert.True(w.Get<Panel>("paletteWiegand").Visible);
            w.Click("palettePanel" + swatch);
            w.Get<TrackBar>("tbWiegandIntensity").Value = intensity;
            // Returns the swatch's own colour, which is the colour before intensity scaling, so
            // callers can compute the scaled values.
            return w.Get<Control>("palettePanel" + swatch).BackColor;
        }

        static void PutCard(ProgramWindow w, SimReader sim, string type, CardType card)
        {
            // Taking the card first and waiting for NA ensures the next card is seen as a new
            // detection, even when it has the same type.
            sim.TakeCard();
            Assert.True(w.WaitFor(() => ElroliaApiWrapper.ElroliaCurrentCard == CardType.NA));
            sim.PutCard("type=" + type + "\n");
            Assert.True(w.WaitFor(() => ElroliaApiWrapper.ElroliaCurrentCard == card));
            // Clears messages so each step's assertions see only its own messages.
            w.Messages.Clear();
        }

        /// <summary>Clicks the master-card button, answers the password dialog and waits for the configurator.</summary>
        static void WriteMasterCard(ProgramWindow w, string password, string repeat = null)
        {
            // The password dialog takes the password and its repetition. The repetition defaults
            // to the password itself.
            w.Passwords.Enqueue(new[] { password, repeat ?? password });
            w.Click("BtnWriteMasterCard");
            // An empty queue proves the dialog was shown and consumed this answer.
            Assert.Empty(w.Passwords);
            // The configurator panel comes back after both successful and failed writes, so this
            // wait (up to 10 s) does not decide success.
            Assert.True(w.WaitFor(() => w.Get<Panel>("panelConfigurator").Visible, 10000));
        }

        /// <summary>What the master card carries: the profiles' codes and enabled keys, and the colours.</summary>
        static string Snapshot(ProgramWindow w)
        {
            var s = new StringBuilder();
            for (int p = 0; p < 4; p++)
            {
                // An inactive profile records only "off", so its code and keys do not affect the
                // comparison.
                if (p > 0 && !w.Get<CheckBox>("cbProfile" + p + "Active").Checked)
                {
                    s.AppendLine(p + " off");
                    continue;
                }
                s.Append(p + " " + CodeOf(w, p));
                // Standards 1 to 3 are written as "-" when disabled. A Mifare standard adds
                // block/key byte/key hex. Any other standard among these three is cast to Infineon
                // and adds its key hex.
                foreach (CardStandart std in ReadWriterOf(p).standarts.Skip(1).Take(3))
                    s.Append(!std.Enabled ? " -" : std is Mifare m ? $" {m.Block}/{m.KeyByte}/{Hex(m.GetPasswd())}" : " " + Hex(((Infineon)std).GetPasswd()));
                s.AppendLine();
            }
            // The four colours are read from the Configurator singleton as red, green and blue
            // values.
            foreach (string colour in new[] { "colorRG", "colorG", "colorR", "colorIdle" })
            {
                ColorSettingShort c = Field<ColorSettingShort>(Configurator.GetInstance(), colour);
                s.Append($"{c.Red()},{c.Green()},{c.Blue()} ");
            }
            return s.ToString();
        }

        /// <summary>The master-card key the program derives from a password.</summary>
        static byte[] Secret(string password)
        {
            // The MD5 of the ASCII password is a 16-byte AES-128 key.
            byte[] key = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(password));
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                // The 7 ASCII bytes are encrypted in ECB with the default padding, which fills
                // them out to one 16-byte block. That block is the key found on the card.
                return aes.CreateEncryptor().TransformFinalBlock(Encoding.ASCII.GetBytes("ELROLIA"), 0, 7);
            }
        }

        static byte[] Decrypt(byte[] key, byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                // Padding is turned off, so data must be a whole number of 16-byte blocks, as the
                // 176-byte CIPURSE image is.
                aes.Padding = PaddingMode.None;
                return aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Converts bytes to a hex string with the program's converter, so the result matches the
        /// key strings the simulator stores.
        /// </summary>
        static string Hex(byte[] data) => ByteConverter.ByteArrayToHexString(data);

        static byte[] Bytes(string hex) => ByteConverter.StringToByteArrayFastest(hex);
    }
}
