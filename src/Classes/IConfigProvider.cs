namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// A settings file made of named sections holding named text fields.
    /// </summary>
    interface IConfigProvider
    {
        bool Init(string path);
        bool OpenConfig(string ConfigName, bool Create = false);
        string ReadField(string FieldName);
        void WriteField(string FieldName, string FieldValue);
        void SaveConfig();
        void CloseConfig();
    }
}
