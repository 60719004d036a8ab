/*
 * Checks a password code against a MIFARE Plus card by waking it and passing 0x4001 and the code
 * to MifarePlusAESAuth, whose answer is the result.
 */
using ReaderConfigurator.Classes;
using System;

namespace ReaderConfigurator.MasterCard
{
    internal class MifarePlusMasterCardWriter : IMasterCardWriter
    {
        public bool CheckCode(byte[] Code)
        {
            ElroliaApiWrapper.RFIDWake();
            return ElroliaApiWrapper.MifarePlusAESAuth(0x4001, Code);
        }

        public bool ReadMasterCard(byte[] code, out byte[] mc, out Exception ex)
        {            
            ex = null;
            mc = new byte[176];
            // A wrong code nulls mc and returns false before any read.
            if (!CheckCode(code))
            {
                ex = new Exception("Wrong Password!");
                mc = null;
                return false;
            }
            
            return ElroliaApiWrapper.CipurseReadBinary(64, 176, ref mc, cps_sm_type.CPS_SM_MAC) == 0;
        }

        public bool WriteMasterCard(byte[] code, byte[] mc, out Exception ex)
        {
            throw new NotImplementedException();
        }
    }
}
