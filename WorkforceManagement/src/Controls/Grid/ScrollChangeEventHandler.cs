/*
 * Declares a scroll-change handler that receives only the sender object.
 */
using WorkforceManagement.Views;

namespace WorkforceManagement.Controls.Grid {
    public delegate void ScrollChangeEventHandler(object source);
}
