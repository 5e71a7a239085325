/*
 * Runs each report class through the report viewer against one shared database and checks the
 * printed lines. The database is built once, on first use of the lazy field, by Install. Its SQL
 * uses the fixed GUIDs below through the shared parameters in Execute. Run sets the group, the
 * site and, by default, the week, shows a viewer that closes itself, and collects every page line.
 * AssertLine then looks for one line that holds all the expected fragments. The figures in the
 * assertions follow from the seeded rows, traced at each test.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Database.Core;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Tests.Helpers;
using WorkforceManagement.Views.ReportViewer;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// The report classes written for WorkforceReports's models, each run through the report viewer on a Workforce
    /// database installed by WorkforceUpgradeDLL: a site with a department (Kitchen) and area (Bar), an employee (Ann)
    /// with a Friday shift of the week ending 10 March 2024, a day of leave, availability, a card,
    /// a union fee, wages, revenue and an adjustment; an area (Bakery) whose employee (Cy) has a cancelled day of leave.
    /// </summary>
    public class ReportClassTests
    {
        /// <summary>
        /// Lazy, so the install runs once for all tests of the class, on the first Run; every test
        /// then reads the same seeded rows.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);
        /// <summary>
        /// Fixed for the run, so the rows made by Install and the filters passed by the tests refer
        /// to the same ids.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Kitchen = Guid.NewGuid(), Bar = Guid.NewGuid(), Bakery = Guid.NewGuid(), Ann = Guid.NewGuid(), Cy = Guid.NewGuid(),
            Boss = Guid.NewGuid(), Shift = Guid.NewGuid(), Template = Guid.NewGuid(), Stream = Guid.NewGuid();
        private static readonly DateTime Weekending = new DateTime(2024, 3, 10);

        private static string Install()
        {
            string cs = SqlStandIn.InstallWorkforce("ReportClasses");
            // Builds a tree through SuperAreaId: the group at the top, the site under it, the
            // department under the site, one area under the department and another directly under
            // the site; every row names the same site and group.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), " +
                "(@Kitchen, @Site, 'Kitchen', @Site, @Group), (@Bar, @Kitchen, 'Bar', @Site, @Group), (@Bakery, @Site, 'Bakery', @Site, @Group)");
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Bartender'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            // Both employees use the one calendar the install created, which the public holiday
            // below also uses.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar)), " +
                "(@Cy, @Group, @Group, 'Cy', 'Young', '2 High St', @Group, 2, @Bakery, @Group, @Group, (SELECT Id FROM Calendar))");
            Execute(cs, "INSERT INTO SecUserGroup (Id, Description) VALUES (@Group, 'Managers'); INSERT INTO SecUser (Id, SecUserGroupId, UserName) VALUES (@Boss, @Group, 'boss')");
            // The first roster is the template, dated long before the tested week; the second, for
            // the tested week, names it in BasedUponRosterId. The template's shift runs
            // 09:00-13:00, 4 hours. The real shift runs 09:00-17:00 with a 12:00-12:30 break, 7.5
            // hours, and was worked 08:30-17:45. The same user approves the shift, its early start
            // and its late finish.
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Template, @Bar, '1950-01-08 00:00:00.000'); " +
                "INSERT INTO Roster (Id, AreaId, WeekendingDate, BasedUponRosterId) VALUES (@Roster, @Bar, '2024-03-10 00:00:00.000', @Template); " +
                "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedDutyCodeId, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1) " +
                "VALUES (NEWID(), @Template, @Ann, '1950-01-06 00:00:00.000', NULL, '1950-01-06 09:00:00.000', '1950-01-06 13:00:00.000', NULL, NULL); " +
                "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedDutyCodeId, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, " +
                "ActualStartTime, ActualEndTime, ActualBreakStart1, ApprovingUserId, EarlyStartApprovedByUserId, LateFinishApprovedByUserId) " +
                "VALUES (@Shift, @Roster, @Ann, '2024-03-08 00:00:00.000', @Group, '2024-03-08 09:00:00.000', '2024-03-08 17:00:00.000', '2024-03-08 12:00:00.000', " +
                "'2024-03-08 12:30:00.000', '2024-03-08 08:30:00.000', '2024-03-08 17:45:00.000', '2024-03-08 12:00:00.000', @Boss, @Boss, @Boss)", "@Roster", Guid.NewGuid());
            // One day type serves as paid leave for both employees and as the holiday's type; the
            // first employee's 7.6 hours stand, while the second's 8 hours are marked cancelled.
            Execute(cs, "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList, IsLeave, IsLeavePaid) VALUES (901, 'Annual Leave', 0, 1, 1, 1, 1); " +
                "INSERT INTO CalendarEmployee (Id, CalendarDate, EmployeeId, DayTypeID, LeaveHours, Status, IsRequested, IsCancelled, NAFullDay, NAPaid, NAPaidInAdvance, IsCertificateRequired) " +
                "VALUES (NEWID(), '2024-03-06 00:00:00.000', @Ann, 901, 7.6, 1, 0, 0, 1, 1, 0, 0), (NEWID(), '2024-03-05 00:00:00.000', @Cy, 901, 8, 1, 0, 1, 1, 1, 0, 0); " +
                "INSERT INTO CalendarPublic (Id, CalendarDate, CalendarId, DayTypeCodeID, Description) VALUES (NEWID(), '2024-03-08 00:00:00.000', (SELECT Id FROM Calendar), 901, 'Show Day'); " +
                "INSERT INTO EmployeeAvailability (EmployeeId, DayOfWeekCodeID, StartTime, EndTime) VALUES (@Ann, 1, 900, 1200); " +
                "INSERT INTO EmployeeCard (EmployeeId, CardNumber) VALUES (@Ann, '4321')");
            // A deduction of 5 for the first employee, which the union fee report reads.
            Execute(cs, "INSERT INTO PenaltyType (Id, Description) VALUES (@Group, 'Deductions'); INSERT INTO Penalty (Id, PenaltyTypeId, Description, IsDeduction) VALUES (@Penalty, @Group, 'Union Fee', 1); " +
                "INSERT INTO EmployeePenalty (ID, EmployeeId, PenaltyID, Amount) VALUES (NEWID(), @Ann, @Penalty, 5)", "@Penalty", Guid.NewGuid());
            // Two wage rows for the same hour that differ only by ActualsIndicator, 1 with 200 and
            // 0 with 150; the revenue stream is linked to Bar and has 1000 of revenue on the
            // shift's day.
            Execute(cs, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES " +
                "('2024-03-10 00:00:00.000', @Group, @Bar, '2024-03-08 10:00:00.000', 1, 200, @Ann), ('2024-03-10 00:00:00.000', @Group, @Bar, '2024-03-08 10:00:00.000', 0, 150, @Ann); " +
                "INSERT INTO RevenueStream (Id, SiteId) VALUES (@Stream, @Site); INSERT INTO AreaRevenueStreams (AreaId, RevenueStreamId, RevenuePercent) VALUES (@Bar, @Stream, 1); " +
                "INSERT INTO Revenue (RevStreamID, DateTime, ActualsInd, Amount) VALUES (@Stream, '2024-03-08 00:00:00.000', 1, 1000)");
            // The reason code and the adjustment are made in one batch; the adjustment keeps the
            // times before and after the change, and its reason id comes in as an extra parameter.
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Reason, 'Forgot to clock'); " +
                "INSERT INTO AuditTAAdjustments (Id, UserId, AdjustReasonId, AuditDateTime, InitialStartTime, InitialEndTime, AdjStartTime, AdjEndTime, AreaId, EmployeeId, RosterDetailId) " +
                "VALUES (NEWID(), @Boss, @Reason, '2024-03-08 18:00:00.000', '2024-03-08 09:05:00.000', '2024-03-08 17:00:00.000', '2024-03-08 08:30:00.000', '2024-03-08 17:45:00.000', @Bar, @Ann, @Shift)",
                "@Reason", Guid.NewGuid());
            return cs;
        }

        /// <summary>
        /// Extra parameters come after the SQL as name and value pairs and are appended to the
        /// shared ids, so any statement can use any of them; values must come in pairs, or the loop
        /// reads past the array at the last name.
        /// </summary>
        private static void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                object[] all = new object[] { "@Group", Group, "@Site", Site, "@Kitchen", Kitchen, "@Bar", Bar, "@Bakery", Bakery, "@Ann", Ann, "@Cy", Cy, "@Boss", Boss, "@Shift", Shift,
                    "@Template", Template, "@Stream", Stream }.Concat(values).ToArray();
                // Steps two at a time: even slots hold names, odd slots their values.
                for (int i = 0; i < all.Length; i += 2)
                    command.Parameters.AddWithValue((string)all[i], all[i + 1]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the report of the site and group in the viewer (the week ending 10 March unless other
        /// parameters are given as name and value pairs) and gives its pages' lines.
        /// </summary>
        private static string[] Run(Report report, params object[] parameters)
        {
            // Reading database.Value runs the install on first use and points the data layer at it
            // before the report queries.
            BaseDBManager.GlobalConnectionString = database.Value;
            report.ReportParameters.SetParameter(DefaultParameters.GroupId, Group);
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            // With no extra parameters the report gets the class's weekending; with any, it gets
            // only those, so such a test passes its own dates.
            if (parameters.Length == 0)
                report.ReportParameters.SetParameter(DefaultParameters.Weekending, Weekending);
            for (int i = 0; i < parameters.Length; i += 2)
                report.ReportParameters.SetParameter((string)parameters[i], parameters[i + 1]);
            ReportViewerView viewer = new ReportViewerView();
            // Closing on Shown means the run does not wait for a user; Document still holds the
            // rendered pages afterwards.
            viewer.Shown += (sender, e) => viewer.Close();
            new ReportViewerPresenter(viewer).Display(report);
            // Flattens all pages, so a fragment is found on whatever page it lands.
            return viewer.Document.Pages.SelectMany(p => p.Lines).ToArray();
        }

        private static void AssertLine(string[] lines, params string[] texts)
        {
            // A line matches only when it contains every fragment; on failure the message lists
            // all printed lines.
            Assert.True(lines.Any(l => texts.All(l.Contains)), "No line holds " + string.Join(", ", texts) + ":\n" + string.Join("\n", lines));
        }

        [Fact]
        public void ActualsAdjustmentListsTheChangedTimesByArea()
        {
            // OnDate is the shift's day; sorting by Area puts the area heading above the
            // adjustment.
            string[] lines = Run(new Reports.ActualsAdjustment.ActualsAdjustmentReportModel(), DefaultParameters.OnDate, new DateTime(2024, 3, 8), DefaultParameters.SortByField, "Area");
            AssertLine(lines, "Bar");
            // The audit time, the first times 09:05-17:00, the adjusted 08:30-17:45, the reason
            // and the user's name must share one line.
            AssertLine(lines, "08/03/24 18:00", "09:05", "17:00", "08:30", "17:45", "Forgot to clock", "boss", "Ann Lee");
        }

        [Fact]
        public void EmployeeActivityByAreaTotalsShiftsAndPaidLeave()
        {
            string[] lines = Run(new Reports.EmployeeWeeklyActivity.EmployeeWeeklyActivityAreaReportModel());
            // The shift's 09:00-17:00 less its 30-minute break gives 7.50 hours under the duty
            // code's description; the leave adds 7.60; 7.50 + 7.60 = 15.10 for the area.
            AssertLine(lines, "Ann Lee", "Bartender", "7.50");
            AssertLine(lines, "Ann Lee", "Annual Leave", "7.60");
            AssertLine(lines, "Area total", "15.10");
        }

        [Fact]
        public void EmployeeActivityTotalsEachEmployee()
        {
            // A month-wide range filtered to the first employee still gives 15.10, because the one
            // shift and the one day of leave both fall in it.
            string[] lines = Run(new Reports.EmployeeWeeklyActivity.EmployeeWeeklyActivityReportModel(), DefaultParameters.RangeBegin, new DateTime(2024, 3, 1),
                DefaultParameters.RangeEnd, new DateTime(2024, 3, 31), DefaultParameters.EmployeeFilter, Ann.ToString());
            AssertLine(lines, "Employee total", "15.10");
        }

        [Fact]
        public void WeeklyAvailabilityListsTheGridAndTheLeave()
        {
            string[] lines = Run(new Reports.EmployeeWeeklyAvailability.WeeklyAvailabilityGridReportModel(), DefaultParameters.RangeBegin, new DateTime(2024, 3, 1),
                DefaultParameters.RangeEnd, new DateTime(2024, 3, 31));
            // Both the availability row and the day of leave appear for a month-wide range.
            AssertLine(lines, "Monday", "09:00 - 12:00", "Not available");
            AssertLine(lines, "Wed 06/03/2024", "Annual Leave");
        }

        [Fact]
        public void HoursByDayAddsRosteredAndLeaveHoursOverTheWeek()
        {
            // The Kitchen filter takes in Bar, which sits under that department.
            string[] lines = Run(new Reports.HoursByDay.HoursByDayReportModel(), DefaultParameters.OnDate, Weekending, DefaultParameters.DepartmentFilter, Kitchen.ToString());
            // The shift's day has 7.50 rostered hours and no leave; over the week the day of leave
            // adds 7.60, so 7.50 + 7.60 = 15.10.
            AssertLine(lines, "Fri 08/03/2024", "7.50", "0.00", "7.50");
            AssertLine(lines, "Week", "7.50", "7.60", "15.10");
        }

        [Fact]
        public void AuthorisationsListsEarlyStartsOfTheTypeChosen()
        {
            // With this AuthorisationType the early start is listed, 08:30 against a scheduled
            // 09:00, 30 minutes; the late finish, approved by the same user, must be absent.
            string[] lines = Run(new Reports.Reports.Authorisations.AuthorisationReportModel(), DefaultParameters.Weekending, Weekending, "AuthorisationType", "1");
            AssertLine(lines, "boss");
            AssertLine(lines, "08/03/2024", "Ann Lee", "Early Start", "09:00", "08:30", "30");
            Assert.DoesNotContain(lines, l => l.Contains("Late Finish"));
        }

        [Fact]
        public void RosterVarianceSummaryComparesTheRosterWithItsTemplate()
        {
            string[] lines = Run(new Reports.Reports.RosterVarianceSummary.RosterVarianceSummaryReportModel(), DefaultParameters.OnDate, new DateTime(2024, 3, 8));
            // One shift of 7.50 hours in the roster against one of 4.00 in its template gives a
            // difference of 3.50.
            AssertLine(lines, "Fri 08/03/2024", "1", "7.50", "1", "4.00", "3.50");
        }

        [Fact]
        public void TAComplianceCountsTheSitesShiftsAndInvalidBreaks()
        {
            Report report = new Reports.Reports.TACompliance.TAComplianceReportModel();
            // A group report, yet the expected line is headed by the site, with its one shift
            // counted.
            Assert.True(report.IsGroupReport);
            string[] lines = Run(report, DefaultParameters.RangeBegin, new DateTime(2024, 3, 4), DefaultParameters.RangeEnd, Weekending);
            // Break 1 has a start and no end.
            Assert.Contains("Site  1  0  0  1", lines);
        }

        [Fact]
        public void PinNumbersListsEachEmployeesCard()
        {
            // The card number is expected beside the employee's name in last-name-first order.
            AssertLine(Run(new Reports.Reports.TimeAttendancePinNumbers.TimeAttendancePinNumbersReportModel()), "Lee, Ann", "4321");
        }

        [Fact]
        public void TimeAttendanceVarianceShowsClockedActualAndApprover()
        {
            // SecurityUserFilter narrows the report to shifts approved by the one user.
            string[] lines = Run(new Reports.Reports.TimeAttendanceVariance.TimeAttendanceVarianceReportModel(), DefaultParameters.Weekending, Weekending,
                DefaultParameters.SecurityUserFilter, Boss.ToString());
            // 7:30 scheduled (09:00-17:00 less 30 minutes); 9:15 actual (08:30-17:45): 105 minutes more.
            AssertLine(lines, "08/03/24", "09:00", "17:00", "09:05", "08:30", "17:45", "105", "boss");
        }

        [Fact]
        public void RosterTimeSheetAltByAreaListsTheAreasShifts()
        {
            Report report = new Reports.RosterTimesheetAlternate.RosterTimesheetsAltReportModel();
            // AreaFilter limits the timesheet to Bar, whose heading and shift line must both
            // appear.
            string[] lines = Run(report, DefaultParameters.Weekending, Weekending, DefaultParameters.AreaFilter, Bar.ToString());
            AssertLine(lines, "Bar");
            AssertLine(lines, "Fri 08/03", "Lee, Ann", "Bartender", "09:00", "17:00", "30");
        }

        [Fact]
        public void RosterVarianceListsShiftsBeyondTheAllowance()
        {
            // With an allowance of 29 minutes the shift is listed, having started 30 minutes early
            // (-30) and finished 45 late.
            AssertLine(Run(new Reports.RosterVariance.RosterVarianceReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.VarianceAmount, "29"),
                "Ann Lee", "08/03/24", "09:00", "17:00", "08:30", "17:45", "-30", "45");
            // With an allowance of 45 nothing at all is printed, so a variance equal to the
            // allowance does not count as beyond it.
            Assert.Empty(Run(new Reports.RosterVariance.RosterVarianceReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.VarianceAmount, "45"));
        }

        [Fact]
        public void ScheduledHoursGridsTheTemplatesWeek()
        {
            // The template filter reads the template's 09:00-13:00 shift, 4.0 hours for its day
            // and in total.
            string[] lines = Run(new Reports.ScheduledHours.ScheduledHoursReportModel(), DefaultParameters.RangeBegin, new DateTime(2024, 3, 4),
                DefaultParameters.RangeEnd, Weekending, DefaultParameters.RosterTemplateFilter, Template.ToString());
            AssertLine(lines, "Employee", "Mon", "Fri", "Sun", "Total");
            Assert.Contains("Ann Lee  4.0  4.0", lines);
            // Without the filter the dated roster's 7.5-hour shift is read instead.
            string[] dated = Run(new Reports.ScheduledHours.ScheduledHoursReportModel(), DefaultParameters.RangeBegin, new DateTime(2024, 3, 4), DefaultParameters.RangeEnd, Weekending);
            Assert.Contains("Ann Lee  7.5  7.5", dated);
        }

        [Fact]
        public void UnionFeesCountTheWeeksOfTheMonthToDate()
        {
            // ModeOption "1" gives the month-to-date layout that the heading check confirms.
            string[] lines = Run(new Reports.UnionFees.UnionFeeSummaryReportModel(), DefaultParameters.Weekending, Weekending, Reports.UnionFees.UnionFeeSummaryReportModel.ModeOption, "1");
            AssertLine(lines, "Month to date");
            // The weekly fee of 5 and a month-to-date amount of 10, two weeks' fees, are formatted
            // as currency in the current culture.
            AssertLine(lines, "Lee, Ann", "Union Fee", (5m).ToString("C"), (10m).ToString("C"));
        }

        [Fact]
        public void WageAnalysisSummaryGivesTheWagesShareOfRevenue()
        {
            // Counting productive hours only: wages of 150 and 200, 7.50 rostered and 9.25 worked
            // hours (08:30-17:45), no leave, revenue of 1000, and 200 / 1000 = 20.0%.
            string[] lines = Run(new Reports.WageAnalysisSummary.WageAnalysisSummaryReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.ProductiveHoursOnly, true);
            AssertLine(lines, "Bar", (150m).ToString("C"), (200m).ToString("C"), "7.50", "9.25", "0.00", (1000m).ToString("C"), (0.2m).ToString("0.0%"));
            // Without that option the paid leave joins the hours.
            lines = Run(new Reports.WageAnalysisSummary.WageAnalysisSummaryReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.ProductiveHoursOnly, false);
            // Ann's 7.6 hours of paid leave in Bar; none in Bakery, whose one day of leave (Cy's 8 hours) is cancelled.
            AssertLine(lines, "Bar", "9.25", "7.60");
            // Assert.Contains needs the whole line, with fields joined by two spaces, so Bakery
            // must print zeros in every column.
            Assert.Contains(string.Join("  ", "Bakery", (0m).ToString("C"), (0m).ToString("C"), "0.00", "0.00", "0.00", (0m).ToString("C")), lines);
        }

        [Fact]
        public void WeeklyRevenueGivesTheAreasDays()
        {
            // With no parameters the class's weekending is used, so the day columns run through
            // the week that ends on that day.
            string[] lines = Run(new Reports.WeeklyRevenue.WeeklyRevenueReportModel());
            AssertLine(lines, "Fri 08", "Sun 10");
            // The 1000 of revenue appears twice on Bar's line, for its day and again as the total.
            AssertLine(lines, "Bar", "1,000.00", "1,000.00");
        }

        [Fact]
        public void WeeklyScheduleGroupsByDepartment()
        {
            // Grouping by Department heads the shift with Kitchen, the department above Bar.
            string[] lines = Run(new Reports.WeeklySchedule.WeeklyScheduleReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.GroupByField, "Department");
            AssertLine(lines, "Kitchen");
            // 7.50 is the shift's hours after its 30-minute break.
            AssertLine(lines, "Fri 08/03", "Ann Lee", "Bar", "Bartender", "09:00", "17:00", "30", "7.50");
        }

        [Fact]
        public void WeeklyScheduleGridShowsShiftsLeaveAndAvailability()
        {
            // Each option is passed as the string "true"; together they make the grid show the
            // availability, the leave, the shift with its break in brackets and the week's hours.
            string[] lines = Run(new Reports.WeeklyScheduleGrid.WeeklyScheduleGridReportModel(), DefaultParameters.Weekending, Weekending, DefaultParameters.ShowBreaks, "true",
                DefaultParameters.IncludeLeave, "true", DefaultParameters.IncludeAvailability, "true", DefaultParameters.ShowWeeklyHours, "true");
            AssertLine(lines, "Ann Lee", "N/A 09:00-12:00", "Annual Leave", "09:00-17:00 Bar (12:00-12:30)", "7.5");
        }

        [Fact]
        public void RosterTimesheetGroupsTheDaysShiftsWithTheHoliday()
        {
            // The public holiday on the shift's day is named beside that day's heading.
            string[] lines = Run(new Reports.RosterTimesheet.RosterTimeSheetReportModel(), DefaultParameters.Weekending, Weekending);
            AssertLine(lines, "Friday 8 March 2024", "Show Day");
            AssertLine(lines, "Bar", "Ann Lee", "09:00", "17:00", "30");
        }
    }
}
