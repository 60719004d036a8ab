/*
 * Pairs a code string with a flag telling whether it has already been written.
 */
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    class Record
    {
        public bool Handled;
        public string Item;

        public Record(string Item)
        {
            this.Item = Item;
            Handled = false;
        }
    }
}
