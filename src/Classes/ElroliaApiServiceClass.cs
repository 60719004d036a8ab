/*
 * Static helpers that turn card-reader API results into localised text from MainForm's resources.
 * CardInfo describes the current card by type. Mifare Plus types add the security level from
 * MifarePlusCheckSL, and CIPURSE cards are probed through CipurseReadInfo; the UID length is then
 * appended. RFIDPingLF turns the wrapper's low-frequency ping status into a bool plus a
 * description. CipurseReadInfo wakes the card, classifies it through selection and authentication
 * results, and disconnects before returning.
 */
using System;
using System.ComponentModel;
using System.Text;

using System.Windows.Forms;
using static ReaderConfigurator.Classes.ElroliaApiWrapper;
using ElroliaApi = ReaderConfigurator.Classes;

namespace ReaderConfigurator.Classes
{
    class ElroliaApiServiceClass
    {
        private static ComponentResourceManager rs = new ComponentResourceManager(typeof(MainForm));
        public static string CardInfo()
        {
            String Res = "";

            switch (ElroliaApiWrapper.ElroliaCurrentCard)
            {
                case ElroliaApi.CardType.NA:
                    // With no card, the result is empty and has no UID line.
                    return "";
                case ElroliaApi.CardType.TEMIC:
                    Res = rs.GetString("CardInfo_Temic");
                    break;
                case ElroliaApi.CardType.MIFAREUL:
                    Res = rs.GetString("CardInfo_MifareUL");
                    break;
                case ElroliaApi.CardType.CIPURSE:
                    Res = CipurseReadInfo();
                    break;
                case ElroliaApi.CardType.MIFAREMINI:
                    Res = rs.GetString("CardInfo_MifareMini");
                    break;
                case ElroliaApi.CardType.MIFARE1K:
                    Res = rs.GetString("CardInfo_Mifare1K");
                    break;
                case ElroliaApi.CardType.MIFARE4K:
                    Res = rs.GetString("CardInfo_Mifare4K");
                    break;
                case ElroliaApi.CardType.MIFAREPLUSS:
                    // The security level number is appended directly after "SL".
                    Res = "Mifare Plus S SL" + ElroliaApiWrapper.MifarePlusCheckSL().ToString();
                    break;
                case ElroliaApi.CardType.MIFAREPLUSX:
                    Res = "Mifare Plus X SL" + ElroliaApiWrapper.MifarePlusCheckSL().ToString();
                    break;
                case ElroliaApi.CardType.MIFAREPLUSSE:
                    Res = "Mifare Plus SE SL" + ElroliaApiWrapper.MifarePlusCheckSL().ToString() + "\n" + rs.GetString("CardInfo_Mifare1K");
                    break;
            }

            // Types without a case leave Res empty, so their text starts with the line break
            // before the UID length.
            Res += "\n" + rs.GetString("CardInfo_UIDLength") + CardUID.Length.ToString();

            return Res;
        }

        public static Boolean RFIDPingLF(out Byte[] uid, out String description)
        {
            // A status of 0 means a card answered. Any other status gives false and an empty
            // description.
            if (ElroliaApiWrapper.RFIDPingLF(out uid) == 0)
            {
                description = rs.GetString("CardInfo_EmMarine");
                return true;
            }
            else
            {
                description = "";
                return false;
            }
        }

        public static String CipurseReadInfo()
        {
            String Res = "";
            
            ElroliaApiWrapper.RFIDWake();
            Int32 selectStatus = ElroliaApiWrapper.CipurseSelectName(null);
            // Two non-zero statuses each give a fixed description. Any other non-zero status
            // leaves Res empty.
            if (selectStatus == 0x6A82)
            {
                Res = rs.GetString("CardInfo_Clear") + " " + rs.GetString("CardInfo_SimpleCipurse");
            }
            if (selectStatus == 0x6988)
            {
                Res = rs.GetString("CardInfo_Encrypted") + " " + rs.GetString("CardInfo_SimpleCipurse");
            }
            if (selectStatus == 0)
            {
                // When the first file selects, the card is described as written. Otherwise the
                // second file and authentication decide the result.
                if (ElroliaApiWrapper.CipurseSelectFile(0xECDA) == 0)
                {
                    Res = rs.GetString("CardInfo_Written") + " " + rs.GetString("CardInfo_KeyCipurse");
                }
                else
                {
                    if (ElroliaApiWrapper.CipurseSelectFile(0xECCF) == 0)
                    {
                        // Authentication with key number 2 and a null key succeeding marks the
                        // card as clear. Failing marks it as written.
                        if (ElroliaApiWrapper.CipurseAuth(2, null) == 0)
                        {
                            Res = rs.GetString("CardInfo_Clear") + " " + rs.GetString("CardInfo_MasterCipurse");
                        }
                        else
                        {
                            Res = rs.GetString("CardInfo_Written") + " " + rs.GetString("CardInfo_MasterCipurse");
                        }
                    }
                    else
                    {
                        // When neither file selects, the card is described as clear.
                        Res = rs.GetString("CardInfo_Clear") + " " + rs.GetString("CardInfo_KeyCipurse");
                    }
                }
            }    

            // Reached on every path, so the card is always disconnected before the text is
            // returned.
            ElroliaApiWrapper.RFIDDisconnect();
            return Res;
        }       
    }
}
