using System.IO;

namespace ReaderConfigurator.Exporter
{
    class CsvExporter : IExporter
    {
        StreamWriter file;

        public string SaveMask => "CSV|*.CSV";

        public void Export(params string[] args)
        {
            string str = "";
            foreach (string s in args)
                str += s + ";";

            file.WriteLine(str);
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
