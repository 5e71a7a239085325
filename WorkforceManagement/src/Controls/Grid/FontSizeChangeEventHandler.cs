/*
 * Declares a handler that passes the sender and its new font size.
 */
namespace WorkforceManagement.Controls.Grid {
    public delegate void FontSizeChangeEventHandler(object source, float newSize);

}
