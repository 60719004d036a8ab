/*
 * Links one reader profile's page, save button and optional active checkbox to its key
 * reader/writer and code-encoding settings, and moves those settings between the UI, XML files and
 * a 32-byte block. Export and import pair by section: ExportConfigInitial writes the
 * Common{ProfileName} section and name-prefixed settings that ReadProfileData reads back, while
 * ExportProfile and ImportProfile use plain Common and an empty prefix. HasChanges measures edits
 * against the state last given to SetProfileData.
 */
using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    class CardProfile
    {
        Panel ProfilePage;
        Button BtnSaveProfile;
        CheckBox ProfileActive;
        KeyRW ReadWriter;
        CodeSetting WiegandCode;
        CryptoOutputFormat CryptoFormat;
        CryptoOutputFormat BankFormat;

        /// <summary>
        /// Page caption taken at construction, so Activate can restore it after Deactivate swaps in
        /// the not-available text.
        /// </summary>
        string ProfileText;

        /// <summary>
        /// With no checkbox the profile counts as always active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return ProfileActive == null ? true : ProfileActive.Checked;
            }
        }

        public string ProfileName;

        /// <summary>
        /// Baseline for HasChanges, set only by SetProfileData; it starts false, so a profile with
        /// no checkbox reports changes until SetProfileData(true, ...) is called.
        /// </summary>
        bool _profile_active;

        /// <summary>
        /// ProfilePage must not be null, since its text is read here; the crypto and bank formats
        /// are only consulted by HasChanges.
        /// </summary>
        public CardProfile(string Name, Panel ProfilePage, Button BtnSaveProfile, CheckBox ProfileActive, KeyRW ReadWriter, CodeSetting WiegandCode, CryptoOutputFormat CryptoFormat = null,
            CryptoOutputFormat BankFormat = null)
        {
            ProfileName = Name;

            this.ProfilePage = ProfilePage;
            this.BtnSaveProfile = BtnSaveProfile;
            this.ProfileActive = ProfileActive;
            this.ReadWriter = ReadWriter;
            this.BankFormat = BankFormat;
            this.WiegandCode = WiegandCode;
            this.CryptoFormat = CryptoFormat;

            ProfileText = ProfilePage.Text;

            this.BtnSaveProfile.Click += saveClickHandler;
            this.ProfilePage.VisibleChanged += visibilityChanged;
        }

        public void ReadProfileData(string Path)
        {
            IConfigProvider xml = new XmlConfigProvider();
            xml.Init(Path);

            // If the section can't be opened, nothing is loaded and the controls keep their
            // values.
            if (!xml.OpenConfig($"Common{ProfileName}", false))
                return;

            if (ProfileActive != null)
                ProfileActive.Checked = Convert.ToBoolean(xml.ReadField("Active"));

            WiegandCode.SetEncodingSetting(Path, ProfileName);
            ReadWriter.Import(Path, ProfileName);       
        }

        public void ImportProfile(string Path)
        {
            IConfigProvider xml = new XmlConfigProvider();
            xml.Init(Path);

            if (!xml.OpenConfig("Common", false))
                return;

            if (ProfileActive != null)
                ProfileActive.Checked = Convert.ToBoolean(xml.ReadField("Active"));

            WiegandCode.SetEncodingSetting(Path, "");
            ReadWriter.Import(Path, "");
        }

        public byte[] GetProfileData()
        {
            // An inactive profile yields 32 zero bytes.
            byte[] out_bytes = new byte[32];
            if (!IsActive)
                return out_bytes;

            // The encoder runs first because the writes below overwrite bytes 0, 6, 7 and the keys
            // from 10 and 16; SetProfileData reads the encoding back from offset 1.
            WiegandCode.EncodeOnMC(ref out_bytes);
            out_bytes[6] = ReadWriter.GetMifareBlock();
            out_bytes[0] = ReadWriter.MasterConfigByte;
            out_bytes[7] = ReadWriter.GetKeyByte();
            ReadWriter.GetMifareKey(out_bytes, 10);
            ReadWriter.GetAesKey(out_bytes, 16);

            return out_bytes;
        }

        public void SetActive(bool IsActive)
        {
            if (ProfileActive != null)
                ProfileActive.Checked = IsActive;
        }

        public void SetProfileData(bool active, byte[] Data)
        {
            // Stored before the early return, so an inactive load also resets the baseline; Data
            // is untouched when inactive and needs at least 32 bytes otherwise.
            _profile_active = active;
            SetActive(active);
            if (!active)
                return;

            WiegandCode.SetEncodingFromMC(Data, 1);
            ReadWriter.SetActiveStandarts(Data[0]);
            ReadWriter.SetMifareBlock(Data[6]);
            ReadWriter.SetKeyByte(Data[7]);
            // Mirrors GetProfileData: the 6-byte key at 10..15, the 16-byte AES key at 16..31.
            byte[] temp = new byte[6];
            Array.Copy(Data, 10, temp, 0, 6);
            ReadWriter.SetMifareKey(temp);
            temp = new byte[16];
            Array.Copy(Data, 16, temp, 0, 16);
            ReadWriter.SetAESKey(temp);
        }

        public bool HasChanges
        {
            get
            {
                // Missing crypto or bank formats count as unchanged.
                return
                    _profile_active != IsActive ||
                    ReadWriter.HaveUnsavedCards ||
                    ReadWriter.HaveEditedStandarts ||
                    WiegandCode.IsEdited ||
                    (CryptoFormat != null && CryptoFormat.have_unsaved) ||
                    (BankFormat != null && BankFormat.have_unsaved);
            }
        }

        public void Activate()
        {
            ProfilePage.Enabled = true;
            ProfilePage.Text = ProfileText;
        }

        private void saveClickHandler(object sender, EventArgs e)
        {
            SaveProfile();
        }

        private void visibilityChanged(object sender, EventArgs args)
        {
            ReadWriter.Visible = ((Control)sender).Visible;
        }

        public void SaveProfile()
        {
            IConfigProvider xml = new XmlConfigProvider();
            // One file per profile name in the user's application data folder, apart from any
            // export path.
            xml.Init($@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\Weigand{ProfileName}.xml");

            if (xml.OpenConfig("Common", true))
                xml.WriteField("Active", IsActive.ToString());

            xml.SaveConfig();
            
            // On failure the message is shown and the encoding is not applied, though the Active
            // flag above is already saved.
            if (!ReadWriter.SaveAll(out Exception e, true))
            {
                MessageBox.Show(e.Message);
                return;
            }

            WiegandCode.ApplyAndSave();            
        }

        public void ExportProfile(string Path)
        {
            IConfigProvider xml = new XmlConfigProvider();
            xml.Init(Path);

            if (xml.OpenConfig("Common", true))
                xml.WriteField("Active", IsActive.ToString());

            xml.SaveConfig();

            WiegandCode.ExportEncodingSettings(Path, "");
            ReadWriter.Export(Path, "");
        }

        public void ExportConfigInitial(string Path)
        {
            IConfigProvider xml = new XmlConfigProvider();
            xml.Init(Path);

            if (xml.OpenConfig($"Common{ProfileName}", true))
                xml.WriteField("Active", IsActive.ToString());

            xml.SaveConfig();

            WiegandCode.ExportEncodingSettings(Path, ProfileName);
            ReadWriter.Export(Path, ProfileName);            
        }

        public void Deactivate()
        {
            ProfilePage.Enabled = false;
            ProfilePage.Text = ResourceProvider.GetString("NotAvailable");
        }
    }
}
