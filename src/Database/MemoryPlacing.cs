/*
 * Keeps records in memory as three-field rows of UID, data and key; InitConnection must run first,
 * as it creates the list and ignores the path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReaderConfigurator.Database
{
    class MemoryPlacing : IDbConnection
    {
        List<string[]> Data;

        public void CloseConnection()
        {
            Data.Clear();
        }

        public List<string[]> GetAllRecords()
        {
            // Returns the live list, so CloseConnection's Clear also empties what callers hold.
            return Data;
        }

        public string[] GetFirstRecord(string UID)
        {
            // First match wins; duplicates are allowed, and null is returned when none matches.
            return Data.FirstOrDefault(t => t[0] == UID);
        }

        public void InitConnection(string path, out Exception Ex)
        {
            Data = new List<string[]>();
            Ex = null;
        }

        public void InsertRecord(string UID, string data, string key)
        {
            string[] Row = new string[3];

            Row[0] = UID;
            Row[1] = data;
            Row[2] = key;

            Data.Add(Row);
        }
    }
}
