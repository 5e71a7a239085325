/*
 * Declares a row-change handler that passes the sender and the new row index.
 */
using WorkforceManagement.Views;

namespace WorkforceManagement.Controls.Grid {
    public delegate void RowChangeEventHandler(object source, int newRowIndex);
}
