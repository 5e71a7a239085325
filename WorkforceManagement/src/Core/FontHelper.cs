using System.Drawing;

namespace WorkforceManagement.Core
{
    /// <summary>
    /// The fonts the screens share: the designers' Tahoma 8.25 and its bold and heading forms.
    /// </summary>
    public static class FontHelper
    {
        public static readonly Font Default = new Font("Tahoma", 8.25F);
        public static readonly Font Emphasised = new Font("Tahoma", 8.25F, FontStyle.Bold);
        public static readonly Font HeaderSmall = new Font("Tahoma", 9.75F, FontStyle.Bold);
        public static readonly Font Header = new Font("Tahoma", 12F, FontStyle.Bold);
    }
}
