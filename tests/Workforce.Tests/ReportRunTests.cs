/*
 * Runs reports the way the program does and checks either their pages or the grids of their own
 * views. Install seeds one shared database on first use of the lazy field. It then sets up the
 * program's container, registers the support user and a site configuration: the group, a Monday
 * week start, 10 per cent on-costs and a roster cycle start. Display sets the group, runs the
 * report through ReportViewerPresenter in a viewer that closes itself, and returns the viewer.
 * Tests that add rows use their own weeks, offset from the shared weekending, so their data stays
 * out of other tests' totals.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Reports.Core;
using Workforce.Reports.EmployeeDetails;
using Workforce.Reports.EmployeeGrossToNet;
using Workforce.Reports.Reports.ActualsToScheduledVariance;
using Workforce.Reports.Reports.RosterCostStatus;
using Workforce.Reports.Reports.RosterCostVariance;
using Workforce.Reports.RosterPlanner;
using Workforce.Tests.Helpers;
using WorkforceManagement;
using WorkforceManagement.Reports.Core;
using WorkforceManagement.Views.ReportViewer;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>Reports run as the program runs them: through ReportModel's ReportViewerPresenter and WorkforceManagement's viewer, with the
    /// program's container, on a database installed by WorkforceUpgradeDLL (its report procedures included).</summary>
    public class ReportRunTests
    {
        /// <summary>
        /// Built on first use by any test, so all tests in the class share its rows and keep their
        /// own apart by week.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Kitchen = Guid.NewGuid(), Bar = Guid.NewGuid(), Floor = Guid.NewGuid(), Ann = Guid.NewGuid(), Bob = Guid.NewGuid();
        /// <summary>
        /// Friday is two days before the weekending and is the day of the first shifts.
        /// </summary>
        private static readonly DateTime Weekending = new DateTime(2024, 3, 10), Friday = new DateTime(2024, 3, 8);

        /// <summary>A site with its department (Kitchen) and areas (Bar, Floor), two employees, and the week's roster of Bar:
        /// Ann 09:00-17:00 (30 minutes' break) on Friday, worked 09:00-18:00, and 10:00-14:00 on Saturday as
        /// rostered; Bob 17:00-23:00 on Friday, worked 17:15-23:00.</summary>
        private static string Install()
        {
            string cs = SqlStandIn.InstallWorkforce("ReportRuns");
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), " +
                "(@Kitchen, @Site, 'Kitchen', @Site, @Group), (@Bar, @Kitchen, 'Bar', @Site, @Group), (@Floor, @Kitchen, 'Floor', @Site, @Group)");
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar)), (@Bob, @Group, @Group, 'Bob', 'Day', '2 High St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar))");
            Guid roster = Guid.NewGuid();
            Execute(cs, "INSERT INTO SiteTarget (Id, AreaId, TargetWageCostPercentage, OperationalMinutes, AreaStartOfDay) VALUES (NEWID(), @Site, 25, 1080, '1900-01-01 06:00')");
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending)", "@Roster", roster, "@Weekending", Weekending);
            // Hours are given as numbers: 9 and 17 mean 09:00 and 17:00. Only this shift has the
            // 12:00-12:30 break, so it is 7:30 rostered, while 09:00-18:00 worked counts as 9:00.
            Shift(cs, roster, Ann, Friday, 9, 17, 9, 18, true);
            Shift(cs, roster, Ann, Friday.AddDays(1), 10, 14, 10, 14, false);
            // 17.25 is a quarter past five, so the second employee started 15 minutes late.
            Shift(cs, roster, Bob, Friday, 17, 23, 17.25, 23, false);
            // Set before the container is configured, so the program's services read the installed
            // database.
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            // The support user is registered as the current user, with its group's access key as
            // the security token.
            IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey));
            // Loaded from the database, then given the test's settings, then registered as the
            // program's configuration.
            var configuration = new WorkforceDatabaseConfiguration(cs, Group);
            configuration.Load();
            configuration.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            configuration.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            // The on-cost of 10 per cent is why the cost summary test expects 200 of wages to show
            // as 220.
            configuration.SetProperty(SiteSettingConfigSwitches.OnCostPercentage, 10m);
            configuration.SetProperty(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(2024, 1, 7));
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);
            return cs;
        }

        /// <summary>
        /// start, end, actualStart and actualEnd are hours after midnight of day. The break, when
        /// asked for, runs 12:00-12:30. Every shift gets an applied wage rate of 20, which the cost
        /// variance test multiplies by.
        /// </summary>
        private static void Shift(string cs, Guid roster, Guid employee, DateTime day, double start, double end, double actualStart, double actualEnd, bool halfHourBreak)
        {
            Execute(cs, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, ActualStartTime, ActualEndTime, AppliedWageRate) " +
                "VALUES (NEWID(), @Roster, @Employee, @Day, @Start, @End, @BreakStart, @BreakEnd, @ActualStart, @ActualEnd, 20)",
                "@Roster", roster, "@Employee", employee, "@Day", day, "@Start", day.AddHours(start), "@End", day.AddHours(end),
                "@BreakStart", halfHourBreak ? (object)day.AddHours(12) : DBNull.Value, "@BreakEnd", halfHourBreak ? (object)day.AddHours(12.5) : DBNull.Value,
                "@ActualStart", day.AddHours(actualStart), "@ActualEnd", day.AddHours(actualEnd));
        }

        private static void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                // Shared ids come first, then the caller's pairs; values must come in name and
                // value pairs.
                object[] all = new object[] { "@Group", Group, "@Site", Site, "@Kitchen", Kitchen, "@Bar", Bar, "@Floor", Floor, "@Ann", Ann, "@Bob", Bob }.Concat(values).ToArray();
                for (int i = 0; i < all.Length; i += 2)
                    command.Parameters.AddWithValue((string)all[i], all[i + 1]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A dialog that closes as soon as it is shown.</summary>
        private static T Closing<T>(T view) where T : Form
        {
            // Closing on Shown keeps the test from waiting on a user; returning the same view lets
            // the call sit inside an expression.
            view.Shown += (sender, e) => view.Close();
            return view;
        }

        /// <summary>Runs the report in the viewer and gives the viewer, its pages in Document.</summary>
        private static ReportViewerView Display(Report report)
        {
            // Reading Value installs the database the first time.
            BaseDBManager.GlobalConnectionString = database.Value;
            // Only the group is set here; each test sets the week and any filters itself.
            report.ReportParameters.SetParameter(DefaultParameters.GroupId, Group);
            ReportViewerView viewer = Closing(new ReportViewerView());
            new ReportViewerPresenter(viewer).Display(report);
            return viewer;
        }

        [Fact]
        public void ActualsToScheduledVarianceTotalsEachEmployeeAndAreaInHoursAndMinutes()
        {
            Report report = new ActualsToScheduledVarianceReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, Weekending);
            report.ReportParameters.SetParameter(DefaultParameters.GroupByField, 1);

            // Single also asserts that the report fits on one page.
            var lines = Display(report).Document.Pages.Single().Lines;

            // Bob first (Day before Lee); Ann: 7:30 + 4:00 rostered, 9:00 + 4:00 worked.
            Assert.Equal(new[] { "Employee Totals:  Scheduled:  6:00  Actual:  5:45  Variance:  -0:15", "Employee Totals:  Scheduled:  11:30  Actual:  13:00  Variance:  1:30" },
                lines.Where(l => l.Trim().StartsWith("Employee Totals")).Select(l => l.Trim()));
            // Bar's totals add both employees: 6:00 + 11:30 = 17:30 scheduled, 5:45 + 13:00 =
            // 18:45 actual, and a variance of 1:15.
            Assert.Contains(" Bar Totals:  Scheduled:  17:30  Actual:  18:45  Variance:  1:15", lines);
            // Employee headers are indented by five spaces, and the one sorted first by last name
            // comes first.
            Assert.True(lines.IndexOf("     Employee:  Day, Bob") < lines.IndexOf("     Employee:  Lee, Ann"));
            // The date, times and breaks in the output formats of the report's resources.
            Assert.Contains("08/03/2024  09:00  17:00  12:00  12:30  7:30", lines);
        }

        [Fact]
        public void ActualsToScheduledVarianceNotGroupedByAreaPrintsAnEmployeeOnceWithHerShiftsInTwoAreas()
        {
            // Five weeks on, so these rows are the only ones in their week.
            DateTime weekending = Weekending.AddDays(35);
            Guid bar = Guid.NewGuid(), floor = Guid.NewGuid();
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@BarRoster, @Bar, @Weekending), (@FloorRoster, @Floor, @Weekending)", "@BarRoster", bar, "@FloorRoster", floor, "@Weekending", weekending);
            // In Bar, 09:00-17:00 scheduled and worked, 8:00; in Floor, 10:00-14:00 scheduled but
            // worked until 15:00, 4:00 against 5:00.
            Shift(database.Value, bar, Ann, weekending.AddDays(-2), 9, 17, 9, 17, false);
            Shift(database.Value, floor, Ann, weekending.AddDays(-1), 10, 14, 10, 15, false);
            Report report = new ActualsToScheduledVarianceReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, weekending);
            // With GroupByField 0, the two areas' shifts must print under one employee header with
            // one total line.
            report.ReportParameters.SetParameter(DefaultParameters.GroupByField, 0);

            var lines = Display(report).Document.Pages.Single().Lines;

            Assert.Single(lines, "     Employee:  Lee, Ann");
            // 8:00 + 4:00 = 12:00 scheduled, 8:00 + 5:00 = 13:00 actual, variance 1:00.
            Assert.Equal("Employee Totals:  Scheduled:  12:00  Actual:  13:00  Variance:  1:00", lines.Single(l => l.Trim().StartsWith("Employee Totals")).Trim());
        }

        [Fact]
        public void RosterCostSummaryOfTheRosterShowsTheAreasWagesWithOnCosts()
        {
            // Wage rows for Bar at 10:00 on the shared week's Friday, 200 with ActualsIndicator 1
            // and 150 with 0.
            Execute(database.Value, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES (@Weekending, @Group, @Bar, @Hour, 1, 200, @Ann), (@Weekending, @Group, @Bar, @Hour, 0, 150, @Ann)",
                "@Weekending", Weekending, "@Hour", Friday.AddHours(10));
            // The roster is built in memory, not read from the database; its area and week show in
            // the report's heading line.
            var roster = new Roster { Id = Guid.NewGuid(), Weekending = Weekending, Area = new Area { Id = Bar, Description = "Bar", SuperAreaId = Kitchen, SiteId = Site, GroupId = Group } };
            BaseDBManager.GlobalConnectionString = database.Value;

            // ReportGenerator comes from the container configured in Install.
            Report report = IoC.Resolve<ReportGenerator>().RosterCostSummary(roster);
            ReportViewerView viewer = Display(report);
            var lines = viewer.Document.Pages.Single().Lines;

            // The viewer's caption is the report's title.
            Assert.Equal("Roster Cost Summary Report", viewer.Text);
            Assert.Contains("Bar, week ending " + Weekending.ToString("d"), lines);
            // Wages 200 actual, 150 forecast; with on-costs of 10 per cent.
            Assert.Equal("Actual  0.00  200.00  220.00  0.00%  0.00", lines[lines.IndexOf("Area:  Bar") + 1]);
            // The two lines after the area heading are actual then forecast, each with on-costs
            // added: 200 × 1.10 = 220 and 150 × 1.10 = 165.
            Assert.Equal("F/Cast  0.00  150.00  165.00  0.00%", lines[lines.IndexOf("Area:  Bar") + 2]);
        }

        [Fact]
        public void RosterCostVarianceShowsEachShiftsAndTheAreasVariance()
        {
            Report report = new RosterCostVarianceReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, Weekending);
            // Sorted by employee, the rows come as the first employee's two shifts, then the
            // second employee's shift, then the totals.
            report.ReportParameters.SetParameter(DefaultParameters.SortByField, "Employee");

            // Only shift and total lines are kept, picked out by how they start; headings are
            // dropped.
            string[] rows = Display(report).Document.Pages.Single().Lines.Where(l => l.StartsWith("Ann Lee") || l.StartsWith("Bob Day") || l.StartsWith("Totals for:")).ToArray();

            // Var. Hours and Var. Cost at 20 an hour: Ann worked 1.5 hours more on Friday and as rostered on Saturday, Bob 15 minutes less.
            Assert.Equal(4, rows.Length);
            Assert.EndsWith("  1.50  30.00", rows[0]);
            Assert.EndsWith("  0.00  0.00", rows[1]);
            Assert.EndsWith("  -0.25  -5.00", rows[2]);
            // Totals: 1.50 + 0.00 - 0.25 = 1.25 hours and 30 + 0 - 5 = 25 in cost.
            Assert.EndsWith("  1.25  25", rows[3]);
        }

        [Fact]
        public void EmployeeDetailsShowsTheEmployeesTypeAndWageRate()
        {
            // A wage rate with one level of 24.5, and an employee type on that rate given to the
            // first employee with IsFirst set.
            Execute(database.Value, "INSERT INTO WageRate (ID, Description) VALUES (@Rate, 'Hospitality'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@Level, @Rate, 'Level 2', 24.5); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID) VALUES (@Type, 'Casual', @Rate); INSERT INTO EmployeeEmployeeType (EmployeeId, EmployeeTypeID, WageRateDetailID, IsFirst) VALUES (@Ann, @Type, @Level, 1)",
                "@Rate", Guid.NewGuid(), "@Level", Guid.NewGuid(), "@Type", Guid.NewGuid());
            Report report = new EmployeeDetailsReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.EmployeeFilter, Ann.ToString());

            // Assert.Contains needs the whole line, so Base Rate is expected to print with no
            // value.
            Assert.Contains("Employee Type:  Casual  Wage Rate:  24.5  Base Rate:", Display(report).Document.Pages.Single().Lines);
        }

        [Fact]
        public void RosterCostStatusRunsThroughItsPresenterWithTheReportsExplanation()
        {
            // Wages for the following week, so this test's 55 stays apart from the summary test's
            // rows.
            Execute(database.Value, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES (@Weekending, @Group, @Bar, @Hour, 1, 55, @Bob)",
                "@Weekending", Weekending.AddDays(7), "@Hour", Friday.AddDays(7).AddHours(10));
            var view = Closing(new RosterCostStatusView());
            // Registered so that the report fills this very instance, whose grid the test reads
            // afterwards.
            IoC.Configure.RegisterInstance(view);
            Report report = new RosterCostStatusReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, Weekending.AddDays(7));

            ReportViewerView viewer = Display(report);

            // No pages are rendered, because the report's output goes to its own view's grid.
            Assert.Null(viewer.Document);
            // After the run, the report's title is stored as its Explanation parameter.
            Assert.Equal(report.ReportTitle, report.ReportParameters.GetObject(DefaultParameters.Explanation));
            DataGridViewRow wages = view.Grid.Rows.Cast<DataGridViewRow>().Single(o => (string)o.Cells[0].Value == "Wages (actual)");
            // Column 5 of the actual wages row holds the week's 55.
            Assert.Equal(55m, Convert.ToDecimal(wages.Cells[5].Value));
        }

        /// <summary>The week's scheduled (0) or actual (1) wages of Bar (100) and Floor (30).</summary>
        private static void Wages(DateTime weekending, int actuals)
        {
            // Both rows fall at 10:00 on the day two days before the given weekending, Bar with
            // 100 and Floor with 30.
            Execute(database.Value, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES " +
                "(@Weekending, @Group, @Bar, @Hour, @Actuals, 100, @Ann), (@Weekending, @Group, @Floor, @Hour, @Actuals, 30, @Bob)", "@Weekending", weekending, "@Hour", weekending.AddDays(-2).AddHours(10), "@Actuals", actuals);
        }

        [Fact]
        public void RosterPlannerGroupedByAreaShowsTheAreasWagesForTheWeek()
        {
            // Two weeks on, apart from other tests' rows.
            DateTime weekending = Weekending.AddDays(14);
            Guid bar = Guid.NewGuid(), floor = Guid.NewGuid();
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@BarRoster, @Bar, @Weekending), (@FloorRoster, @Floor, @Weekending)", "@BarRoster", bar, "@FloorRoster", floor, "@Weekending", weekending);
            Shift(database.Value, bar, Ann, weekending.AddDays(-2), 9, 17, 9, 17, false);
            Shift(database.Value, floor, Bob, weekending.AddDays(-2), 10, 14, 10, 14, false);
            // Scheduled wages for both areas: Bar 100 + Floor 30 = 130.
            Wages(weekending, 0);
            var view = Closing(new RosterPlannerView());
            IoC.Configure.RegisterInstance(view);
            Report report = new RosterPlannerReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, weekending);
            // GroupByArea is passed as the string "True".
            report.ReportParameters.SetParameter(DefaultParameters.GroupByArea, "True");

            Display(report);

            // The first column of the grid must hold the line with the week's total across both
            // areas.
            Assert.Contains("Wages for the week: 130.00", view.Grid.Rows.Cast<DataGridViewRow>().Select(o => o.Cells[0].Value));
        }

        [Fact]
        public void RosterCostStatusOfAnAreaShowsThatAreasWages()
        {
            // Three weeks on; this time the wages are actual ones.
            DateTime weekending = Weekending.AddDays(21);
            Wages(weekending, 1);
            var view = Closing(new RosterCostStatusView());
            IoC.Configure.RegisterInstance(view);
            Report report = new RosterCostStatusReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, weekending);
            // The Floor filter leaves out Bar's 100, so only Floor's 30 appears, formatted in
            // column 8.
            report.ReportParameters.SetParameter(DefaultParameters.AreaFilter, Floor.ToString());

            Display(report);

            DataGridViewRow wages = view.Grid.Rows.Cast<DataGridViewRow>().Single(o => (string)o.Cells[0].Value == "Wages (actual)");
            Assert.Equal("30.00", wages.Cells[8].Value);
        }

        [Fact]
        public void AReportWithoutRowsIsCancelledAndShowsNoPage()
        {
            Report report = new EmployeeGrossNetReportModel();
            // Ten weeks before the seeded week, where no rows exist.
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, Weekending.AddDays(-70));

            // A report with no rows is cancelled, so the viewer's document has no pages.
            Assert.Empty(Display(report).Document.Pages);
        }
    }
}
