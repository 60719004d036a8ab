/*
 * Plain data holder of four public text fields with no behaviour.
 */
namespace ReaderConfigurator.Classes
{
    public class StandartDescription
    {
        public string name;
        public string description;
        public string example;
        public string example_reverse;
    }
}
