namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Card types that the reader reports. No card is NA; NONE is the same.
    /// </summary>
    public enum CardType
    {
        NA, NONE = NA, TEMIC, MIFAREUL, CIPURSE, MIFAREMINI, MIFARE1K, MIFARE4K, MIFAREPLUS, MIFAREPLUS4K,
        MIFAREPLUSS, MIFAREPLUSX, MIFAREPLUSSE, MIFAREPLUSMASTER
    }

    public enum Wiegand_type { WIEGAND_26, WIEGAND_34, WIEGAND_42, WIEGAND_58 }

    /// <summary>
    /// The reader's output-format slots: 4- and 7-byte HF UIDs and LF.
    /// </summary>
    public enum Format { HF4, HF7, LF, ALL }

    public enum PreviewShape { CIRCLE, RECTANGLE }

    // Types of the reader's native library; the values are those of its stand-in in stubs/.
    public enum cfg_conf_type { }
    public enum cfg_mode_type { CFG_OUT_LF, CFG_OUT_HF4, CFG_OUT_HF7 }
    public enum crypto_type { CFG_KEY_CRYPTO1, CFG_KEY_AES }
    public enum mf_key_type { MF_KEY_A, MF_KEY_B, KEY_A = MF_KEY_A, KEY_B = MF_KEY_B, AES_KEY_A = MF_KEY_A, AES_KEY_B = MF_KEY_B }
    public enum cps_sm_type { CPS_SM_RAW, CPS_SM_MAC }
}
