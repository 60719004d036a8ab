namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// A card standard whose key can be set from a master card.
    /// </summary>
    interface IPasswd
    {
        void SetPasswd(byte[] Passwd);
    }
}
