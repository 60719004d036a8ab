/*
 * Builds and reads back a master card image through a card-specific writer. Callers fill Info with
 * colours and keys and set the four profile blocks; EncryptMasterCard then lays a checksummed
 * profile section into Info from offset 64 and passes all 176 bytes to the writer, while
 * DecryptMasterCard decrypts what the writer reads back and checks its leading tag. Each public
 * call taking a password rederives Password first.
 */
using ReaderConfigurator.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ReaderConfigurator.MasterCard
{
    class MasterCard
    {
        IMasterCardWriter writer;
        byte[] MC;

        // The card's plain contents, as the writers encrypt and read them back: the settings in
        // bytes 0..63, the profile block from 64.
        byte[] Info = new byte[176];
        byte[] Password;

        byte[] Profile0;
        byte[] Profile1;
        byte[] Profile2;
        byte[] Profile3;

        /// <summary>
        /// Offsets within Info's first 64 bytes.
        /// </summary>
        const int MASTERCARD_STANDARTS_POS = 16;
        const int MASTERCARD_ENCODING_CONFIG_POS = 17;
        const int MASTERCARD_MIFARE_OPS = 22;
        const int MASTERCARD_MIFARE_KEY = 26;
        const int MASTERCARD_AES_KEY = 32;
        const int MASTERCARD_COLOR_RG = 48;

        public MasterCard(IMasterCardWriter writer)
        {
            this.writer = writer;
        }

        public bool CheckPassword(string passwd)
        {
            FormPassword(passwd);            
            return writer.CheckCode(Password);
        }

        public bool DecryptMasterCard(string passwd, ref byte[] data)
        {
            FormPassword(passwd);
            writer.ReadMasterCard(this.Password, out byte[] mc, out Exception ex);
            // A null mc means the writer rejected the code.
            if (mc == null)
                return false;

            var aes = Aes.Create();
            aes.Padding = PaddingMode.None;
            aes.Key = this.Password;
            aes.Mode = CipherMode.ECB;

            byte[] decrypted = aes.CreateDecryptor().TransformFinalBlock(mc, 0, mc.Length);
            byte[] header = new byte[8];
            Array.Copy(decrypted, header, 8);
            // Only data with the expected 8-byte tag replaces the caller's buffer; otherwise data
            // keeps its value.
            if (!header.SequenceEqual(new byte[] { 0x43, 0x4f, 0x4e, 0x46, 0x49, 0x47, 0x00, 0x00 }))
                return false;

            data = decrypted;
            return true;
        }

        public bool EncryptMasterCard(string passwd)
        {
            FormPassword(passwd);

            // These 112 bytes fill Info from 64 to its end: tag 0..7, type at 8, Profile0 checksum
            // 12..13, checksum of the joined blocks 14..15 and Profile1..3 at 16..111.
            byte[] mc = new byte[112];
            Array.Copy(new byte[] { 0x43, 0x4f, 0x4e, 0x46, 0x49, 0x47, 0x00, 0x00 }, mc, 8);
            mc[8] = 0x02; //конфигурационный файл

            // Without a first profile its checksum covers Info 16..63, the settings from the
            // Write* methods and FormWiegandColors.
            if (Profile0 == null)
            {
                Profile0 = new byte[48];
                Array.Copy(Info, MASTERCARD_STANDARTS_POS, Profile0, 0, Profile0.Length);
            }
            Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(Profile0)), 0, mc, 12, 2);

            byte[] buffer = new byte[96];
            // Profile1..3 must each be set and hold at least 32 bytes, the size
            // CardProfile.GetProfileData returns.
            Array.Copy(Profile1, buffer, 32);
            Array.Copy(Profile2, 0, buffer, 32, 32);
            Array.Copy(Profile3, 0, buffer, 32 * 2, 32);
            Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(buffer)), 0, mc, 14, 2);
            Array.Copy(buffer, 0, mc, 16, 96);

            Array.Copy(mc, 0, Info, 64, mc.Length);
            // A writer may hand back its success message in ex, so its answer is what counts.
            return writer.WriteMasterCard(this.Password, Info, out Exception ex);
        }

        /// <summary>
        /// Password is the AES-ECB encryption, padded to one 16-byte block, of a fixed 7-byte
        /// string under the MD5 of passwd, so one password always yields the same code.
        /// </summary>
        void FormPassword(string passwd)
        {
            var passMd5 = MD5.Create();
            byte[] DefPass = Encoding.ASCII.GetBytes("ELROLIA");

            var aes = Aes.Create();
            aes.Key = passMd5.ComputeHash(Encoding.ASCII.GetBytes(passwd));
            aes.Mode = CipherMode.ECB;
            var encryptor = aes.CreateEncryptor();
            using (var memoryStream = new System.IO.MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(DefPass, 0, DefPass.Length);
                cryptoStream.FlushFinalBlock();
                Password = memoryStream.ToArray();
            }
        }

        public void FormWiegandColors(Color R, Color G, Color RG, Color idle)
        {
            // Four colours at three bytes each, in R, G, B order, fill 48..59 in the order RG, G,
            // R, idle.
            int start = MASTERCARD_COLOR_RG;
            List<Color> colors = new List<Color>();
            colors.Add(RG);
            colors.Add(G);
            colors.Add(R);
            colors.Add(idle);

            foreach (var color in colors)
            {
                Info[start++] = color.R;
                Info[start++] = color.G;
                Info[start++] = color.B;
            }
        }

        public void WriteAESKey(byte[] key)
        {
            // Null or wrong-length keys are ignored without error.
            if (key == null || key.Length != 16) return;
            Array.Copy(key, 0, Info, MASTERCARD_AES_KEY, key.Length);
        }

        public void WriteClassicKey(byte[] key)
        {
            if (key == null || key.Length != 6) return;
            Array.Copy(key, 0, Info, MASTERCARD_MIFARE_KEY, key.Length);
        }

        public void WriteFirstConfig(byte[] config)
        {
            Profile0 = config;
        }

        public void WriteSecondConfig(byte[] config, int confignum)
        {
            // Numbers outside 0..3 are ignored; 0 has the same effect as WriteFirstConfig.
            switch (confignum)
            {
                case 0:
                    Profile0 = config; break;
                case 1:
                    Profile1 = config; break;
                case 2:
                    Profile2 = config; break;
                case 3:
                    Profile3 = config; break;
            }
        }
    }
}
