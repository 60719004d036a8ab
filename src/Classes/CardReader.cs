/*
 * Holds the form controls and ping timer that belong to a card reader, and fills them in through
 * the static Init factory.
 */
using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    class CardReader
    {
        private Button ReadCard;
        private Label MainLabel;
        private Label ReaderLabel;
        private Label ReaderCardUID;
        private TextBox ReaderCardParameters;
        private TextBox ReaderInfoOnCard;
        private Timer readerPingTimer;

        /// <summary>
        /// Copies each control reference into the matching field and returns the new instance. The
        /// ref parameters are only read and are never reassigned.
        /// </summary>
        public static CardReader Init(ref Label ReaderLabel, ref Label ReaderLabelMain, ref Label ReaderCardUID, ref TextBox CardParameters, ref TextBox CardInfo, ref Button ReadCardInfo, ref Timer ReaderTimer)
        {
            CardReader reader = new CardReader();
            reader.MainLabel = ReaderLabelMain;
            reader.ReaderLabel = ReaderLabel;
            reader.ReaderCardParameters = CardParameters;
            reader.ReaderCardUID = ReaderCardUID;
            reader.ReaderInfoOnCard = CardInfo;
            reader.ReadCard = ReadCardInfo;
            reader.readerPingTimer = ReaderTimer;
            return reader;
        }

        /// <summary>
        /// Default handler that does nothing with the byte array it is given.
        /// </summary>
        Action<byte[]> SetMCInfo = i => { return; };
    }
}
