using System.Drawing;

namespace WorkforceManagement.Properties
{
    /// <summary>
    /// The toolbar and grid images the views name. The repository holds no image files, so each is
    /// a blank placeholder (an outlined square, so that its button shows) of the size the views draw it at.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap exit { get { return Blank(32); } }
        internal static Bitmap new_record { get { return Blank(32); } }
        internal static Bitmap save { get { return Blank(32); } }
        internal static Bitmap delete { get { return Blank(32); } }
        internal static Bitmap edit { get { return Blank(32); } }
        internal static Bitmap print { get { return Blank(32); } }
        internal static Bitmap Doc { get { return Blank(32); } }
        internal static Bitmap HTML { get { return Blank(32); } }
        internal static Bitmap Email32 { get { return Blank(32); } }
        internal static Bitmap change_status_being_worked { get { return Blank(32); } }
        internal static Bitmap generic_report { get { return Blank(32); } }
        internal static Bitmap personal_calendar { get { return Blank(32); } }
        internal static Bitmap public_calendar { get { return Blank(32); } }
        internal static Bitmap security { get { return Blank(32); } }
        internal static Bitmap security_remove { get { return Blank(32); } }
        internal static Bitmap roster_indicator { get { return Blank(16); } }
        internal static Bitmap Tick { get { return Blank(16); } }
        internal static Bitmap Cross { get { return Blank(16); } }

        private static Bitmap Blank(int size)
        {
            Bitmap image = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(image))
                g.DrawRectangle(SystemPens.ControlDark, 2, 2, size - 5, size - 5);
            return image;
        }
    }
}
