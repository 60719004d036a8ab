/*
 * Holds a fixed catalogue of reader output formats: string keys grouped into LF, HF4 and HF7 band
 * lists, a description table with display names and sample outputs, and a template table of byte
 * arrays that spell a byte order and a printf-style format string. GetFormats and the Name,
 * Description and Example lookups turn keys into display text. DetectFormats works the other way:
 * it matches order and format byte arrays against every template, first with the order as written
 * and then with the reversed order. Contains and GetFirst answer band questions from the same
 * lists. The tables are built once by static initializers and no method here changes them; every
 * lookup indexes them directly, so an unknown key throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Every member is static and the class keeps no per-instance state, so any instance carries
    /// nothing of its own.
    /// </summary>
    internal class OutFormat
    {
        /// <summary>
        /// A 0x3F (63) byte array that is all zero when allocated; readonly fixes only the
        /// reference, so its contents can still be written.
        /// </summary>
        private static readonly byte[] EMPTY_TEMPLATE = new byte[0x3F];

        #region Numeric digits
        /// <summary>
        /// Each constant is the ASCII code of its character, not the digit's value: _1 is 0x31, not
        /// 1. The order arrays in TEMPLATES are therefore text such as "2 34", not raw byte
        /// indices.
        /// </summary>
        private const byte _1 = (byte)'1';
        private const byte _2 = (byte)'2';
        private const byte _3 = (byte)'3';
        private const byte _4 = (byte)'4';
        private const byte _5 = (byte)'5';
        private const byte _6 = (byte)'6';
        private const byte _7 = (byte)'7';
        private const byte _8 = (byte)'8';
        private const byte _9 = (byte)'9';
        private const byte _0 = (byte)'0';
        #endregion
        #region Symbols
        /// <summary>
        /// These are the ASCII codes used to spell the template strings. _per starts a conversion
        /// such as "%8X", and _u, _X and _plu appear inside conversions. _l and _h are literal
        /// prefix letters placed before the '%', as in "l%10X". _tab, _spa and _com are literal
        /// separators between numbers.
        /// </summary>
        private const byte _spa = (byte)' ';
        private const byte _com = (byte)',';
        private const byte _plu = (byte)'+';
        private const byte _per = (byte)'%';
        private const byte _tab = (byte)'\t';
        private const byte _l = (byte)'l';
        private const byte _h = (byte)'h';
        private const byte _u = (byte)'u';
        private const byte _X = (byte)'X';
        private const byte _oc = (byte)'(';
        private const byte _cc = (byte)')';
        private const byte _osc = (byte)'[';
        private const byte _csc = (byte)']';
        #endregion

        #region FORMAT names

        // LF
        private const string EM_MARINE_STANDARD = "FORMAT_UUID_EM_MARINE_STANDARD";
        /// <summary>
        /// Callers and every table use these string values as keys, not the constant names. The
        /// first LF constant above holds "FORMAT_UUID_EM_MARINE_STANDARD", so changing a value
        /// changes the keys that GetFormats returns and that Name, Template and Contains accept.
        /// </summary>
        private const string EM_MARINE_HEX = "EM_MARINE_HEX";
        private const string EM_MARINE_HEX_FLAG = "EM_MARINE_HEX_FLAG";
        private const string EM_MARINE_DECIMAL = "EM_MARINE_DECIMAL";
        private const string EM_MARINE_DECIMAL_10 = "EM_MARINE_DECIMAL_10";

        // HF 4/7
        private const string MIFARE_STANDARD_4 = "MIFARE_STANDARD_4";
        /// <summary>
        /// The value ends in "_PADDING", not "_PAD", so a key built from the constant's name would
        /// not be found.
        /// </summary>
        private const string MIFARE_STANDARD_4_FRONT_PAD = "MIFARE_STANDARD_4_FRONT_PADDING";
        private const string MIFARE_STANDARD_4_BACK_PAD = "MIFARE_STANDARD_4_BACK_PADDING";
        private const string MIFARE_STANDARD_4_SEPARATE = "MIFARE_STANDARD_4_SEPARATE";
        private const string MIFARE_STANDARD_4_FLAG = "MIFARE_STANDARD_4_FLAG";
        private const string MIFARE_STANDARD_4_DECIMAL = "MIFARE_STANDARD_4_DECIMAL";
        private const string MIFARE_STANDARD_7 = "MIFARE_STANDARD_7";
        private const string MIFARE_STANDARD_7_SEPARATE = "MIFARE_STANDARD_7_SEPARATE";
        private const string MIFARE_STANDARD_7_FLAG = "MIFARE_STANDARD_7_FLAG";
        private const string MIFARE_STANDARD_7_DECIMAL = "MIFARE_STANDARD_7_DECIMAL";
        private const string MIFARE_STANDARD_7_UNIVERSAL = "MIFARE_STANDARD_7_UNIVERSAL";



        // ALL
        private const string CONTUR_STELLA = "CONTUR_PF_STELLA";
        private const string PARSECNET = "PARSECNET";
        private const string PROXWAY = "PROXWAY";
        private const string Z2USB = "Z2USB";
        private const string Z2USB_TM = "Z2USB_TM";
        private const string SHELT = "SHELT";
        private const string PERCO = "PERCO";
        private const string WINPAK_STANDARD = "WINPAK_STANDARD";
        private const string WINPAK_WEIGAND_34 = "WINPAK_WEIGAND_34";
        private const string WINPAK_WEIGAND_26 = "WINPAK_WEIGAND_26";
        private const string KRONWERK = "KRONWERK";
        private const string RUBEZH_08 = "RUBEZH_08";
        /// <summary>
        /// The value "777" is used as the key and is also copied into DICTIONARY as this entry's
        /// display name and description.
        /// </summary>
        private const string TRIPLE7 = "777";
        private const string REXSOFT = "REXSOFT";
        private const string GUARDLITE = "GUARDLITE";
        private const string GUARDSAAS_HF = "GUARDSAAS_HF";
        private const string GUARDLITE_HF = "GUARDLITE_HF";
        private const string CONTUR_STELLA_HF = "CONTUR_STELLA_HF";
        private const string PARSECNET_HF = "PARSECNET_HF";
        private const string SHELT_HF = "SHELT_HF";
        #endregion
        /// <summary>
        /// The HF7 band in display order; element 0 is what GetFirst returns for HF7. Nine keys,
        /// from CONTUR_STELLA_HF onward except GUARDLITE_HF, also appear in HF4, so Contains
        /// reports them in both bands. GUARDLITE_HF is listed only here. Every key must exist in
        /// DICTIONARY, or GetFormats throws.
        /// </summary>
        private static readonly List<string> HF7 = new List<string>() { MIFARE_STANDARD_7, MIFARE_STANDARD_7_SEPARATE, MIFARE_STANDARD_7_FLAG, MIFARE_STANDARD_7_DECIMAL, MIFARE_STANDARD_7_UNIVERSAL, CONTUR_STELLA_HF, PARSECNET_HF, SHELT_HF, WINPAK_WEIGAND_34, WINPAK_WEIGAND_26, KRONWERK, RUBEZH_08, GUARDSAAS_HF, GUARDLITE_HF, TRIPLE7 };
        /// <summary>
        /// The HF4 band in display order; element 0 is GetFirst's HF4 result. It has no duplicate
        /// keys, which GetFormats relies on because it Adds each key to a new dictionary.
        /// </summary>
        private static readonly List<string> HF4 = new List<string>() { MIFARE_STANDARD_4, MIFARE_STANDARD_4_FRONT_PAD, MIFARE_STANDARD_4_BACK_PAD, MIFARE_STANDARD_4_SEPARATE, MIFARE_STANDARD_4_FLAG, MIFARE_STANDARD_4_DECIMAL, CONTUR_STELLA_HF, PARSECNET_HF, SHELT_HF, WINPAK_WEIGAND_26, WINPAK_WEIGAND_34, KRONWERK, RUBEZH_08, GUARDSAAS_HF, TRIPLE7 };
        /// <summary>
        /// The LF band in display order. GetFirst returns element 0, the EM-Marine standard key, as
        /// the LF default.
        /// </summary>
        private static readonly List<string> LF = new List<string>() { EM_MARINE_STANDARD, EM_MARINE_HEX, EM_MARINE_HEX_FLAG, EM_MARINE_DECIMAL, EM_MARINE_DECIMAL_10, CONTUR_STELLA, PARSECNET, PROXWAY, Z2USB, Z2USB_TM, SHELT, PERCO, WINPAK_STANDARD, REXSOFT, GUARDLITE};

        /// <summary>
        /// Возвращает все формата использующие 4 байта в порядке возрастания
        /// </summary>
        public static Dictionary<string, string> GetHF()
        {
            // Returns only the HF4 list with plain examples; the 7-byte formats come from GetHF7.
            return GetFormats(Format.HF4);
        }

        /// <summary>
        /// Возвращает все LF форматы в порядке возрастания
        /// </summary>
        public static Dictionary<string, string> GetLF()
        {
            // isReverse is left false, so each value shows the plain example, never
            // example_reverse.
            return GetFormats(Format.LF);
        }

        /// <summary>
        /// Возвращает все формата использующие 7 байт в порядке возрастания
        /// </summary>
        public static Dictionary<string, string> GetHF7()
        {
            // Each call builds a new dictionary, so callers can modify the result without
            // affecting the static tables.
            return GetFormats(Format.HF7);
        }

        /// <summary>
        /// Получить все(за исключением Arbitrary) форматы для заданной частоты
        /// </summary>
        /// <param name="band">HF4, HF7 или LF</param>
        public static Dictionary<string, string> GetFormats(Format band, bool isReverse = false)
        {
            // Format.ALL or any value without a case leaves bandKeys empty, so the result is an
            // empty dictionary rather than an exception.
            Dictionary<string, string> formats = new Dictionary<string, string>();
            List<string> bandKeys = new List<string>();
            switch (band)
            {
                // The band list is referenced, not copied; the loop below only reads it.
                case Format.LF: bandKeys = LF; break;
                case Format.HF4: bandKeys = HF4; break;
                case Format.HF7: bandKeys = HF7; break;
            }

            // Each key goes to Add, so a duplicate in a band list would throw ArgumentException.
            // Each key also needs a DICTIONARY entry, or the indexer throws KeyNotFoundException.
            foreach (string format in bandKeys)
            {
                // The value is the display name with one sample in parentheses. For the LF key
                // EM_MARINE_HEX this gives "Em-Marine HEX (4F33A201FF)", or "Em-Marine HEX
                // (FF01A2334F)" when isReverse is true.
                formats.Add(format, DICTIONARY[format].name + " (" + (isReverse ? DICTIONARY[format].example_reverse : DICTIONARY[format].example) + ")");
            }

            return formats;
        }

        /// <summary>
        /// Название формата с данным ключом
        /// </summary>
        public static string Name(string key)
        {
            // Direct indexer lookup: a key not in DICTIONARY throws KeyNotFoundException, and a
            // null key throws ArgumentNullException.
            return DICTIONARY[key].name;
        }

        /// <summary>
        /// Описание формата с данным ключом
        /// </summary>
        public static string Description(string key)
        {
            // Same lookup rules as Name. The text is whatever ResourceProvider returned when the
            // table was first initialized.
            return DICTIONARY[key].description;
        }

        /// <summary>
        /// Пример формата с данным ключом, который передается в convert endian result
        /// </summary>
        public static string Example(string key, bool reverse)
        {
            // For formats whose two samples are the same string, such as the Z2USB entries, the
            // flag has no visible effect.
            if (reverse)
                return DICTIONARY[key].example_reverse;
            return DICTIONARY[key].example;
        }

        /// <summary>
        /// Built once when the class's static fields initialize, so the localized names and
        /// descriptions keep whatever ResourceProvider.GetString returned then. The collection
        /// initializer calls Add, so a repeated key would fail type initialization and make every
        /// static member unusable. For the Mifare entries, string.Format fills the resource text's
        /// placeholder with 4 or 7. This table and TEMPLATES are keyed by the same set of format
        /// names.
        /// </summary>
        private static readonly Dictionary<string, StandartDescription> DICTIONARY = new Dictionary<string, StandartDescription>
        {
            // LF
            {
                EM_MARINE_STANDARD, new StandartDescription()
                {
                    name = "Em-Marine Standart/GuardSAAS/RusGard 2",
                    description = ResourceProvider.GetString("Standarts_EmMarineStd_Desc"),
                    example = "127,16589",
                    example_reverse = "127,16589"
                }
            }, {
                EM_MARINE_HEX, new StandartDescription()
                {
                    name = "Em-Marine HEX",
                    description = ResourceProvider.GetString("Standarts_EmMarineHex_Desc"),
                    example = "4F33A201FF",
                    example_reverse = "FF01A2334F"
                }
            }, {
                EM_MARINE_HEX_FLAG, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_EmMarineHexRng_Nm"),
                    description = ResourceProvider.GetString("Standarts_EmMarineHexRng_Desc"),
                    example = "l4F33A201FF",
                    example_reverse = "lFF01A2334F"
                }
            }, {
                EM_MARINE_DECIMAL, new StandartDescription()
                {
                    name = "Em-Marine decimal",
                    description = ResourceProvider.GetString("Standarts_EmMarineDec_Desc"),
                    example = "1095244067663",
                    example_reverse = "340168671743"
                }
            }, {
                EM_MARINE_DECIMAL_10, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_EmMarineDec10_Nm"),
                    description = ResourceProvider.GetString("Standarts_EmMarineDec10_Desc"),
                    example = "0027407183",
                    example_reverse = "1328783873"
                }
            }, {
                CONTUR_STELLA, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_ConturStella") + ", WIN-PAK OH N-1000",
                    description = ResourceProvider.GetString("Standarts_ConturStella") + ", WIN-PAK OH N-1000",
                    example = "12716589",
                    example_reverse = "12716589"
                }
            }, {
                PARSECNET, new StandartDescription()
                {
                    name = "ParsecNET/КОДОС/LEGOS/Грифонтер/АРМ \"Орион\" 7.5.1/СШС-офис",
                    description = "ParsecNET, Грифонтер, СШС-офис, LEGOS или КОДОС",
                    example = "33A201FF",
                    example_reverse = "FF01A233"
                }
            }, {
                PROXWAY, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_ProxWay"),
                    description = ResourceProvider.GetString("Standarts_ProxWay"),
                    example = "10629967",
                    example_reverse = "10629967"
                }
            }, {
                Z2USB, new StandartDescription()
                {
                    name = Z2USB,
                    description = Z2USB,
                    example = "127   16589",
                    example_reverse = "127   16589"
                }
            }, {
                Z2USB_TM, new StandartDescription()
                {
                    name = "Z-2USB (TM)",
                    description = "Z-2USB (TM)",
                    example = "4F33A201FF00",
                    example_reverse = "4F33A201FF00"
                }
            }, {
                PERCO, new StandartDescription()
                {
                    name = "PerCO, Стражъ, пр",
                    description = "PerCO, Стражъ, пр.",
                    example = "127   16589",
                    example_reverse = "127   16589"
                }
            }, {
                SHELT, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_SHELT"),
                    description = ResourceProvider.GetString("Standarts_SHELT"),
                    example = "4F33A20122",
                    example_reverse = "4F33A20122"
                }
            }, {
                WINPAK_STANDARD, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_WinPakStd"),
                    description = ResourceProvider.GetString("Standarts_WinPakStd"),
                    example = "16589",
                    example_reverse = "16589"
                }
            }, {
                REXSOFT, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_RexSoft"),
                    description = ResourceProvider.GetString("Standarts_RexSoft"),
                    example = "12716589",
                    example_reverse = "12716589"
                }
            }, {
                GUARDLITE, new StandartDescription()
                {
                    name = "GuardLite",
                    description = "GuardLite",
                    example = "[FF01]127,16589",
                    example_reverse = "[FF01]127,16589"
                }
            },
            // HF4
            {
                MIFARE_STANDARD_4,
                new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfStd_Name"), 4),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfStd_Desc"), 4),
                    example = "A1F23277",
                    example_reverse = "7732F2A1"
                }
            }, {
                MIFARE_STANDARD_4_FRONT_PAD,
                new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_Mf4_front"),
                    description = ResourceProvider.GetString("Standarts_Mf4_front_desc"),
                    example = "000000A1F23277",
                    example_reverse = "0000007732F2A1"
                }
            }, {
                MIFARE_STANDARD_4_BACK_PAD,
                new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_Mf4_back"),
                    description = ResourceProvider.GetString("Standarts_Mf4_back_desc"),
                    example = "A1F23277000000",
                    example_reverse = "7732F2A1000000"
                }
            }, {
                MIFARE_STANDARD_4_SEPARATE,
                new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfSep_Name"), 4),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfSep_Desc"), 4),
                    example = "A1 F2 32 77",
                    example_reverse = "77 32 F2 A1"
                }
            }, {
                MIFARE_STANDARD_4_FLAG,
                new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfRng_Name"), 4),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfRng_Desc"), 4),
                    example = "h36864D23",
                    example_reverse = "h234D8636"
                }
            }, {
                MIFARE_STANDARD_4_DECIMAL,
                new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfDec_Name"), 4),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfDec_Desc"), 4),
                    example = "1999827617",
                    example_reverse = "2717004407"
                }
            }, {
                WINPAK_WEIGAND_26, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standrats_WinPak_Wi26"),
                    description = ResourceProvider.GetString("Standrats_WinPak_Wi26"),
                    example = "3338913",
                    example_reverse = "3338913"
                }
            }, {
                WINPAK_WEIGAND_34, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standrats_WinPak_Wi34"),
                    description = ResourceProvider.GetString("Standrats_WinPak_Wi34"),
                    example = "1999827617",
                    example_reverse = "1999827617"
                }
            }, {
                CONTUR_STELLA_HF, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_ConturStella"),
                    description = ResourceProvider.GetString("Standarts_ConturStella"),
                    example = "05062113",
                    example_reverse = "05062113"
                }
            }, {
                KRONWERK, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_Kronwerk"),
                    description = ResourceProvider.GetString("Standarts_Kronwerk"),
                    example = "3338913",
                    example_reverse = "3338913"
                }
            }, {
                RUBEZH_08, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_Rubezh08"),
                    description = ResourceProvider.GetString("Standarts_Rubezh08"),
                    example = "50   62113",
                    example_reverse = "50   62113"
                }
            }, {
                PARSECNET_HF, new StandartDescription()
                {
                    name = "ParsecNET/КОДОС/LEGOS/Грифонтер/СШС-Офис",
                    description = "ParsecNET/КОДОС/LEGOS/Грифонтер/СШС-Офис",
                    example = "7732F2A1",
                    example_reverse = "7732F2A1"
                }
            }, {
                SHELT_HF, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_SHELT"),
                    description = ResourceProvider.GetString("Standarts_SHELT"),
                    example = "A1F2327722",
                    example_reverse = "A1F2327722"
                }
            }, {
                TRIPLE7, new StandartDescription()
                {
                    name = TRIPLE7,
                    description = TRIPLE7,
                    example = "119   50    62113",
                    example_reverse = "119   50   62113"
                }
            }, {
                GUARDLITE_HF, new StandartDescription()
                {
                    name = "GuardLite",
                    description = "GuardLite",
                    example = "[3177](050,62113)",
                    example_reverse = "[3177](050,62113)"
                }
            }, {
                GUARDSAAS_HF, new StandartDescription()
                {
                    name = "GuardSAAS",
                    description = "GuardSAAS",
                    example = "050,62113",
                    example_reverse = "050,62113"
                }
            },
            // HF7
            {
                MIFARE_STANDARD_7, new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfStd_Name"), 7),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfStd_Desc"), 7),
                    example = "A1F23277315AD3",
                    example_reverse = "D35A317732F2A1"
                }
            }, {
                MIFARE_STANDARD_7_DECIMAL, new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfDec_Name"), 7),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfDec_Desc"), 7),
                    example = "45583769812425427",
                    example_reverse = "59490388585673377"
                }
            }, {
                MIFARE_STANDARD_7_SEPARATE, new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfSep_Name"), 7),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfSep_Desc"), 7),
                    example = "A1 F2 32 77 31 5A D3",
                    example_reverse = "D3 5A 31 77 32 F2 A1"
                }
            }, {
                MIFARE_STANDARD_7_FLAG, new StandartDescription()
                {
                    name = string.Format(ResourceProvider.GetString("Standarts_MfRng_Name"), 7),
                    description = string.Format(ResourceProvider.GetString("Standarts_MfRng_Desc"), 7),
                    example = "hA1F23277315AD3",
                    example_reverse = "hD35A317732F2A1"
                }
            }, {
                MIFARE_STANDARD_7_UNIVERSAL, new StandartDescription()
                {
                    name = ResourceProvider.GetString("Standarts_MfUni_Name"),
                    description = ResourceProvider.GetString("Standarts_MfUni_Desc"),
                    example = "A1F23277 / A1F23277315AD3",
                    example_reverse = "7732F2A1 / D35A317732F2A1"
                }
            }
        };

        /// <summary>
        /// Each template holds three ASCII, zero-terminated arrays. order lists byte positions as
        /// digit characters, with spaces between groups; order_reverse is the same layout read in
        /// reverse; template spells a printf-style format. For EM_MARINE_STANDARD, order spells "2
        /// 34" and template spells "%3u,%5u". Reversible is set exactly on the entries whose
        /// order_reverse differs from order; every other entry has identical order and
        /// order_reverse. The trailing 0x00 is part of each array and takes part in DetectFormats'
        /// comparison.
        /// </summary>
        private static readonly Dictionary<string, StandartTemplate> TEMPLATES = new Dictionary<string, StandartTemplate>
        {
            // LF
            {
                EM_MARINE_STANDARD,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _per, _3, _u, _com, _per, _5, _u, 0x00 }
                }
            }, {
                EM_MARINE_HEX,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, 0x00 },
                    order_reverse = new byte[] { _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _1, _0, _X, 0x00 },
                    Reversible = true
                }
            }, {
                EM_MARINE_DECIMAL,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, 0x00 },
                    order_reverse = new byte[] { _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 },
                    Reversible = true
                }
            }, {
                EM_MARINE_DECIMAL_10,
                new StandartTemplate
                {
                    order = new byte[] { _1, _2, _3, _4, 0x00 },
                    order_reverse = new byte[] { _4, _3, _2, _1, 0x00 },
                    template = new byte[] { _per, _0, _1, _0, _u, 0x00 },
                    Reversible = true
                }
            }, {
                EM_MARINE_HEX_FLAG,
                new StandartTemplate
                {
                    order = new byte[] { _4, _3, _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _0, _1, _2, _3, _4, 0x00 },
                    template = new byte[] { _l, _per, _1, _0, _X, 0x00 },
                    Reversible = true
                }
            }, {
                CONTUR_STELLA,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _per, _3, _u, _per, _u, 0x00 }
                }
            }, {
                PARSECNET,
                new StandartTemplate
                {
                    order = new byte[] { _1, _2, _3, _4, 0x00 },
                    order_reverse = new byte[] { _1, _2, _3, _4, 0x00 },
                    template = new byte[] { _per, _0, _8, _X, 0x00 }
                }
            }, {
                PROXWAY,
                new StandartTemplate
                {
                    order = new byte[] { _2, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _3, _4, 0x00 },
                    template = new byte[] { _per, _u, 0x00 }
                }
            }, {
                Z2USB_TM,
                new StandartTemplate
                {
                    order = new byte[] { _4, _3, _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _l, _per, _1, _0, _X, _0, _0, 0x00 }
                }
            }, {
                Z2USB,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _per, _3, _u, _tab, _per, _5, _u, 0x00 }
                }
            }, {
                PERCO,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _per, _u, _tab, _per, _u, 0x00 }
                }
            }, {
                SHELT,
                new StandartTemplate
                {
                    order = new byte[] { _4, _3, _2, _1, 0x00 },
                    order_reverse = new byte[] { _4, _3, _2, _1, 0x00 },
                    template = new byte[] { _per, _8, _X, _2, _2, 0x00 }
                }
            }, {
                WINPAK_STANDARD,
                new StandartTemplate
                {
                    order = new byte[] { _3, _4, 0x00 },
                    order_reverse = new byte[] { _3, _4, 0x00 },
                    template = new byte[] { _per, _u, 0x00 }
                }
            }, {
                REXSOFT,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _per, _3, _u, _per, _5, _u, 0x00 }
                }
            }, {
                GUARDLITE,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _spa, _2, _spa, _3, _4, 0x00 },
                    order_reverse = new byte[] { _0, _1, _spa, _2, _spa, _3, _4, 0x00 },
                    template = new byte[] { _osc, _per, _4, _X, _csc, _oc, _per, _3, _u, _com, _per, _5, _u, _cc, 0x00 }
                }
            },
            // HF4
            {
                MIFARE_STANDARD_4,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _8, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_4_FRONT_PAD,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _0, _0, _0, _0, _0, _0, _per, _8, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_4_BACK_PAD,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _8, _X, _0, _0, _0, _0, _0, _0, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_4_DECIMAL,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_4_SEPARATE,
                new StandartTemplate
                {
                    order = new byte[] { _0, _spa, _1, _spa, _2, _spa, _3, 0x00 },
                    order_reverse = new byte[] { _3, _spa, _2, _spa, _1, _spa, _0, 0x00 },
                    template = new byte[] { _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_4_FLAG,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _h, _per, _8, _X, 0x00 },
                    Reversible = true
                }
            }, {
                WINPAK_WEIGAND_26,
                new StandartTemplate
                {
                    order = new byte[] { _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 }
                }
            }, {
                WINPAK_WEIGAND_34,
                new StandartTemplate
                {
                    order = new byte[] { _3, _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 }
                }
            }, {
                CONTUR_STELLA_HF,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _1, _0, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _1, _0, 0x00 },
                    template = new byte[] { _per, _3, _u, _per, _u, 0x00 }
                }
            }, {
                KRONWERK,
                new StandartTemplate
                {
                    order = new byte[] { _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 }
                }
            }, {
                RUBEZH_08,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _1, _0, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _1, _0, 0x00 },
                    template = new byte[] { _per, _2, _u, _tab, _per, _u, 0x00 }
                }
            }, {
                PARSECNET_HF,
                new StandartTemplate
                {
                    order = new byte[] { _3, _2, _1, _0, 0x00 },
                    order_reverse = new byte[] { _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _8, _X, 0x00 }
                }
            }, {
                SHELT_HF,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, 0x00 },
                    order_reverse = new byte[] { _0, _1, _2, _3, 0x00 },
                    template = new byte[] { _per, _8, _X, _2, _2, 0x00 }
                }
            }, {
                TRIPLE7,
                new StandartTemplate
                {
                    order = new byte[] { _3, _spa, _2, _spa, _1, _0, 0x00 },
                    order_reverse = new byte[] { _3, _spa, _2, _spa, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, _tab, _per, _u, _tab, _per, _u, 0x00 }
                }
            }, {
                GUARDLITE_HF,
                new StandartTemplate
                {
                    order = new byte[] { _4, _3, _spa, _2, _spa, _1, _0, 0x00 },
                    order_reverse = new byte[] { _4, _3, _spa, _2, _spa, _1, _0, 0x00 },
                    template = new byte[] { _osc, _per, _4, _X, _csc, _oc, _per, _3, _u, _com, _per, _5, _u, _cc, 0x00 }
                }
            }, {
                GUARDSAAS_HF,
                new StandartTemplate
                {
                    order = new byte[] { _2, _spa, _1, _0, 0x00 },
                    order_reverse = new byte[] { _2, _spa, _1, _0, 0x00 },
                    template = new byte[] { _per, _3, _u, _com, _per, _5, _u, 0x00 }
                }
            },
            // HF7
            {
                MIFARE_STANDARD_7,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, _5, _6, 0x00 },
                    order_reverse = new byte[] { _6, _5, _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _1, _4, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_7_DECIMAL,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, _5, _6, 0x00 },
                    order_reverse = new byte[] { _6, _5, _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _u, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_7_SEPARATE,
                new StandartTemplate
                {
                    order = new byte[] { _0, _spa, _1, _spa, _2, _spa, _3, _spa, _4, _spa, _5, _spa, _6, 0x00 },
                    order_reverse = new byte[] { _6, _spa, _5, _spa, _4, _spa, _3, _spa, _2, _spa, _1, _spa, _0, 0x00 },
                    template = new byte[] { _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, _spa, _per, _2, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_7_FLAG,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, _5, _6, 0x00 },
                    order_reverse = new byte[] { _6, _5, _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _h, _per, _1, _4, _X, 0x00 },
                    Reversible = true
                }
            }, {
                MIFARE_STANDARD_7_UNIVERSAL,
                new StandartTemplate
                {
                    order = new byte[] { _0, _1, _2, _3, _4, _5, _6, 0x00 },
                    order_reverse = new byte[] { _6, _5, _4, _3, _2, _1, _0, 0x00 },
                    template = new byte[] { _per, _plu, _X, 0x00 },
                    Reversible = true
                }
            }
        };

        /// <summary>
        /// Returns the entry held in the static table itself; a key without a template throws
        /// KeyNotFoundException.
        /// </summary>
        public static StandartTemplate Template(string key)
        {
            return TEMPLATES[key];
        }

        /// <summary>
        ///     Возвращает найденные форматы. Если не нашлись точно, возвращает реверсивные (могут некорректно работать)
        /// </summary>
        public static List<Tuple<string, bool>> DetectFormats(byte[] order, byte[] format)
        {
            // Each tuple pairs a template key with a flag: false means the order matched as
            // written, true means it matched only order_reverse.
            var matches = new List<Tuple<string, bool>>();
            // Enumerates every template regardless of band, so one input can yield several keys.
            // Order "210" with format "%u" matches both WINPAK_WEIGAND_26 and KRONWERK.
            foreach (KeyValuePair<string, StandartTemplate> template in TEMPLATES)
            {
                // Only as many input bytes as the template's own array, terminator included, are
                // taken, so longer input buffers are allowed. A shorter input gives a shorter
                // prefix that cannot equal the template, and a null input makes Take throw
                // ArgumentNullException.
                byte[] orders = order.Take(template.Value.order.Length).ToArray();
                // Because the taken prefix includes the template's terminating 0x00 position, a
                // format is not matched by a longer one that starts the same way. For "%8X"
                // against input "%8X22", the fourth bytes differ ('2' versus 0x00), so
                // PARSECNET_HF is not reported for SHELT_HF's format.
                byte[] formats = format.Take(template.Value.template.Length).ToArray();
                // Both arrays must match; a match on the format alone is not enough. Input "3210"
                // with "%u" matches WINPAK_WEIGAND_34 here, but not MIFARE_STANDARD_4_DECIMAL,
                // whose order is "0123".
                if (template.Value.template.SequenceEqual(formats) && template.Value.order.SequenceEqual(orders))
                    matches.Add(new Tuple<string, bool>(template.Key, false));
            }

            // Reversed readings are tried only when no template matched as written. So "3210" with
            // "%u" returns just WINPAK_WEIGAND_34, and MIFARE_STANDARD_4_DECIMAL's identical
            // order_reverse is never reported for that input.
            if (matches.Count != 0)
                return matches;
            // All templates are scanned again, but only Reversible ones can match here. Every
            // other entry has order_reverse equal to order, and it already failed the first pass.
            // Input "6543210" with "%14X" finds nothing in the first pass and yields
            // MIFARE_STANDARD_7 with true here.
            foreach (KeyValuePair<string, StandartTemplate> reversibleTemplate in TEMPLATES)
            {
                byte[] orders = order.Take(reversibleTemplate.Value.order.Length).ToArray();
                byte[] formats = format.Take(reversibleTemplate.Value.template.Length).ToArray();
                if (reversibleTemplate.Value.template.SequenceEqual(formats) &&
                    reversibleTemplate.Value.order_reverse.SequenceEqual(orders))
                    matches.Add(new Tuple<string, bool>(reversibleTemplate.Key, true));
            }

            // An empty list means neither pass matched; callers get that rather than null or an
            // exception.
            return matches;
        }

        /// <summary>
        /// Band.ALL, and any band value without its own case, checks all three lists. Keys listed
        /// in both HF bands return true for HF4 and for HF7.
        /// </summary>
        public static bool Contains(string format, Format band = Format.ALL)
        {
            // Checks only list membership; it does not consult DICTIONARY or TEMPLATES.
            switch (band)
            {
                case Format.HF4:
                    return HF4.Contains(format);
                case Format.HF7:
                    return HF7.Contains(format);
                case Format.LF:
                    return LF.Contains(format);
                default:
                    return HF4.Contains(format) || HF7.Contains(format) || LF.Contains(format);
            }
        }

        /// <summary>
        /// Gives the default key for a band, the first list element. HF4 returns
        /// MIFARE_STANDARD_4's key and LF returns the EM-Marine standard key, so reordering a list
        /// changes the default.
        /// </summary>
        public static string GetFirst(Format band)
        {
            switch (band)
            {
                case Format.HF4:
                    return HF4[0];
                case Format.HF7:
                    return HF7[0];
                case Format.LF:
                    return LF[0];
                // Any other band, including Format.ALL, yields an empty string. That is not a key,
                // so passing it on to Name, Description or Template throws KeyNotFoundException.
                default:
                    return "";
            }
        }
    }
}
