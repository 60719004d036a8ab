/*
 * Holds what is read about a card: ATQA, SAK, a size, fixed buffers of 10 UID bytes and 64 ATS
 * bytes, and a type starting as CardType.NA.
 */
using System;

namespace ReaderConfigurator.Classes
{
    public struct card_uid
    {
        public ushort atqa;
        public byte sak;
        public byte size;
        private IntPtr uidContents;
        public byte[] uid;
        public byte[] ats;
        public CardType type;

        public card_uid(ushort atqa)
        {
            this.atqa = atqa;
            sak = 0;
            size = 0;
            uidContents = IntPtr.Zero;
            uid = new byte[10];
            ats = new byte[64];
            type = CardType.NA;
        }
    }
}
