/*
 * Empty abstract class returned as the Type of Plus instances.
 */
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
	internal abstract class MifarePlus
	{ }
}
