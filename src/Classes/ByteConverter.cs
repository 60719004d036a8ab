using System;
using System.Text;

namespace ReaderConfigurator.Classes
{
    public static class ByteConverter
    {
        /// <summary>
        /// Two hex digits make one byte, first digit high. For example, "0A1B" becomes {0x0A,
        /// 0x1B}. An odd length throws.
        /// </summary>
        public static byte[] StringToByteArrayFastest(string hex)
        {
            if (hex.Length % 2 == 1)
            {
                throw new Exception("The binary key cannot have an odd number of digits");
            }

            byte[] arr = new byte[hex.Length >> 1];

            for (int i = 0; i < hex.Length >> 1; ++i)
            {
                arr[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + (GetHexVal(hex[(i << 1) + 1])));
            }

            return arr;
        }
        public static string ByteArrayToHexString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
        /// <summary>
        /// Convert the decimal (infinite bit length number) into a byte array
        /// </summary>
        /// <param name="dec">Decimal numbrer without prefix</param>
        /// <param name="length">Byte format length</param>
        public static byte[] DecimalStringToByteArrayFastest(string dec, int length)
        {
            // "fixing" byte length here and there is how .NET works.
            byte[] byteRes = new byte[length];
            // Since this is a decimal number, existing codes represent integers.
            byte[] array = BitConverter.GetBytes(Convert.ToInt64(dec));
            // The Int64 is laid out low byte first. For example, "300" with length 3 gives
            // {2C,01,00}. A length under 8 drops the high bytes, and a length over 8 leaves the
            // extra bytes zero.
            if (byteRes.Length < array.Length)
            {
                // Окно ввода длин. Вывод числовых кодов байтом, числа не влезаются в 8 байт. Надо обрезать.
                Array.Copy(array, 0, byteRes, 0, byteRes.Length);
            }
            else
            {
                Array.Copy(array, 0, byteRes, 0, array.Length);
            }
            return byteRes;
        }
        public static int GetHexVal(char hex)
        {
            int val = hex;
            // ASCII offsets: digits subtract 48, uppercase subtracts 55 so 'A' (65) gives 10, and
            // lowercase subtracts 87 so 'a' (97) gives 10.
            return val - (val < 58 ? 48 : (val < 97 ? 55 : 87));
        }
    }
}
