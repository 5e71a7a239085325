/*
 * Feeds a payroll export for one group. It first lists the weeks whose status makes them
 * exportable, then reads one week's shift pay lines, paid leave and employee details for one
 * payroll cycle, and finally marks the week as sent. The shift lines and leave lines share the
 * PayrollLine shape. Both are ordered by last name, first name, employee and date, so an exporter
 * can merge or group them by employee. Every date argument is cut to its date part before it
 * reaches SQL, so a time of day on the argument never changes which rows match.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The payroll exports' weeks (WeeklyStatus) and pay lines (PayrollActivity of the week's
    /// RosterDetail rows, with Employee and the classification's WageRateDetail). A week is
    /// processed once its costs are final (FinalisedAndProcessed, PayrollProcessing,
    /// WeekReadyToBePayrolled) and sent when PayrollComplete.
    /// </summary>
    public class PayrollExportDbManager : BaseDBManager, IPayrollExportManager
    {
        public PayrollExportDbManager()
        {
        }

        public PayrollExportDbManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// The newest week comes first. Only weeks in the three ready states are listed, plus, when
        /// includeSent is true, weeks already marked PayrollComplete.
        /// </summary>
        public IEnumerable<WeeklyStatus> RetrieveWeeklyStatuses(Guid groupId, bool includeSent)
        {
            // Without includeSent, the fourth IN value is -1 in place of PayrollComplete, so sent
            // weeks drop out while the query text stays the same.
            return DbQuery.Read(this, "SELECT WeekendingDate, GroupId, WeeklyStatusCode FROM WeeklyStatus WHERE GroupId=@GroupId " +
                "AND WeeklyStatusCode IN (@Processed, @Processing, @Ready, @Sent) ORDER BY WeekendingDate DESC", r => new WeeklyStatus
            {
                Weekending = r.Get<DateTime>("WeekendingDate"),
                GroupId = r.Get<Guid>("GroupId"),
                WeeklyStatusCode = r.Get<WeeklyStatusCode>("WeeklyStatusCode")
            }, "@GroupId", groupId, "@Processed", (int)WeeklyStatusCode.FinalisedAndProcessed, "@Processing", (int)WeeklyStatusCode.PayrollProcessing,
                "@Ready", (int)WeeklyStatusCode.WeekReadyToBePayrolled, "@Sent", includeSent ? (int)WeeklyStatusCode.PayrollComplete : -1);
        }

        /// <summary>
        /// Returns one line per PayrollActivity row of the week's shifts, limited to employees of
        /// the group on the given payroll cycle.
        /// </summary>
        public IList<PayrollLine> RetrievePayroll(Guid groupId, DateTime weekending, PayrollCycle cycle)
        {
            // For each shift, the CASE picks the actual lines when the shift has any actual line,
            // and the scheduled lines otherwise. For example, a shift with 2 scheduled lines and 3
            // actual lines exports only the 3 actual ones. The wage rate follows the actual
            // classification, falling back to the scheduled one when that is null. Because the
            // rate comes through a LEFT JOIN, a shift with no matching WageRateDetail row still
            // exports.
            return DbQuery.Read(this,
                "SELECT pa.EmployeeId, e.FirstName, e.LastName, e.PayrollReportingId, pa.PenaltyId, wd.WageRateID, pa.Description, pa.ApplicableFrom, pa.PayItemUnits, pa.PayItemRate, pa.PayItemAmount " +
                "FROM PayrollActivity pa INNER JOIN RosterDetail rd ON rd.Id=pa.RosterDetailId INNER JOIN Roster r ON r.Id=rd.RosterId " +
                "INNER JOIN Employee e ON e.ID=pa.EmployeeId LEFT JOIN WageRateDetail wd ON wd.ID=ISNULL(rd.ActualClassificationCodeId, rd.SchedClassificationCodeId) " +
                "WHERE r.WeekendingDate=@Weekending AND e.GroupId=@GroupId AND e.PayrollCycleId=@Cycle " +
                "AND pa.IsActual=(CASE WHEN EXISTS (SELECT * FROM PayrollActivity a WHERE a.RosterDetailId=pa.RosterDetailId AND a.IsActual=1) THEN 1 ELSE 0 END) " +
                "ORDER BY e.LastName, e.FirstName, pa.EmployeeId, pa.ApplicableFrom",
                r => new PayrollLine
                {
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    EmployeeName = r.Get<string>("FirstName") + " " + r.Get<string>("LastName"),
                    PayrollNumber = r.Get<int>("PayrollReportingId"),
                    PenaltyId = r.Get<Guid>("PenaltyId"),
                    WageRateId = r.Get<Guid>("WageRateID"),
                    Description = r.Get<string>("Description"),
                    Date = r.Get<DateTime>("ApplicableFrom"),
                    Units = r.Get<decimal>("PayItemUnits"),
                    Rate = r.Get<decimal>("PayItemRate"),
                    Amount = r.Get<decimal>("PayItemAmount")
                }, "@Weekending", weekending.Date, "@GroupId", groupId, "@Cycle", (int)cycle);
        }

        /// <summary>
        /// Paid leave falls in the seven days ending on the weekending date. The start is exclusive
        /// and the end inclusive, so a weekending of the 14th takes the 8th through the 14th.
        /// </summary>
        public IList<PayrollLine> RetrieveLeave(Guid groupId, DateTime weekending, PayrollCycle cycle)
        {
            // A day counts only if its DayType is both leave and paid, it is not cancelled, and it
            // is either not a request or a request with Approved status. A null IsCancelled or
            // IsRequested counts as 0.
            return DbQuery.Read(this,
                "SELECT c.EmployeeId, e.FirstName, e.LastName, e.PayrollReportingId, c.DayTypeID, d.Description, c.CalendarDate, c.LeaveHours " +
                "FROM CalendarEmployee c INNER JOIN Employee e ON e.ID=c.EmployeeId INNER JOIN DayType d ON d.ID=c.DayTypeID " +
                "WHERE c.CalendarDate>@From AND c.CalendarDate<=@Weekending AND e.GroupId=@GroupId AND e.PayrollCycleId=@Cycle AND d.IsLeave=1 AND d.IsLeavePaid=1 " +
                "AND ISNULL(c.IsCancelled, 0)=0 AND (ISNULL(c.IsRequested, 0)=0 OR c.Status=@Approved) ORDER BY e.LastName, e.FirstName, c.EmployeeId, c.CalendarDate",
                r => new PayrollLine
                {
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    EmployeeName = r.Get<string>("FirstName") + " " + r.Get<string>("LastName"),
                    PayrollNumber = r.Get<int>("PayrollReportingId"),
                    Description = r.Get<string>("Description"),
                    ItemCode = r.Get<int>("DayTypeID").ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Date = r.Get<DateTime>("CalendarDate"),
                    Units = r.Get<decimal>("LeaveHours")
                }, "@From", weekending.Date.AddDays(-7), "@Weekending", weekending.Date, "@GroupId", groupId, "@Cycle", (int)cycle,
                "@Approved", (int)EmployeeLeaveRequestApprovalStatus.Approved);
        }

        /// <summary>
        /// Lists the group's employees. When includeTerminated is false, only those with no
        /// TerminationDate are returned.
        /// </summary>
        public IList<PayrollEmployee> RetrieveEmployees(Guid groupId, bool includeTerminated)
        {
            // Department is the description of the employee's default area, and Location is the
            // description of that area's site, read from the same Area table. Both are LEFT JOINs,
            // so an employee with no area is still listed.
            return DbQuery.Read(this,
                "SELECT e.ID, e.PayrollReportingId, e.FirstName, e.LastName, e.StartDate, e.TerminationDate, a.Description AS Department, s.Description AS Location " +
                "FROM Employee e LEFT JOIN Area a ON a.ID=e.DefaultAreaId LEFT JOIN Area s ON s.ID=a.SiteId " +
                "WHERE e.GroupId=@GroupId AND (@All=1 OR e.TerminationDate IS NULL) ORDER BY e.LastName, e.FirstName",
                r => new PayrollEmployee
                {
                    EmployeeId = r.Get<Guid>("ID"),
                    PayrollNumber = r.Get<int>("PayrollReportingId"),
                    FirstName = r.Get<string>("FirstName"),
                    LastName = r.Get<string>("LastName"),
                    StartDate = r.Get<DateTime>("StartDate"),
                    TerminationDate = r.Get<DateTime?>("TerminationDate"),
                    Department = r.Get<string>("Department"),
                    Location = r.Get<string>("Location")
                }, "@GroupId", groupId, "@All", includeTerminated);
        }

        /// <summary>
        /// Sets the week to PayrollComplete for the group, whatever its status was before. From
        /// then on, RetrieveWeeklyStatuses lists it only when includeSent is true.
        /// </summary>
        public void MarkSent(Guid groupId, DateTime weekending)
        {
            DbQuery.Execute(this, "UPDATE WeeklyStatus SET WeeklyStatusCode=@Sent WHERE WeekendingDate=@Weekending AND GroupId=@GroupId",
                "@Sent", (int)WeeklyStatusCode.PayrollComplete, "@Weekending", weekending.Date, "@GroupId", groupId);
        }
    }
}
