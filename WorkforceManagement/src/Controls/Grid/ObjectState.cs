/*
 * Enumerates the ObjectState values: Add, Delete, Update, Refresh, Clear and None.
 */
namespace WorkforceManagement.Controls.Grid {    
    public enum ObjectState {
        Add,
        Delete,
        Update,
        Refresh,
        Clear,
        None
    }
}
