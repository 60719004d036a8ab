/*
 * Declares the delegate shapes for forming and parsing master-card contents, and two contracts for
 * card types that read and write the master configuration after a code check.
 */
using System;

namespace ReaderConfigurator.MasterCard
{
    delegate byte[] FormInternals(out byte[] secret_encoder, string Passwd);
    delegate void ParseInternals(byte[] key, byte[] data);

    /// <summary>
    /// A card type that can carry the master configuration.
    /// </summary>
    interface IMasterCard
    {
        bool CheckMasterCardCode(byte[] code);
        bool CheckMasterCardCriteria();
        /// <summary>
        /// The bool result together with the out exception is how this contract reports a failed
        /// read; mc carries the content read.
        /// </summary>
        bool ReadMasterCard(byte[] code, out byte[] mc, out Exception ex);
        bool WriteMasterCard(byte[] code, byte[] mc, out Exception ex);
    }

    interface IMasterCardWriter
    {
        bool CheckCode(byte[] Code);
        bool ReadMasterCard(byte[] code, out byte[] mc, out Exception ex);
        bool WriteMasterCard(byte[] code, byte[] mc, out Exception ex);
    }
}
