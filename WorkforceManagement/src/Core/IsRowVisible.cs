/*
 * Declares two bool-returning delegates over a C1FlexGrid Row: IsRowVisible and ProcessRemove.
 */
using C1.Win.C1FlexGrid;

namespace WorkforceManagement.Core {
    public delegate bool IsRowVisible(Row row);
    public delegate bool ProcessRemove(Row row);

}
