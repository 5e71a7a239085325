using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL
{
    /// <summary>
    /// Column change handlers that WorkforceDbSchema attaches to columns. The comparator calls them
    /// only when it upgrades an existing table, and runs the SQL each returns (null for none)
    /// beside the column's own DDL.
    /// </summary>
    public static class WorkforceFunctions
    {
        /// <summary>
        /// Employee.State becomes a required code id: rows without one take the empty id first, so
        /// that the NOT NULL change holds.
        /// </summary>
        public static string OnBeforeChangeEmployee_State(object sender, DbColumn column)
        {
            return "UPDATE Employee SET State = dbo.EmptyGuid() WHERE State IS NULL";
        }

        /// <summary>
        /// EmployeeLeaveRequest.ToDateTime becomes required: a request without an end ends when it
        /// starts.
        /// </summary>
        public static string OnBeforeUpdate_EmployeeLeaveRequest_ToDateTime(object sender, DbColumn column)
        {
            return "UPDATE EmployeeLeaveRequest SET ToDateTime = FromDateTime WHERE ToDateTime IS NULL";
        }

        /// <summary>
        /// Existing leave days keep no working hours category (the column is nullable).
        /// </summary>
        public static string OnAfterAddCalendarEmployee_WorkingHoursCategoryId(object sender, DbColumn column)
        {
            return null;
        }

        /// <summary>
        /// Existing employees have no termination date.
        /// </summary>
        public static string OnAfterAddEmployee_TerminatedDate(object sender, DbColumn column)
        {
            return null;
        }

        /// <summary>
        /// Existing standard week rows keep the column's default, the empty category.
        /// </summary>
        public static string OnAfterAddEmployeeStandardWeek_WorkingHoursCategoryId(object sender, DbColumn column)
        {
            return null;
        }
    }
}
