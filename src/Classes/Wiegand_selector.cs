/*
 * Pairs a changeable display name with a Wiegand format value fixed in the constructor.
 */
namespace ReaderConfigurator.Classes
{
    public class Wiegand_selector
    {
        public string Type_name { get; set; }

        public Wiegand_type Data { get; }

        public Wiegand_selector(string name, Wiegand_type data)
        {
            Data = data;
            Type_name = name;
        }

    }
}
