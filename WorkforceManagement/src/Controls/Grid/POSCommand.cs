/*
 * Declares POSCommand, whose only member is NotImplemented.
 */
namespace WorkforceManagement.Controls.Grid {
    public enum POSCommand {
        NotImplemented
    }
}
