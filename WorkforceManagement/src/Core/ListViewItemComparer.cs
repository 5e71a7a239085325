using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace WorkforceManagement.Core
{
    // class implements the .NET Framework IComparer interface
    internal class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index of the subitem compared; it must exist on both items or SubItems throws.
        /// </summary>
        private int col;

        // constructor, the default sort column is 0
        public ListViewItemComparer()
        {
            col = 0;
        }

        // another constructor that takes a sort column value
        public ListViewItemComparer(int column)
        {
            col = column;
        }

        // implementation of the IComparer's Compare method
        public int Compare(object x, object y)
        {
            // Plain text comparison, so "10" sorts before "9" and dates sort by their written
            // form.
            return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }
}
