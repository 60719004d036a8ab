/*
 * Looks up localized strings by name from the resources belonging to the main form type.
 */
using System.ComponentModel;

namespace ReaderConfigurator.Classes
{
    static class ResourceProvider
    {
        public static ComponentResourceManager MainRM = new ComponentResourceManager(typeof(MainForm));
        public static string GetString(string Name)
        {
            return MainRM.GetString(Name);
        }
    }
}
