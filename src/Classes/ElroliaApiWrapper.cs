/*
 * Wraps a native card-reader library behind static methods. Each method copies managed byte arrays
 * into unmanaged buffers, calls the native function, copies results back and frees the buffers.
 * Configuration calls (output formats, beep and LED, keys, protection, save) and card calls
 * (connect, select, block and key writes, Cipurse files and keys) share one detected card record
 * in the field current, filled by ParseCardUID, and a master flag set by RFIDPingHF. Most reader
 * calls stop the Windows Forms timer given to SetTimer and start it again at the end, but several
 * card calls leave it stopped for a later call to restart. Card writes expect a prior wake or
 * connect so the card is selected before authentication.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Static wrapper over elrolia_api.dll. The current card, the master flag and the timer are
    /// shared by all callers.
    /// </summary>
    public static class ElroliaApiWrapper
    {
        #region ErrorCodes
        /// <summary>
        /// Status codes returned by the native calls; only STATUS_OK means success, and wrappers
        /// that return int pass the raw code through unchanged.
        /// </summary>
        private const sbyte STATUS_OK = 0;
        private const sbyte STATUS_ERROR = -1;
        private const sbyte STATUS_READER_ERROR = -2;
        private const sbyte STATUS_PARAMETER_ERROR = -3;
        /// <summary>
        /// Null until SetTimer runs, so every method that calls Stop or Start on it needs SetTimer
        /// called first.
        /// </summary>
        private static Timer PingTimer;
        #endregion
        #region constants
        public static readonly byte[] AtsCipurse = new byte[] {
            0x0C, 0x78, 0x73, 0x60, 0x00, 0x77, 0x43, 0x32, 0x4C, 0x01, 0x01, 0x00
        };

        /// <summary>
        /// Application folder name, the default for CipurseSelectName and CipurseCreateFolder;
        /// RFIDPingHF and CipurseCheckEmpty also select it before the file checks.
        /// </summary>
        public static readonly byte[] SelectADF = new byte[] {
            0xF0, 0x45, 0x4E, 0x54, 0x45, 0x52, 0x43, 0x41, 0x4D
        };

        /// <summary>
        /// Tried first by both master-card writers and used by CipurseAuth when no key is given;
        /// success with it is how those writers decide a card is still fresh.
        /// </summary>
        private static readonly byte[] CipurseInitialKey = new byte[] {
            0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73, 0x73
        };
        /// <summary>
        /// Default file id; CipurseSelectFile substitutes it when given 0.
        /// </summary>
        private static readonly UInt16 Efid = 0xECDA;
        /// <summary>
        /// Size of the unmanaged read buffer in CipurseReadBinary; each chunk there is at most 48
        /// bytes, so it always fits.
        /// </summary>
        private const int MaxCipursePacket = 256;
        /// <summary>
        /// RFIDPingHF sets the master flag only if selecting this file succeeds, and
        /// CipurseWriteMasterCard writes into it.
        /// </summary>
        private static readonly UInt16 MSFID = 0xECCF;
        private static readonly UInt16 CATS = 0x3F00;
        private static readonly UInt16 Esfid = 0x1D;
        /// <summary>
        /// 14-byte ATS prefix: ParseCardUID compares the first 14 received ATS bytes to it, and
        /// MifarePlusCheckIfMaster compares the stored ATS to it.
        /// </summary>
        private static readonly byte[] McAts = new byte[] {
            0x0E, 0x75, 0x77, 0x80, 0x02, 0xC1, 0x05, 0x21, 0x30, 0x00, 0x77, 0xC1, 0xEC, 0xCF
        };
        /// <summary>
        /// Four bytes that MifareClassicWriteKey places at offsets 6 to 9 of the 16-byte trailer it
        /// builds.
        /// </summary>
        private static readonly byte[] MfAccRights = new byte[] {
            255, 7, 128, 105
        };
        #endregion
        #region usb
        /// <summary>
        /// All imports use the C calling convention; pointer arguments are unmanaged buffers that
        /// the wrappers allocate with AllocHGlobal and free after the call, and int results are
        /// status codes matched against the constants above.
        /// </summary>
        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int elrolia_attach();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void elrolia_detach();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr elrolia_get_serial();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr elrolia_get_dev_name();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 elrolia_get_dev_type();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_load_conf(cfg_conf_type t);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_save_conf();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_beep(byte vol, int dur, byte rep);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_led(byte r, byte g, byte b, int msec);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_get_beep_led(IntPtr p);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_set_beep_led(IntPtr p);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_get_format(cfg_mode_type md, IntPtr grp, IntPtr fmt);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_set_format(cfg_mode_type md, IntPtr grp, IntPtr fmt);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_set_key(crypto_type ct, mf_key_type kt, byte blk, byte dlen, IntPtr key);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_set_protect(byte pmode);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cfg_get_protect(IntPtr pmode);



        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_set_mode(bool extctl);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_connect(IntPtr ptr);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_select(UInt32 uidsz, IntPtr uid, IntPtr ptr);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_disconnect();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_set_L4(IntPtr ats);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_rf_off();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int rfcom_read_LF(IntPtr uid);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void rfcom_gen_shared(IntPtr k_shared, IntPtr k_public);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mf_auth_cls(UInt16 blk, mf_key_type type, IntPtr key);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mf_auth_aes(UInt16 key_no, IntPtr key);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mf_read_block(UInt16 blk, IntPtr data);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mf_write_block(UInt16 blk, IntPtr data);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mfp_write_perso(UInt16 blk, IntPtr data);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mfp_commit_perso();

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt16 mfp_calc_keyno(UInt16 blk, mf_key_type kt);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mfu_write_page(UInt16 page, IntPtr data);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int mfu_read_page(UInt16 page, IntPtr data);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_select_fid(UInt16 fid);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_select_name(UInt16 len, IntPtr name);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_auth(UInt16 key_no, IntPtr key);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_read_bin(UInt16 offset, UInt16 len, IntPtr data, IntPtr realread, cps_sm_type type);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_write_bin(UInt16 offset, UInt16 len, IntPtr data, cps_sm_type type);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_read_attr(IntPtr attr, cps_sm_type type);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_write_key(UInt16 key_no, IntPtr key, byte addl, cps_sm_type type);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_write_attr(byte nbKeys, Int16 smr, IntPtr art, cps_sm_type type);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_create_adf(byte apptype, UInt16 fid, byte nbEF, byte nbSFID, byte nbKeys, UInt16 len, IntPtr name, cps_sm_type sm);

        [DllImport("elrolia_api.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int cps_create_ef(byte ftype, byte sfid, UInt16 fid, UInt16 size, byte recs, byte nbKeys, cps_sm_type sm);

        #endregion

        /// <summary>
        /// Set only by RFIDPingHF during a new-card scan and read through CanProgramMC.
        /// </summary>
        private static bool _CanBeMaster = false;
        /// <summary>
        /// Decodes the native card record: bytes 0-1 ATQA, byte 2 SAK, byte 3 UID length, bytes
        /// 4-13 UID space, and from byte 14 a 60-byte ATS that is read only when SAK is 0x20. The
        /// card type comes from the SAK, or for SAK 0x20 from the ATS.
        /// </summary>
        private static void ParseCardUID(ref card_uid card, IntPtr Pointer)
        {
            card.atqa = (UInt16)Marshal.ReadInt16(Pointer);
            Pointer += 2;
            card.sak = Marshal.ReadByte(Pointer);
            Pointer += 1;
            byte uidSize = Marshal.ReadByte(Pointer);
            // Clamps the reported length to the card's UID array, so an oversized length copies
            // only what fits.
            if (uidSize > card.uid.Length)
                uidSize = (byte)card.uid.Length;
            card.size = uidSize;
            Pointer += 1;
            Marshal.Copy(Pointer, card.uid, 0, card.size);
            // Skips the whole 10-byte UID field whatever the real length, so the ATS is always
            // read from offset 14.
            Pointer += 10;

            if (card.sak == 0x20)
            {
                Marshal.Copy(Pointer, card.ats, 0, 60);
                // Must stay ahead of the 0x0C test, because a Cipurse ATS such as AtsCipurse also
                // starts with 0x0C and only byte 1 tells the two apart. A sak-0x20 ATS matching
                // none of the three tests leaves card.type as the caller passed it.
                if (card.ats[1] == 0x78)
                {
                    card.type = CardType.CIPURSE;
                    return;
                }
                if (card.ats[0] == 0x0C)
                {
                    // Byte 11 of the ATS picks the variant and an unknown value gives NA; for
                    // example, ats[11] = 0xC7 gives MIFAREPLUSS.
                    switch (card.ats[11])
                    {
                        case 0xC1:
                            card.type = CardType.MIFAREPLUSSE;
                            break;
                        case 0xC7:
                            card.type = CardType.MIFAREPLUSS;
                            break;
                        case 0xD6:
                            card.type = CardType.MIFAREPLUSX;
                            break;
                        default:
                            card.type = CardType.NA;
                            break;
                    }
                    return;
                }
                if (card.ats[0] == 0x0E)
                {
                    // Only the first 14 bytes are compared. On a match, current.ats is replaced by
                    // this shorter array, and MifarePlusCheckIfMaster depends on that because
                    // SequenceEqual also compares lengths.
                    byte[] atsPrefix = new byte[McAts.Length];
                    Array.Copy(card.ats, atsPrefix, McAts.Length);
                    if (atsPrefix.SequenceEqual(McAts))
                    {
                        card.ats = atsPrefix;
                        card.type = CardType.MIFAREPLUSMASTER;
                        return;
                    }
                    card.type = CardType.NA;
                    return;
                }
            }
            else
            {
                // Cards without an ATS are classed by SAK alone: 0x00, 0x08 and 0x18 map to the
                // three types below, and any other value maps to NA.
                switch (card.sak)
                {
                    case 0x00:
                        card.type = CardType.MIFAREUL;
                        break;
                    case 0x08:
                        card.type = CardType.MIFARE1K;
                        break;
                    case 0x18:
                        card.type = CardType.MIFARE4K;
                        break;
                    default:
                        card.type = CardType.NA;
                        break;
                }
            }
        }
        /// <summary>
        /// Allocates unmanaged memory the size of the whole array and copies it in; the caller owns
        /// the pointer and must release it with FreeHGlobal.
        /// </summary>
        private static IntPtr ArrayToMem(byte[] array)
        {
            return ArrayToMem(array.Length, array);
        }
        /// <summary>
        /// Copies exactly size bytes, so array must hold at least that many or Marshal.Copy throws;
        /// MifareClassicAuth passes 6 and so sends only the first 6 key bytes.
        /// </summary>
        private static IntPtr ArrayToMem(int size, byte[] array)
        {
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.Copy(array, 0, ptr, size);
            return ptr;
        }

        /// <summary>
        /// Must run before any method that stops or starts the timer.
        /// </summary>
        public static void SetTimer(Timer tm)
        {
            PingTimer = tm;
        }

        #region cards
        /// <summary>
        /// Groups related types under one family name; NA gives an empty string and an unlisted
        /// type gives null.
        /// </summary>
        public static string CardTypeName()
        {
            switch (ElroliaCurrentCard)
            {
                case CardType.NA: return string.Empty;
                case CardType.TEMIC: return "Temic";
                case CardType.MIFAREUL: return "Mifare Ultralight";
                case CardType.CIPURSE: return "Cipurse";
                case CardType.MIFARE4K:
                case CardType.MIFARE1K:
                case CardType.MIFAREMINI:
                    return "Mifare";
                case CardType.MIFAREPLUSSE:
                case CardType.MIFAREPLUSS:
                case CardType.MIFAREPLUSX:
                    return "Mifare Plus";
                case CardType.MIFAREPLUSMASTER:
                    return "Mifare Plus Elrolia Master Card";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unlike CardTypeName, the three plus variants query the card through MifarePlusCheckSL,
        /// which wakes it and then disconnects, so building this string talks to the reader. The
        /// level is appended as a number, for example 3 gives "SL3" and an unrecognised answer
        /// gives "SL-1".
        /// </summary>
        public static string CardTypeNameExpanded()
        {
            switch (ElroliaCurrentCard)
            {
                case CardType.NA: return string.Empty;
                case CardType.TEMIC: return "Temic";
                case CardType.MIFAREUL: return "Mifare Ultralight";
                case CardType.CIPURSE: return "Cipurse";
                case CardType.MIFAREMINI: return "Mifare Mini";
                case CardType.MIFARE1K: return "Mifare 1K";
                case CardType.MIFARE4K: return "Mifare 4K";
                case CardType.MIFAREPLUSS: return "Mifare Plus S SL" + MifarePlusCheckSL().ToString();
                case CardType.MIFAREPLUSX: return "Mifare Plus X SL" + MifarePlusCheckSL().ToString();
                case CardType.MIFAREPLUSSE: return "Mifare Plus SE SL" + MifarePlusCheckSL().ToString();
                case CardType.MIFAREPLUSMASTER:
                    return "Mifare Plus Elrolia Master Card";
                default:
                    return null;
            }
        }
        #endregion
        #region RFID
        /// <summary>
        /// The native call fills a 25-byte public key, which is returned, and a 24-byte shared key,
        /// which is copied into sharedKey; sharedKey must already hold at least 24 bytes.
        /// </summary>
        public static byte[] RFIDGenerateKeys(ref byte[] sharedKey)
        {
            IntPtr public_key = Marshal.AllocHGlobal(25);
            IntPtr shared_key = Marshal.AllocHGlobal(24);
            rfcom_gen_shared(shared_key, public_key);
            byte[] pub_key = new byte[25];
            Marshal.Copy(public_key, pub_key, 0, 25);
            Marshal.Copy(shared_key, sharedKey, 0, 24);
            Marshal.FreeHGlobal(public_key);
            Marshal.FreeHGlobal(shared_key);
            return pub_key;
        }
        #endregion

        /// <summary>
        /// True after RFIDPingHF found a master-type card, or a Cipurse card whose master file
        /// could be selected.
        /// </summary>
        public static bool CanProgramMC { get { return _CanBeMaster; } }

        #region elrolia api

        /// <summary>
        /// On success plays the five-colour applied indication, which blocks for about 1.25 s (5 ×
        /// 250 ms); the status is returned either way.
        /// </summary>
        public static int ElroliaAttach()
        {
            int attachRes = elrolia_attach();
            if (attachRes == STATUS_OK)
            {
                ConfigAppliedIndication();
            }
            return attachRes;
        }
        public static void ElroliaDetach()
        {
            elrolia_detach();
        }
        public static string ElroliaSerial()
        {
            return string.Empty;
        }
        public static string ElroliaDevName()
        {
            return string.Empty;
        }
        public static Int32 ElroliaDevType()
        {
            return 0;
        }
        /// <summary>
        /// Returns 0 only when the native call reports a reader error; on any other status,
        /// including other failures, it returns the byte in the buffer.
        /// </summary>
        public static byte ElroliaGetSecured()
        {
            IntPtr secured = Marshal.AllocHGlobal(1);

            if (cfg_get_protect(secured) == STATUS_READER_ERROR)
            {
                Marshal.FreeHGlobal(secured);
                return 0;
            }

            var res = Marshal.ReadByte(secured);
            Marshal.FreeHGlobal(secured);
            return res;
        }

        /// <summary>
        /// The single shared card record: written by RFIDPingHF and MifareClassicIsEmptyBlock, and
        /// read by RFIDWake, the type and UID properties and the master check.
        /// </summary>
        static card_uid current = new card_uid(0);

        public static CardType ElroliaCurrentCard
        {
            get
            {
                return current.type;
            }
        }
        /// <summary>
        /// Returns a copy of only the first size bytes, so callers cannot change the stored UID.
        /// </summary>
        public static byte[] CardUID
        {
            get
            {
                byte[] arr = new byte[current.size];
                Array.Copy(current.uid, arr, current.size);
                return arr;
            }
        }
        /// <summary>
        /// setts.Length sets both the buffer size and how many bytes are copied back. A failed read
        /// is retried once, and setts changes only on success.
        /// </summary>
        public static bool GetAudioVisualSettings(ref byte[] setts)
        {
            IntPtr res = Marshal.AllocHGlobal(setts.Length);
            int success = cfg_get_beep_led(res);

            if (success != STATUS_OK)
            {
                success = cfg_get_beep_led(res);
            }

            if (success == STATUS_OK)
            {
                Marshal.Copy(res, setts, 0, setts.Length);
            }
            Marshal.FreeHGlobal(res);
            return (success == STATUS_OK);
        }

        /// <summary>
        /// The native status is discarded.
        /// </summary>
        public static void SetAudioVisualSettings(byte[] setts)
        {
            PingTimer.Stop();
            var res = ArrayToMem(setts);

            cfg_set_beep_led(res);

            Marshal.FreeHGlobal(res);

            PingTimer.Start();
        }
        /// <summary>
        /// Passes straight through without pausing the timer, as TestSound does.
        /// </summary>
        public static int TestColor(byte R, byte G, byte B, int milliseconds)
        {
            return cfg_led(R, G, B, milliseconds);
        }
        public static int TestSound(byte Volume, int Length, byte Repeat)
        {
            return cfg_beep(Volume, Length, Repeat);
        }

        /// <summary>
        /// Reads one output mode's format and group tables; the caller sizes both arrays, and they
        /// are filled only on success.
        /// </summary>
        private static bool GetOutputSettings(ref byte[] format, ref byte[] groups, cfg_mode_type cfg)
        {
            IntPtr res_gr = Marshal.AllocHGlobal(groups.Length);
            IntPtr res_frm = Marshal.AllocHGlobal(format.Length);
            int success = cfg_get_format(cfg, res_frm, res_gr);
            if (success == STATUS_OK)
            {
                Marshal.Copy(res_frm, format, 0, format.Length);
                Marshal.Copy(res_gr, groups, 0, groups.Length);
            }
            Marshal.FreeHGlobal(res_frm);
            Marshal.FreeHGlobal(res_gr);
            return (success == STATUS_OK);
        }

        public static bool GetLFSettings(ref byte[] format, ref byte[] groups)
        {
            return GetOutputSettings(ref format, ref groups, cfg_mode_type.CFG_OUT_LF);
        }

        public static bool GetHF4Settings(ref byte[] format, ref byte[] groups)
        {
            return GetOutputSettings(ref format, ref groups, cfg_mode_type.CFG_OUT_HF4);
        }

        public static bool GetHF7Settings(ref byte[] format, ref byte[] groups)
        {
            return GetOutputSettings(ref format, ref groups, cfg_mode_type.CFG_OUT_HF7);
        }

        /// <summary>
        /// The format buffer goes second to cfg_set_format, as in GetOutputSettings. There are up to
        /// 5 attempts with a 50 ms pause after each failure, so about 250 ms of waiting can pass
        /// before the failed indication plays.
        /// </summary>
        public static bool SetOutputSettings(byte[] format, byte[] groups, cfg_mode_type cfg)
        {
            PingTimer.Stop();
            IntPtr outFormat = ArrayToMem(format);
            IntPtr outGroup = ArrayToMem(groups);
            // Starts as a failure so the loop makes at least one attempt.
            int success = STATUS_READER_ERROR;
            int tries = 5;
            while ((success != STATUS_OK) && (tries > 0))
            {
                success = cfg_set_format(cfg, outFormat, outGroup);
                if (success != STATUS_OK)
                {
                    tries--;
                    System.Threading.Thread.Sleep(50);
                }
            }
            Marshal.FreeHGlobal(outGroup);
            Marshal.FreeHGlobal(outFormat);
            if (success != STATUS_OK)
            {
                ConfigApplyFailedIndication();
            }
            PingTimer.Start();
            return (success == STATUS_OK);
        }

        public static bool SetLFSettings(byte[] format, byte[] groups)
        {
            return SetOutputSettings(format, groups, cfg_mode_type.CFG_OUT_LF);
        }

        public static bool SetHF4Settings(byte[] format, byte[] groups)
        {
            return SetOutputSettings(format, groups, cfg_mode_type.CFG_OUT_HF4);
        }

        public static bool SetHF7Settings(byte[] format, byte[] groups)
        {
            return SetOutputSettings(format, groups, cfg_mode_type.CFG_OUT_HF7);
        }

        /// <summary>
        /// Accepts only keys of 6, 10 or 16 bytes; any other length returns false before the reader
        /// is touched, and the timer is restarted on that path too. After the native call it sets
        /// protection mode 7 whether or not the key was stored.
        /// </summary>
        public static bool ConfigSetKey(crypto_type Crypto, mf_key_type KeyType, byte Block, byte DataLength, byte[] key)
        {
            PingTimer.Stop();
            if ((key.Length != 10) && (key.Length != 16) && (key.Length != 6))
            {
                PingTimer.Start();
                return false;
            }
            IntPtr _key = ArrayToMem(key);
            int result = cfg_set_key(Crypto, KeyType, Block, DataLength, _key);
            Marshal.FreeHGlobal(_key);
            cfg_set_protect(7);
            PingTimer.Start();
            return result == STATUS_OK;
        }
        public static void SetSecurityMode(byte mode)
        {
            PingTimer.Stop();
            cfg_set_protect(mode);
            PingTimer.Start();
        }

        /// <summary>
        /// Five coloured flashes, each with a short beep and a 250 ms sleep, so the calling thread
        /// blocks for about 1.25 s.
        /// </summary>
        private static void ConfigAppliedIndication()
        {
            List<Color> LedFlash = new List<Color>();
            LedFlash.Add(Color.Red);
            LedFlash.Add(Color.Green);
            LedFlash.Add(Color.Blue);
            LedFlash.Add(Color.Yellow);
            LedFlash.Add(Color.Violet);
            foreach (Color c in LedFlash)
            {
                cfg_led(c.R, c.G, c.B, 250);
                cfg_beep(100, 40, 1);
                System.Threading.Thread.Sleep(250);
            }
        }
        /// <summary>
        /// Two red flashes with longer beeps, blocking for about 300 ms in all.
        /// </summary>
        private static void ConfigApplyFailedIndication()
        {
            List<Color> LedFlash = new List<Color>();
            LedFlash.Add(Color.Red);
            LedFlash.Add(Color.Red);
            foreach (Color c in LedFlash)
            {
                cfg_led(c.R, c.G, c.B, 150);
                cfg_beep(100, 80, 1);
                System.Threading.Thread.Sleep(150);
            }
        }

        /// <summary>
        /// Makes up to 5 save attempts 50 ms apart, then plays the applied or the failed
        /// indication; the timer stays paused through all of it.
        /// </summary>
        public static bool ConfigSave()
        {
            PingTimer.Stop();
            int result = STATUS_READER_ERROR;
            int tries = 5;
            while ((result != STATUS_OK) && (tries > 0))
            {
                result = cfg_save_conf();
                if (result != STATUS_OK)
                {
                    tries--;
                    System.Threading.Thread.Sleep(50);
                }
            }
            if (result == STATUS_OK)
            {
                ConfigAppliedIndication();
            }
            else
            {
                ConfigApplyFailedIndication();
            }
            PingTimer.Start();
            return result == STATUS_OK;
        }
        public static void ApplyTest()
        {
        }
        #endregion

        #region RFID
        public static int RFIDSetMode(bool ReaderMode)//true - extctl
        {
            return rfcom_set_mode(ReaderMode);
        }
        /// <summary>
        /// Connects to a card in the field and parses the record into CardUID, which is left
        /// unchanged on failure; the 100-byte buffer covers the 74 bytes ParseCardUID reads.
        /// </summary>
        public static int RFIDConnect(ref card_uid CardUID)
        {
            IntPtr carduid = Marshal.AllocHGlobal(100);
            int result = rfcom_connect(carduid);
            if (result == STATUS_OK)
            {
                ParseCardUID(ref CardUID, carduid);
            }
            Marshal.FreeHGlobal(carduid);
            return result;
        }
        /// <summary>
        /// UIDSize is passed as given and not checked against UID.Length; the 78-byte buffer covers
        /// the 74 bytes ParseCardUID reads.
        /// </summary>
        public static int RFIDSelect(UInt16 UIDSize, byte[] UID, ref card_uid CardUID)
        {
            IntPtr carduid = Marshal.AllocHGlobal(78);
            IntPtr uid = ArrayToMem(UID);
            int result = rfcom_select(UIDSize, uid, carduid);
            if (result == STATUS_OK)
            {
                ParseCardUID(ref CardUID, carduid);
            }
            Marshal.FreeHGlobal(carduid);
            Marshal.FreeHGlobal(uid);
            return result;
        }
        public static int RFIDDisconnect()
        {
            return rfcom_disconnect();
        }
        /// <summary>
        /// On success copies 60 ATS bytes into the shared card record.
        /// </summary>
        public static int RFIDSetL4()
        {
            PingTimer.Stop();
            IntPtr ats = Marshal.AllocHGlobal(60);
            int result = rfcom_set_L4(ats);
            if (result == STATUS_OK)
            {
                Marshal.Copy(ats, current.ats, 0, 60);
            }
            Marshal.FreeHGlobal(ats);
            PingTimer.Start();
            return result;
        }
        public static int RFIDSetRFOff()
        {
            return rfcom_rf_off();
        }

        /// <summary>
        /// Re-selects the stored card by its UID so later commands reach it; the returned record is
        /// discarded, so current is not updated.
        /// </summary>
        public static int RFIDWake()
        {
            IntPtr carduid = Marshal.AllocHGlobal(100);
            IntPtr uid = ArrayToMem(current.size, current.uid);
            int result = rfcom_select(current.size, uid, carduid);
            Marshal.FreeHGlobal(carduid);
            Marshal.FreeHGlobal(uid);
            return result;
        }
        /// <summary>
        /// With no card known, it connects (retrying once), stores the parsed card in current or
        /// resets current, recomputes the master flag, disconnects and returns the connect status.
        /// With a card known, it only re-selects that card and disconnects; if the select fails,
        /// current is reset to the startup record.
        /// </summary>
        public static int RFIDPingHF()
        {
            int connectResult = STATUS_PARAMETER_ERROR; //just something else than 0
            if (current.type == CardType.NA)
            {
                IntPtr carduid = Marshal.AllocHGlobal(100);

                connectResult = rfcom_connect(carduid);
                if (connectResult != STATUS_OK)
                {
                    connectResult = rfcom_connect(carduid);//second attempt
                }
                if (connectResult == STATUS_OK)
                {
                    ParseCardUID(ref current, carduid);

                }
                else
                {
                    current = new card_uid(1);
                }
                // Selects the application folder, then the master file; only a successful file
                // select sets the flag, and the folder select's status is ignored.
                if (current.type == CardType.CIPURSE)
                {
                    IntPtr adfName = ArrayToMem(SelectADF);
                    cps_select_name((ushort)SelectADF.Length, adfName);
                    Marshal.FreeHGlobal(adfName);

                    _CanBeMaster = (cps_select_fid(MSFID) == STATUS_OK);
                }
                else if (current.type == CardType.MIFAREPLUSMASTER)
                {
                    _CanBeMaster = true;
                }
                else
                {
                    _CanBeMaster = false;
                }
                // Runs on every scan outcome, successful or not.
                rfcom_disconnect();
                Marshal.FreeHGlobal(carduid);

            }
            else
            {
                int res = RFIDWake();
                if (res == STATUS_OK)
                {
                    rfcom_disconnect();
                } 
                else
                {
                    current = new card_uid(0);
                }
                return res;
            }

            return connectResult;
        }
        /// <summary>
        /// uid is always a new 5-byte array and stays all zeros when the read fails.
        /// </summary>
        public static int RFIDPingLF(out byte[] uid)
        {
            uid = new byte[5];
            IntPtr lfuid = Marshal.AllocHGlobal(5);
            int result = rfcom_read_LF(lfuid);
            if (result == STATUS_OK)
            {
                Marshal.Copy(lfuid, uid, 0, 5);
            }
            Marshal.FreeHGlobal(lfuid);
            return result;
        }
        #endregion

        #region Mifare
        /// <summary>
        /// Sends only the first 6 bytes of Key. Leaves the timer stopped; a later call such as
        /// MifareReadBlock or MifareWriteBlock restarts it.
        /// </summary>
        public static bool MifareClassicAuth(UInt16 Block, mf_key_type KeyType, byte[] Key)
        {
            PingTimer.Stop();
            IntPtr key = ArrayToMem(6, Key);
            int authResult = mf_auth_cls(Block, KeyType, key);
            Marshal.FreeHGlobal(key);
            return authResult == STATUS_OK;
        }

        /// <summary>
        /// Authenticates with key A set to six 0xFF bytes; like the public overload, it leaves the
        /// timer stopped.
        /// </summary>
        private static bool MifareClassicAuth(UInt16 Block)
        {
            byte[] key = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            PingTimer.Stop();
            IntPtr _key = ArrayToMem(6, key);
            int authResult = mf_auth_cls(Block, mf_key_type.MF_KEY_A, _key);
            Marshal.FreeHGlobal(_key);
            return authResult == STATUS_OK;
        }
        /// <summary>
        /// A block counts as empty when the all-0xFF key A opens it. After a failed try it
        /// reconnects, which rewrites current, and tries once more; it returns false if that
        /// reconnect fails.
        /// </summary>
        public static bool MifareClassicIsEmptyBlock(UInt16 Block)
        {
            RFIDWake();
            if (MifareClassicAuth(Block))
            {
                return true;
            }
            else
            {
                if (RFIDConnect(ref current) != STATUS_OK)
                {
                    return false;
                }
                return MifareClassicAuth(Block);
            }
        }
        /// <summary>
        /// Builds a 16-byte trailer with key A at bytes 0-5 or key B at bytes 10-15, MfAccRights at
        /// bytes 6-9, and 0xFF everywhere else; with MF_KEY_A, for example, bytes 10-15 stay 0xFF.
        /// key must hold at least 6 bytes, and the write status is dropped.
        /// </summary>
        public static void MifareClassicWriteKey(UInt16 Block, byte[] key, mf_key_type keyType = mf_key_type.MF_KEY_A)
        {
            byte[] buff = new byte[16];
            for (int i = 0; i < buff.Length; i++)
                buff[i] = 255;
            if (keyType == mf_key_type.MF_KEY_A)
                Array.Copy(key, buff, 6);
            if (keyType == mf_key_type.MF_KEY_B)
                Array.Copy(key, 0, buff, 10, 6);
            Array.Copy(MfAccRights, 0, buff, 6, 4);
            MifareWriteBlock(Block, buff);
        }
        /// <summary>
        /// data must hold at least 16 bytes and changes only on success.
        /// </summary>
        public static int MifareReadBlock(UInt16 blk, ref byte[] data)
        {
            PingTimer.Stop();
            IntPtr _data = Marshal.AllocHGlobal(16);
            int result = mf_read_block(blk, _data);
            if (result == STATUS_OK)
            {
                Marshal.Copy(_data, data, 0, 16);
            }
            Marshal.FreeHGlobal(_data);

            PingTimer.Start();
            return result;
        }
        /// <summary>
        /// Pads data with zeros to 16 bytes, so 4 bytes get 12 trailing zeros; more than 16 bytes
        /// makes Array.Copy throw.
        /// </summary>
        public static int MifareWriteBlock(UInt16 blk, byte[] data)
        {
            PingTimer.Stop();
            byte[] _data = new byte[16];

            Array.Copy(data, _data, data.Length);
            IntPtr data_ptr = ArrayToMem(_data);

            int result = mf_write_block(blk, data_ptr);

            Marshal.FreeHGlobal(data_ptr);

            PingTimer.Start();
            return result;
        }
        /// <summary>
        /// Uses the same 16-byte zero padding as MifareWriteBlock, but sends a personalisation
        /// write.
        /// </summary>
        public static int MifarePlusWritePerso(UInt16 blk, byte[] data)
        {
            PingTimer.Stop();
            byte[] _data = new byte[16];

            Array.Copy(data, _data, data.Length);
            IntPtr data_ptr = ArrayToMem(_data);
            int result = mfp_write_perso(blk, data_ptr);
            Marshal.FreeHGlobal(data_ptr);
            PingTimer.Start();
            return result;
        }
        public static UInt16 MifarePlusKeyNumber(UInt16 sector, mf_key_type tp)
        {
            return mfp_calc_keyno(sector, tp);
        }
        /// <summary>
        /// Sends the first 16 bytes of Key and, like MifareClassicAuth, leaves the timer stopped.
        /// </summary>
        public static bool MifarePlusAESAuth(UInt16 KeyNumber, byte[] Key)
        {
            PingTimer.Stop();
            IntPtr key = ArrayToMem(16, Key);
            int authResult = mf_auth_aes(KeyNumber, key);
            Marshal.FreeHGlobal(key);
            return authResult == STATUS_OK;
        }

        /// <summary>
        /// Returns whether a personalisation write of data to BlockNumber succeeded; the card is
        /// written, not just tested.
        /// </summary>
        public static bool MifarePlusIsEmpty(UInt16 BlockNumber, byte[] data)
        {
            return MifarePlusWriteKey(BlockNumber, data);
        }
        /// <summary>
        /// Reconnects into a local record, so current is untouched, then tries KeyNumber with
        /// sixteen 0xFF bytes.
        /// </summary>
        private static bool MifarePlusAESAuth(UInt16 KeyNumber)
        {
            PingTimer.Stop();
            card_uid res = new card_uid(0);
            RFIDConnect(ref res);
            byte[] key = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            IntPtr _key = ArrayToMem(16,key);

            return (mf_auth_aes(KeyNumber, _key) == STATUS_OK);

        }

        /// <summary>
        /// Writes key as given, with no padding, through the personalisation command; the array
        /// length sets the buffer size.
        /// </summary>
        public static bool MifarePlusWriteKey(UInt16 Block, byte[] key)
        {
            IntPtr _data = ArrayToMem(key);
            int result = mfp_write_perso(Block, _data);
            Marshal.FreeHGlobal(_data);
            return result == STATUS_OK;
        }
        /// <summary>
        /// Same as MifarePlusWriteKey but uses the ordinary block write, as
        /// MifarePlusWriteMasterCard does when it installs keys.
        /// </summary>
        public static bool MifarePlusWriteKeySL3(UInt16 Block, byte[] key)
        {
            IntPtr _data = ArrayToMem(key);
            int result = mf_write_block(Block, _data);
            Marshal.FreeHGlobal(_data);
            return result == STATUS_OK;
        }
        /// <summary>
        /// Writes the key to 0x9000 and 0x9001, and to 0x9003 only if both succeed; the commit runs
        /// in every case. It also restarts the timer that the auth calls leave stopped.
        /// </summary>
        public static void MifarePlusInitiateKey(byte[] key)
        {
            if (MifarePlusWriteKey(0x9000, key) && MifarePlusWriteKey(0x9001, key))
            {
                MifarePlusWriteKey(0x9003, key);
            }
            mfp_commit_perso();
            PingTimer.Start();
        }
        /// <summary>
        /// Wakes the card, probes with a personalisation write to 0x9090 and disconnects. The
        /// status is mapped so that 0x09 gives 0, 0x0B gives 3 and any other status gives -1.
        /// </summary>
        public static int MifarePlusCheckSL()
        {
            RFIDWake();
            IntPtr out_test = Marshal.AllocHGlobal(16);
            int result = mfp_write_perso(0x9090, out_test);
            Marshal.FreeHGlobal(out_test);
            RFIDDisconnect();
            if (result == 0x09) return 0;
            if (result == 0x0B) return 3;
            return -1;
        }
        /// <summary>
        /// True only when ParseCardUID trimmed the stored ATS to McAts; an untrimmed ATS differs in
        /// length and fails SequenceEqual.
        /// </summary>
        public static bool MifarePlusCheckIfMaster()
        {
            return ((current.sak == 0x20) && (current.ats.SequenceEqual(McAts)));
        }
        /// <summary>
        /// For key numbers 0x4001 to 0x4009 in steps of 2, it tries the initial key and then key,
        /// noting which sectors opened with the initial key. After each auth it writes consecutive
        /// 16-byte slices of data, 14 in all (blocks 1-2, 4-6, 8-10, 12-14, 16-18), so data needs
        /// at least 224 bytes. Block write statuses are not checked, and Ex is always null.
        /// </summary>
        public static bool MifarePlusWriteMasterCard(byte[] data, byte[] key, out Exception Ex)
        {
            Ex = null;
            byte[] buff = new byte[16];
            int counter = 0;
            List<UInt16> AuthedSectors = new List<UInt16>();

            // If both keys fail it returns false at once; blocks already written for earlier
            // sectors stay written.
            if (!MifarePlusAESAuth(0x4001, CipurseInitialKey))
            {
                if (!MifarePlusAESAuth(0x4001, key))
                    return false;
            }
            else
                AuthedSectors.Add(0x4001);
            // counter++ advances the slice: the first copy takes data[0..15] and the next takes
            // data[16..31].
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(1, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(2, buff);

            if (!MifarePlusAESAuth(0x4003, CipurseInitialKey))
            {
                if (!MifarePlusAESAuth(0x4003, key))
                    return false;
            }
            else
                AuthedSectors.Add(0x4003);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(4, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(5, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(6, buff);

            if (!MifarePlusAESAuth(0x4005, CipurseInitialKey))
            {
                if (!MifarePlusAESAuth(0x4005, key))
                    return false;
            }
            else
                AuthedSectors.Add(0x4005);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(8, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(9, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(10, buff);

            if (!MifarePlusAESAuth(0x4007, CipurseInitialKey))
            {
                if (!MifarePlusAESAuth(0x4007, key))
                    return false;
            }
            else
                AuthedSectors.Add(0x4007);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(12, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(13, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(14, buff);

            if (!MifarePlusAESAuth(0x4009, CipurseInitialKey))
            {
                if (!MifarePlusAESAuth(0x4009, key))
                    return false;
            }
            else
                AuthedSectors.Add(0x4009);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(16, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(17, buff);
            Array.Copy(data, 16 * (counter++), buff, 0, 16);
            MifareWriteBlock(18, buff);

            // Only the sectors still on the initial key get the new key, each after a fresh auth
            // with the initial key.
            foreach(UInt16 sector in AuthedSectors)
            {
                if (!MifarePlusAESAuth(sector, CipurseInitialKey))
                    return false;
                if(!MifarePlusWriteKeySL3(sector, key))
                    return false;
            }
            mfp_commit_perso();

            return true;
        }
        #endregion

        #region Mifare UL
        /// <summary>
        /// Appends pageCount × 4 bytes as hex to Data without clearing it. The native buffer is
        /// 16 bytes, so pageCount may be at most 4; for example, 4 adds 32 hex characters.
        /// </summary>
        public static int MifareULPageRead(UInt16 page, byte pageCount, ref string Data)
        {
            PingTimer.Stop();
            IntPtr _data = Marshal.AllocHGlobal(16);
            byte[] pageBytes = new byte[pageCount * 4];
            int result = mfu_read_page(page, _data);
            if (result == STATUS_OK)
            {
                Marshal.Copy(_data, pageBytes, 0, pageCount * 4);
                // BitConverter produces pairs such as "01-A0"; removing the dashes appends "01A0".
                Data += BitConverter.ToString(pageBytes).Replace("-", "");
            }
            Marshal.FreeHGlobal(_data);
            PingTimer.Start();
            return result;
        }
        /// <summary>
        /// Wakes the card before each page write. The timer restarts only when last is true, so it
        /// stays paused across a multi-page write until the final page.
        /// </summary>
        public static int MifareULPageWrite(UInt16 Page, byte[] data, bool last)
        {
            PingTimer.Stop();
            IntPtr _data = ArrayToMem(data);
            RFIDWake();
            int ret = mfu_write_page(Page, _data);
            Marshal.FreeHGlobal(_data);
            if(last)
                PingTimer.Start();
            return ret;
        }
        #endregion

        #region Cipurse
        /// <summary>
        /// True when the folder select returns a positive status or, unless master is set, the
        /// default file select does; OK (0) and negative errors do not count, and the file select
        /// is skipped once the folder select succeeds.
        /// </summary>
        public static bool CipurseCheckEmpty(bool master = false)
        {
            return (CipurseSelectName(SelectADF) > 0) || (!master && CipurseSelectFile(0) > 0);
        }

        /// <summary>
        /// Passing 0 and using the default select the same file, since Efid equals the default.
        /// </summary>
        public static int CipurseSelectFile(UInt16 fid = 0xECDA)
        {
            if (fid == 0)
                fid = Efid;

            return cps_select_fid(fid);
        }
        /// <summary>
        /// Leaves the timer stopped for a later call to restart.
        /// </summary>
        public static int CipurseSelectName(byte[] name = null)
        {
            if (name == null)
            {
                name = SelectADF;
            }
            PingTimer.Stop();
            IntPtr _name = ArrayToMem(name);
            int ret = cps_select_name((UInt16)name.Length, _name);
            Marshal.FreeHGlobal(_name);
            return ret;

        }
        /// <summary>
        /// Uses CipurseInitialKey when key is null, and leaves the timer stopped.
        /// </summary>
        public static int CipurseAuth(UInt16 key_no, byte[] key = null)
        {
            if (key == null)
            {
                key = CipurseInitialKey;
            }
            PingTimer.Stop();
            IntPtr _key = Marshal.AllocHGlobal(key.Length);
            Marshal.Copy(key, 0, _key, key.Length);
            int res = cps_auth(key_no, _key);
            Marshal.FreeHGlobal(_key);
            return res;
        }
        /// <summary>
        /// Reads len bytes in chunks of at most 48, placing each chunk at the same offset in data,
        /// which must hold len bytes; len 100, for example, reads 48, 48 and 4 bytes at +0, +48 and
        /// +96. A failed chunk leaves its slice unchanged, only the last status is returned, and
        /// len 0 returns STATUS_ERROR.
        /// </summary>
        public static int CipurseReadBinary(UInt16 offset, UInt16 len, ref byte[] data, cps_sm_type type)
        {
            PingTimer.Stop();
            RFIDWake();
            IntPtr _data = Marshal.AllocHGlobal(MaxCipursePacket);
            IntPtr _read = Marshal.AllocHGlobal(2);
            int counter = 0;
            int ret = STATUS_ERROR;
            while (len > 0)
            {
                ret = cps_read_bin(offset, (len > 48) ? (UInt16)48 : len, _data, _read, type);
                if (ret == STATUS_OK)
                {
                    Marshal.Copy(_data, data, counter, (len > 48) ? 48 : len);
                }
                if (len > 48)
                    len -= 48;
                else
                    len = 0;
                counter += 48;
                offset += 48;
            }
            Marshal.FreeHGlobal(_data);
            Marshal.FreeHGlobal(_read);
            PingTimer.Start();
            return ret;
        }

        /// <summary>
        /// Creates the folder with 1 key, or 2 when isMaster is set, using raw transport; leaves
        /// the timer stopped.
        /// </summary>
        public static int CipurseCreateFolder(byte[] FolderName = null, bool isMaster = false)
        {
            PingTimer.Stop();
            if (FolderName == null)
            {
                FolderName = SelectADF;
            }
            IntPtr name = ArrayToMem(FolderName);
            int ret = cps_create_adf(0x20, 0x0, 0x01, 0x01, (byte)(isMaster ? 0x02 : 0x01), (UInt16)FolderName.Length, name, cps_sm_type.CPS_SM_RAW);
            Marshal.FreeHGlobal(name);
            return ret;
        }

        /// <summary>
        /// Creates the file sized to file_contents, then writes all of it in one unchunked call;
        /// only the write status is returned, and the timer is left stopped.
        /// </summary>
        public static int CipurseCreateFile(byte[] file_contents, UInt16 FID = 0xECDA, byte SFID = 0x1D, bool isMaster = false)
        {
            PingTimer.Stop();
            cps_create_ef(0x01, SFID, FID, (UInt16)file_contents.Length, 0x00, (byte)(isMaster ? 0x02 : 0x01), cps_sm_type.CPS_SM_RAW);
            IntPtr data = ArrayToMem(file_contents);
            int result = cps_write_bin(0x00, (UInt16)file_contents.Length, data, cps_sm_type.CPS_SM_RAW);
            Marshal.FreeHGlobal(data);
            return result;
        }

        /// <summary>
        /// KeyAttrs must hold the key count plus one byte, so 2 bytes normally or 3 for master;
        /// otherwise it returns -0x100 (-256) without calling the reader and leaves the timer
        /// stopped.
        /// </summary>
        public static int CipurseWriteFileAttributes(Int16 AcessRights, byte[] KeyAttrs, bool IsMaster = false)
        {
            PingTimer.Stop();
            if (KeyAttrs.Length != (1 + ((IsMaster) ? 2 : 1)))
                return -0x100;
            IntPtr data = ArrayToMem(KeyAttrs);
            int result = cps_write_attr((byte)((IsMaster)?2:1),AcessRights, data, cps_sm_type.CPS_SM_RAW);
            Marshal.FreeHGlobal(data);
            return result;
        }
        /// <summary>
        /// Selects the folder and the master file, then tries key 2 with the initial key, which
        /// marks the card fresh, or else with key; if both fail, Ex carries the error. It writes
        /// data and installs key as key 2 under MAC. On a fresh card it reselects the folder,
        /// authenticates with the initial key again and writes key 2 there as well. Write statuses
        /// are not checked.
        /// </summary>
        public static bool CipurseWriteMasterCard(byte[] data, byte[] key, out Exception Ex)
        {
            RFIDWake();
            CipurseSelectName();
            CipurseSelectFile(MSFID);
            bool isFresh = false;
            if(CipurseAuth(0x02, CipurseInitialKey)==STATUS_OK)
            {
                isFresh = true;                
            }
            else
            {
                if(CipurseAuth(0x02, key)!=STATUS_OK)
                {
                    Ex = new Exception("Wrong Master Card password!");
                    return false;
                }
            }
            CipurseWriteBinary(0, (UInt16)data.Length, data, cps_sm_type.CPS_SM_MAC);
            CipurseWriteAESKey(0x2, key, 0x01, cps_sm_type.CPS_SM_MAC);
            if(isFresh)
            {
                CipurseSelectName();                
                CipurseAuth(0x02, CipurseInitialKey);//auth master
                CipurseWriteAESKey(0x02, key, 0x01, cps_sm_type.CPS_SM_MAC);
            }
            Ex = null;
            return true;
        }

        /// <summary>
        /// Sends data in chunks of at most 48 bytes, advancing both offset and the source pointer
        /// by 48. data must hold at least len bytes. Only the last chunk's status is returned, and
        /// len 0 sends nothing and returns STATUS_PARAMETER_ERROR.
        /// </summary>
        public static int CipurseWriteBinary(UInt16 offset, UInt16 len, byte[] data, cps_sm_type type)
        {
            PingTimer.Stop();
            IntPtr _data = ArrayToMem(data);
            IntPtr _chunk = _data;
            int ret = STATUS_PARAMETER_ERROR;
            while (len > 0)
            {
                ret = cps_write_bin(offset, (len > 48) ? (UInt16)48 : len, _chunk, type);
                if (len > 48)
                    len -= 48;
                else
                    len = 0;
                offset += 48;
                _chunk += 48;
            }
            Marshal.FreeHGlobal(_data);
            PingTimer.Start();
            return ret;
        }

        /// <summary>
        /// attr must hold at least 0x800 (2048) bytes and is filled only on success.
        /// </summary>
        public static int CipurseReadAttribute(ref byte[] attr, cps_sm_type type)
        {
            PingTimer.Stop();
            IntPtr _attr = Marshal.AllocHGlobal(0x800);
            int ret = cps_read_attr(_attr, type);
            if (ret == STATUS_OK)
            {
                Marshal.Copy(_attr, attr, 0, 0x800);
            }
            Marshal.FreeHGlobal(_attr);
            PingTimer.Start();
            return ret;
        }

        /// <summary>
        /// Copies the whole key array and leaves the timer stopped.
        /// </summary>
        public static int CipurseWriteAESKey(UInt16 key_no, byte[] key, byte addl, cps_sm_type type)
        {
            PingTimer.Stop();
            IntPtr _key = ArrayToMem(key);
            int ret = cps_write_key(key_no, _key, addl, type);
            Marshal.FreeHGlobal(_key);
            return ret;
        }
        #endregion
    }
}
