/*
 * Declares a grid-index change handler that receives only the sender object.
 */
using WorkforceManagement.Views;

namespace WorkforceManagement.Controls.Grid {
    public delegate void ChangeGridIndexEventHandler(object source);
}
