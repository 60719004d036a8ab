namespace ReaderConfigurator.Exporter
{
    /// <summary>
    /// Writes rows to a file; SaveMask is the filter of the save dialog.
    /// </summary>
    interface IExporter
    {
        string SaveMask { get; }
        void Init(string path);
        void Export(params string[] args);
        void Save();
    }
}
