using System.Drawing;
using System.Windows.Forms;

namespace WorkforceManagement.Core
{
    /// <summary>
    /// Gives every window the program's own icon.
    /// </summary>
    public static class IconHandler
    {
        /// <summary>
        /// The small (title bar) size of the icon held by the file, or null where the file holds none.
        /// </summary>
        public static Icon ExtractSmallIconFromLibrary(string file)
        {
            Icon icon = Icon.ExtractAssociatedIcon(file);
            return icon == null ? null : new Icon(icon, SystemInformation.SmallIconSize);
        }
    }
}
