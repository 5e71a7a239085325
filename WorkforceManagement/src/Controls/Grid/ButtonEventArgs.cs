/*
 * Declares the delegate for button events, which carries CellEventArgs for a cell.
 */
namespace WorkforceManagement.Controls.Grid {
    public delegate void ButtonEventHandler(object source, CellEventArgs e);

}
