/*
 * Builds byte-array templates that pair a zero-terminated printf-style format in template with a
 * zero-terminated sequence of character codes in order. The two static factories fill these fields
 * for a decimal case and a hexadecimal case.
 */
namespace ReaderConfigurator.Classes
{
    public class StandartTemplate
    {
        public byte[] order;
        public byte[] order_reverse;
        public byte[] template;
        public bool Reversible = false;
        /* Creates template for decimal conversion */
        public static StandartTemplate CreateSimpleDecimalTemplate(int length, bool reversed)
        {
            StandartTemplate template = new StandartTemplate();
            template.order = new byte[length + 1];
            template.order[length] = 0;
            template.template = new byte[3] { (byte)'%', (byte)'u', 0 };
            // Order holds ASCII digits counting from '0': length 3 gives "012", or "210" when
            // reversed, followed by the zero already set in the extra last slot.
            for (int i = 0; i < length; ++i)
            {
                if (reversed)
                    template.order[length - 1 - i] = (byte)(48 + i);
                else
                    template.order[i] = (byte)(48 + i);
            }
            return template;
        }

        /* Creates template for hexadecimal conversion */
        public static StandartTemplate CreateByteTemplate(string template)
        {
            StandartTemplate resulted_template = new StandartTemplate();
            // Width is two hex digits per input character, so a 4-character input gives count 8
            // and template bytes "%8X" plus a terminating zero.
            int count = template.Length * 2;
            string a = count.ToString();
            // Room for '%', the width digits, 'X' and the terminator.
            resulted_template.template = new byte[3 + a.Length];
            resulted_template.template[0] = (byte)'%';
            resulted_template.template[resulted_template.template.Length - 2] = (byte)'X';
            resulted_template.template[resulted_template.template.Length - 1] = 0;
            for (int i = 0; i < a.Length; ++i)
            {
                resulted_template.template[i + 1] = (byte)a[i];
            }
            resulted_template.order = new byte[template.Length + 1];
            for (int i = 0; i < template.Length; ++i)
            {
                // Each input char is stored as its low byte.
                resulted_template.order[i] = (byte)template[i];
            }
            resulted_template.order[template.Length] = 0;
            return resulted_template;
        }
    }
}
