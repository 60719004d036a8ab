/*
 * Binds the shared WinForms controls for one Cipurse card page (application name, SFID/EF choice,
 * file ID and a 32-hex-digit key) to the base card-standard page logic. The underscore fields hold
 * the last applied or loaded values: IsEdited compares the controls against them, SetControls
 * restores them, and they go through a config provider to named sections. Write encrypts up to 16
 * bytes with AES under the page key and either builds the card structure or overwrites the
 * existing file. Scan reads that file back. Init must run first, because every other member uses
 * the controls it stores.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO.Ports;

using System.ComponentModel;
using System.Resources;
using System.IO;

using System.Net.NetworkInformation;
using System.Security.Cryptography;

using UsbLibrary;

namespace ReaderConfigurator.Classes
{
    class Infineon : CardStandart, IPasswd
    {
        /// <summary>
        /// Controls handed in by Init; the page reads and writes them directly rather than keeping
        /// its own copies.
        /// </summary>
        HexBox ADF;
        CheckBox isSFID;
        Label TypeLabel;
        HexBox FileID;
        HexBox ADFKey;
        /// <summary>
        /// Applied values, as opposed to what is currently typed; the key box has no saved
        /// counterpart here.
        /// </summary>
        string _ADF = "";
        string _FileID = "";
        bool _isSFID;

        /// <summary>
        /// Config sections are named from this prefix plus a profile or config name.
        /// </summary>
        public override string ClassName => "Cipurse";

        public override void Hide()
        {
            MainPanel.Visible = false;
        }

        /// <summary>
        /// Wires the handlers and fills the key box with 32 'F' characters (16 bytes of 0xFF).
        /// TextboxFill is attached only after that fill, so the default text does not trigger it.
        /// </summary>
        public static Infineon Init(ref TabPage options, ref HexBox ADF, ref CheckBox isSFID, ref Label TypeLabel, ref HexBox FileID, ref HexBox ADFKey)
        {
            Infineon res = new Infineon()
            {
                MainPanel = options,
                ADF = ADF,
                isSFID = isSFID,
                TypeLabel = TypeLabel,
                FileID = FileID,
                ADFKey = ADFKey,
            };
            ADF.TextChanged += res.ChangeHandler;
            FileID.TextChanged += res.ChangeHandler;
            isSFID.CheckedChanged += res.CheckChanged;
            ADF.Validating += res.HexFieldHandler;
            FileID.Validating += res.HexFieldHandler;
            ADFKey.Validating += res.HexFieldHandler;

            ADFKey.MaxLength = 32;
            for (var i = 0; i < ADFKey.MaxLength; i++)
                ADFKey.Text += "F";
            ADFKey.TextChanged += res.TextboxFill;

            return res;
        }

        public override void Show()
        {
            MainPanel.Visible = true;
            // Showing the page also passes the current Enabled state to EnableAction.
            EnableAction(Enabled);
        }

        /// <summary>
        /// Sets both saved and visible values, so IsEdited is false afterwards; file bytes
        /// {0x2F,0xF7} become "2FF7".
        /// </summary>
        public void SetInfineon(string ADF, bool isSFID, byte[] File)
        {
            _ADF = this.ADF.Text = ADF;
            _isSFID = this.isSFID.Checked = isSFID;
            _FileID = FileID.Text = BitConverter.ToString(File).Replace("-", "");
        }

        /// <summary>
        /// Key changes are not counted as edits.
        /// </summary>
        public override bool IsEdited => _ADF != ADF.Text || _isSFID != isSFID.Checked ||_FileID != FileID.Text;

        public override Type Type => typeof(Infineon);

        private void CheckChanged(object sender, EventArgs a)
        {
            // An SFID takes 2 hex digits (one byte) and an EF ID takes 4.
            TypeLabel.Text = isSFID.Checked ? "SFID" : "EF";
            FileID.MaxLength = isSFID.Checked ? 2 : 4;
            // MaxLength only limits typing, so a longer ID already in the box is cut to it.
            if (FileID.Text.Length > FileID.MaxLength)
                FileID.Text = FileID.Text.Substring(0, FileID.MaxLength);
            // Raises the shared change notification so that toggling the box is handled like
            // typing.
            ChangeHandler(sender, a);
        }

        /// <summary>
        /// On reset the controls go back to the saved values and nothing is written. Otherwise the
        /// control values become the saved ones and are persisted.
        /// </summary>
        protected override void Apply(bool IsReset)
        {
            if (IsReset)
            {
                SetControls();
                return;
            }
            _enabled = enabled;
            _ADF = ADF.Text;
            _isSFID = isSFID.Checked;
            _FileID = FileID.Text;
            SaveInner();
        }

        protected override void SetControls()
        {
            enabled = _enabled;
            ADF.Text = _ADF;
            isSFID.Checked = _isSFID;
            FileID.Text = _FileID;
        }

        /// <summary>
        /// The key is not written here; only ExportConfig stores it, as "Passcode".
        /// </summary>
        private void SaveInner()
        {
            _configProvider.OpenConfig(ClassName + ConfigName, true);
            _configProvider.WriteField("Enabled", Enabled.ToString());
            _configProvider.WriteField("ADF", _ADF);
            _configProvider.WriteField("IsSFID", _isSFID.ToString());
            _configProvider.WriteField("EFID", _FileID);
            _configProvider.SaveConfig();
        }

        /// <summary>
        /// ReadInner's result is ignored, so a missing section leaves the current values as they
        /// are.
        /// </summary>
        protected override void LoadConfig(string ProfileName ="")
        {
            ReadInner(_configProvider, ClassName + ProfileName);
        }

        /// <summary>
        /// Reads the section's fields into the page; false, with nothing changed, if it is missing.
        /// </summary>
        private bool ReadInner(IConfigProvider provider, string section)
        {
            if (!provider.OpenConfig(section, false))
                return false;
            // Convert.ToBoolean reads a null field as false and throws on text other than "True"
            // or "False".
            _enabled = Convert.ToBoolean(provider.ReadField("Enabled"));
            _ADF = provider.ReadField("ADF");
            _isSFID = Convert.ToBoolean(provider.ReadField("IsSFID"));
            _FileID = provider.ReadField("EFID");
            SetControls();
            return true;
        }

        public override void Render(ref TextBox ctrl)
        {
            ctrl.Visible = true;
            // Renders "S" before the file ID only for an SFID.
            ctrl.Text = String.Format(ResourceProvider.GetString("Render_Cipurse"), ADF.Text, isSFID.Checked ? "S" : "", FileID.Text);
        }

        public override void Write(byte[] data, out Exception Ex)
        {
            // AES-128 needs exactly 16 bytes, which is 32 hex digits. Failures come back through
            // Ex instead of being thrown.
            if (ADFKey.Text.Length != 32)
            {
                Ex = new Exception(ResourceProvider.GetString("Error_CipurseKey"));
                return;
            }

            byte[] key;
            try
            {
                key = ByteConverter.StringToByteArrayFastest(ADFKey.Text);
            }
            catch (Exception ex)
            {
                Ex = ex;
                return;
            }

            ElroliaApiWrapper.RFIDWake();

            // ECB with no padding turns one 16-byte block into exactly 16 bytes of ciphertext.
            Aes encryptor = Aes.Create();
            encryptor.Key = key;
            encryptor.Mode = CipherMode.ECB;
            encryptor.Padding = PaddingMode.None;
            ICryptoTransform aesEncryptor = encryptor.CreateEncryptor();

            byte[] plaintext = new byte[16];
            // Shorter data is zero-filled up to 16 bytes, and Array.Copy throws if data is longer
            // than 16.
            Array.Copy(data, plaintext, data.Length);
            byte[] encrypted = new byte[plaintext.Length];
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, aesEncryptor, CryptoStreamMode.Write))
                {
                    cs.Write(plaintext, 0, plaintext.Length);
                    cs.FlushFinalBlock();
                    // The result is copied out before the CryptoStream is disposed, because
                    // disposing it also closes the MemoryStream.
                    Array.Copy(ms.ToArray(), encrypted, ms.ToArray().Length);
                }
            }

            // When CipurseCheckEmpty reports true, this creates the folder and file 0xECDA with
            // the ciphertext as its content. It writes key 1 in the selected application and again
            // under 0x3F00, then sets attributes on 0xECDA, 0x2FF7, 0x2FF3 and 0x3F00.
            if(ElroliaApiWrapper.CipurseCheckEmpty(false))
            {
                ElroliaApiWrapper.CipurseCreateFolder(null, false);
                ElroliaApiWrapper.CipurseCreateFile(encrypted, 0xECDA, 29, false);
                ElroliaApiWrapper.CipurseSelectName(null);
                ElroliaApiWrapper.CipurseWriteAESKey(0x01, key, 0x01, cps_sm_type.CPS_SM_RAW);
                ElroliaApiWrapper.CipurseSelectFile(0xECDA);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x5404, new byte[] { 0x40, 0xc3 }, false);

                ElroliaApiWrapper.CipurseSelectFile(0x2FF7);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x0404, new byte[] { 0x41, 0xc1 }, false);

                ElroliaApiWrapper.CipurseSelectName(null);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x4404, new byte[] { 0x40, 0xff }, false);
                ElroliaApiWrapper.CipurseSelectFile(0x3f00);
                ElroliaApiWrapper.CipurseWriteAESKey(0x01, key, 0x01, cps_sm_type.CPS_SM_RAW);
                ElroliaApiWrapper.CipurseSelectFile(0x2FF7);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x0404, new byte[] { 0x41, 0xc1 }, false);
                ElroliaApiWrapper.CipurseSelectFile(0x2FF3);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x0404, new byte[] { 0x41, 0xc3 }, false);
                ElroliaApiWrapper.CipurseSelectFile(0x3f00);
                ElroliaApiWrapper.CipurseWriteFileAttributes(0x4404, new byte[] { 0x40, 0xf3 }, false);
            }
            else
            {
                // On the other path, the file is selected and authenticated with key 1, then
                // overwritten from offset 0 under MAC secure messaging. A failed authentication
                // returns WrongKey and writes nothing.
                ElroliaApiWrapper.CipurseSelectName(null);
                ElroliaApiWrapper.CipurseSelectFile(0xECDA);

                if (ElroliaApiWrapper.CipurseAuth(0x01, key) != 0)
                {
                    Ex = new Exception(ResourceProvider.GetString("WrongKey"));
                    return;
                }
                ElroliaApiWrapper.CipurseWriteBinary(0x00, (ushort)encrypted.Length, encrypted, cps_sm_type.CPS_SM_MAC);
            }

            // The data is logged in dashed hex, such as "01-02-...", together with the key text.
            WriteAction(BitConverter.ToString(data), ADFKey.Text);

            Ex = null;
        }

        /// <summary>
        /// Stores the 16-byte key in AES key slot 0 of the reader config. A badly formed key throws
        /// instead of setting Ex.
        /// </summary>
        public override void WriteToReader(out Exception Ex)
        {
            Ex = null;

            byte[] key = ByteConverter.StringToByteArrayFastest(ADFKey.Text);
            ElroliaApiWrapper.ConfigSetKey(crypto_type.CFG_KEY_AES, mf_key_type.MF_KEY_A, 0, 16, key);
        }

        /// <summary>
        /// An odd-length key text gets a "0" appended in the box itself, so "ABC" becomes "ABC0",
        /// which is {0xAB,0xC0}. The master array must have room at offset for the whole key.
        /// </summary>
        public void WriteKey(byte[] master, int offset)
        {
            if (ADFKey.Text.Length % 2 != 0)
                ADFKey.Text += "0";
            byte[] key = ByteConverter.StringToByteArrayFastest(ADFKey.Text);
            Array.Copy(key, 0, master, offset, key.Length);
        }

        public byte[] GetPasswd()
        {
            // GetPasswd and SetPasswd round-trip the key box as hex without dashes.
            return ByteConverter.StringToByteArrayFastest(ADFKey.Text);
        }

        public void SetPasswd(byte[] Passwd)
        {
            ADFKey.Text = BitConverter.ToString(Passwd).Replace("-", "");
        }

        public override void ImportConfig(string Path, string ProfileName = "")
        {
            IConfigProvider configProvider = new XmlConfigProvider();
            configProvider.Init(Path);
            // Passcode is loaded only when the profile section exists in the imported file.
            if (ReadInner(configProvider, ClassName + ProfileName))
                ADFKey.Text = configProvider.ReadField("Passcode");
        }

        public override void ExportConfig(string Path, string ProfileName = "")
        {
            // Exports the saved values rather than the current control text, but the key is taken
            // live from its box.
            IConfigProvider configProvider = new XmlConfigProvider();
            configProvider.Init(Path);
            configProvider.OpenConfig(ClassName + ProfileName, true);
            configProvider.WriteField("Enabled", Enabled.ToString());
            configProvider.WriteField("ADF", _ADF);
            configProvider.WriteField("IsSFID", _isSFID.ToString());
            configProvider.WriteField("EFID", _FileID);
            configProvider.WriteField("Passcode", ADFKey.Text);
            configProvider.SaveConfig();
        }

        public override bool Scan(ref string key)
        {
            // Reads the key-card file with the configured key, as the Mifare standards read a block.
            byte[] data = new byte[256];
            if (ElroliaApiWrapper.CipurseSelectName(null) != 0 || ElroliaApiWrapper.CipurseSelectFile(0xECDA) != 0
                || ElroliaApiWrapper.CipurseAuth(0x01, ByteConverter.StringToByteArrayFastest(ADFKey.Text)) != 0
                || ElroliaApiWrapper.CipurseReadBinary(0x00, 16, ref data, cps_sm_type.CPS_SM_MAC) != 0)
                return false;
            // Dashed hex, the same format that Write logs for its data.
            key = BitConverter.ToString(data, 0, 16);
            return true;
        }

        public override bool Read(ref string data, out Exception Ex)
        {
            // Plain reads are not supported for this standard and always report failure with empty
            // data.
            Ex = null;
            data = "";
            return false;
        }
    }
}
