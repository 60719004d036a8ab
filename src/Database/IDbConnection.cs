using System;
using System.Collections.Generic;

namespace ReaderConfigurator.Database
{
    /// <summary>
    /// The log of written cards: one record of UID, data and key per card.
    /// </summary>
    interface IDbConnection
    {
        void InitConnection(string path, out Exception Ex);
        void InsertRecord(string UID, string data, string key);
        string[] GetFirstRecord(string UID);
        List<string[]> GetAllRecords();
        void CloseConnection();
    }
}
