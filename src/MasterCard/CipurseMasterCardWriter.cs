/*
 * Checks a password code against a CIPURSE card, reads back the encrypted master card contents and
 * writes a new image. WriteMasterCard assembles a 256-byte image from generated key material, a
 * 32-byte block encrypted with a session key and the contents encrypted with the code, then passes
 * it with the code to the API wrapper.
 */
using ReaderConfigurator.Classes;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ReaderConfigurator.MasterCard
{
    internal class CipurseMasterCardWriter : IMasterCardWriter
    {
        public bool CheckCode(byte[] Code)
        {
            card_uid uid = new card_uid(0);
            if (ElroliaApiWrapper.RFIDPingHF() != 0 &&
                    ElroliaApiWrapper.RFIDConnect(ref uid) != 0)
                return false;            

            ElroliaApiWrapper.RFIDWake();
            ElroliaApiWrapper.CipurseSelectName(null);
            if (ElroliaApiWrapper.CipurseSelectFile(0xeacf) != 0)
            {
                ElroliaApiWrapper.RFIDDisconnect();
                return false;
            }

            // Only a zero status from authentication counts as a match.
            return ElroliaApiWrapper.CipurseAuth(2, Code) == 0;
        }

        public bool ReadMasterCard(byte[] code, out byte[] mc, out Exception ex)
        {
            ex = null;
            mc = new byte[176];
            // A wrong code leaves mc null, which MasterCard.DecryptMasterCard treats as failure.
            if (!CheckCode(code))
            {
                ex = new Exception("Wrong Password!");
                mc = null;
                return false;
            }

            // Reads 176 bytes, the size of MasterCard's Info buffer, from offset 64 with MAC
            // secure messaging.
            return ElroliaApiWrapper.CipurseReadBinary(64, 176, ref mc, cps_sm_type.CPS_SM_MAC) == 0;
        }

        public bool WriteMasterCard(byte[] code, byte[] mc, out Exception ex)
        {
            if (ElroliaApiWrapper.ElroliaCurrentCard != CardType.CIPURSE)
            {
                ex = new Exception(ResourceProvider.GetString("Error_WrongCardType"));
                return false;
            }
            ElroliaApiWrapper.RFIDWake();
            if (ElroliaApiWrapper.CipurseCheckEmpty(true))
            {
                ex = new Exception(ResourceProvider.GetString("Error_NoMasterCardStructure"));                
                return false;
            }

            // Image layout: 0..24 from key generation, 32..63 the session-encrypted block, 64
            // onward the encrypted contents (176 bytes fill 64..239).
            byte[] raw_data = new byte[256];
            byte[] keybuffer = new byte[32];
            // Plain block: fixed 8-byte tag, code checksum at 14..15 and the code at 16..31, so
            // code needs at least 16 bytes.
            byte[] data = new byte[32];
            Array.Copy(new byte[] { 0x45, 0x4e, 0x54, 0x45, 0x52, 0x43, 0x41, 0x4d }, data, 8);
            Array.Copy(BitConverter.GetBytes(Crc16.ComputeChecksum(code)), 0, data, 14, 2);
            Array.Copy(code, 0, data, 16, 16);

            var sessionAes = Aes.Create();
            Array.Copy(ElroliaApiWrapper.RFIDGenerateKeys(ref keybuffer), raw_data, 25);
            // The first 16 bytes of keybuffer, as filled by RFIDGenerateKeys, form the AES-128
            // session key.
            sessionAes.Key = keybuffer.Take(16).ToArray();
            sessionAes.Mode = CipherMode.ECB;
            sessionAes.Padding = PaddingMode.None;
            var encryptor = sessionAes.CreateEncryptor();
            using (var memoryStream = new System.IO.MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                Array.Copy(memoryStream.ToArray(), 0, raw_data, 32, memoryStream.ToArray().Length);
            }

            var passAes = Aes.Create();
            // With no padding mc must be a multiple of 16 bytes, as 176 is; MasterCard's 16-byte
            // Password fits as key.
            passAes.Key = code;
            passAes.Mode = CipherMode.ECB;
            passAes.Padding = PaddingMode.None;
            encryptor = passAes.CreateEncryptor();
            using (var memoryStream = new System.IO.MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(mc, 0, mc.Length);
                cryptoStream.FlushFinalBlock();
                Array.Copy(memoryStream.ToArray(), 0, raw_data, 64, memoryStream.ToArray().Length);
            }

            if (!ElroliaApiWrapper.CipurseWriteMasterCard(raw_data, code, out Exception e))
            {
                ex = new Exception(ResourceProvider.GetString("Error_SomeError") + e.Message);
                return false;
            }
            else
                ex = new Exception(ResourceProvider.GetString("MasterCard_sucess"));

            return true;
        }
    }
}
