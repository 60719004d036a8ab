/*
 * Fixed Russian UI strings held in plain objects; Program creates one Localization at startup and
 * keeps it in CurrentLoc.
 */
namespace ReaderConfigurator.LocalizationClasses
{
    class WorkMode
    {
        string USBWorkMode = "Режим работы по USB";
        string WiegandWorkMode = "Режим работы по Wiegand";

    }
    class Localization
    {
        public WorkMode workMode= new WorkMode();
        public string CardNotFound = "Карта не найдена";
        public string CardFound = "Карта найдена";
        public Localization()
        {
        
        }

    }
}
