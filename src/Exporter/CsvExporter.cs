/*
 * Appends lines to a CSV file opened by Init and closed by Save, ending every field with a
 * semicolon, so Export("a", "b") writes "a;b;".
 */
using System.IO;

namespace ReaderConfigurator.Exporter
{
    class CsvExporter : IExporter
    {
        StreamWriter file;

        public string SaveMask => "CSV|*.CSV";

        public void Export(params string[] args)
        {
            string line = "";
            foreach (string s in args)
                line += s + ";";

            file.WriteLine(line);
        }

        public void Init(string path)
        {
            file = File.AppendText(path);
        }

        public void Save()
        {
            file.Close();
        }
    }
}
