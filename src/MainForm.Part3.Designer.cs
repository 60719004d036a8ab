namespace ReaderConfigurator
{
    partial class MainForm
    {
        private void InitializeComponentPart3()
        {
        }
    }
}
