/*
 * Decides whether the card in the field is a MIFARE Plus master card: it wakes the card, then
 * takes the wrapper's MifarePlusCheckIfMaster answer as the result.
 */
using ReaderConfigurator.Classes;
using System;

namespace ReaderConfigurator.MasterCard
{
    internal class MifarePlusMasterCard : IMasterCard
    {
        public FormInternals FormInternals { private get; set; }
        public ParseInternals ParseInternals { private get; set; }

        public bool CheckMasterCardCode(byte[] code)
        {
            throw new NotImplementedException();
        }

        public bool CheckMasterCardCriteria()
        {
            ElroliaApiWrapper.RFIDWake();            
            return ElroliaApiWrapper.MifarePlusCheckIfMaster();
        }

        public bool ReadMasterCard(byte[] code, out byte[] mc, out Exception ex)
        {
            throw new NotImplementedException();
        }

        public bool WriteMasterCard(byte[] code, byte[] mc, out Exception ex)
        {
            throw new NotImplementedException();
        }
    }
}
