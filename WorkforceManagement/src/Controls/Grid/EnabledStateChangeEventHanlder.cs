/*
 * Declares a handler that reports the sender and whether it is now enabled.
 */
namespace WorkforceManagement.Controls.Grid {
    public delegate void EnabledStateChangeEventHanlder(object source, bool isEnabled);

}
