using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Holds references to the reader-tab controls supplied by the caller. It creates none of its
    /// own.
    /// </summary>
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
        /// The ref parameters are only read. Each control reference is copied into the new
        /// instance.
        /// </summary>
        public static CardReader Init(ref Label ReaderLabel, ref Label ReaderLabelMain, ref Label ReaderCardUID, ref TextBox CardParameters, ref TextBox CardInfo, ref Button ReadCardInfo, ref Timer ReaderTimer)
        {
            CardReader CR = new CardReader();
            CR.MainLabel = ReaderLabelMain;
            CR.ReaderLabel = ReaderLabel;
            CR.ReaderCardParameters = CardParameters;
            CR.ReaderCardUID = ReaderCardUID;
            CR.ReaderInfoOnCard = CardInfo;
            CR.ReadCard = ReadCardInfo;
            CR.readerPingTimer = ReaderTimer;
            return CR;
        }

        Action<byte[]> SetMCInfo = i => { return; };
    }
}
