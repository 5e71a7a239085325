/*
 * Runs report models, filters and presenters against one Workforce database that every test
 * shares. The lazy Install creates that database on the first read of database.Value, so it always
 * runs before any report code. Install also seeds a group, a site, the Kitchen department, the Bar
 * area and the employee Ann Lee, and registers configuration, security and the area manager in
 * IoC. Each test adds its own rows with Execute, drives a report through its model, ActiveReport
 * or presenter, and asserts on the rows, list items or grid cells it produced. Views are wrapped
 * by Closing so they return without user input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DataDynamics.ActiveReports;
using RENDALOR.Database.Core;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using Workforce.Reports.Reports.RosterCostVariance;
using Workforce.Tests.Helpers;
using WorkforceUpgrade.DLL;
using RENDALOR.Configuration;
using RENDALOR.Security;
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Reports.DeviceTimeAuditLog;
using Workforce.Reports.Reports.RosterCostStatus;
using Workforce.Reports.RosterPlanner;
using WorkforceManagement.Core;
using Xunit;

namespace Workforce.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Lazy's default thread-safe mode runs Install at most once per run, on the first read of
        /// Value, even when tests start in parallel. If Install throws, that exception is cached
        /// and rethrown to every later test.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Kitchen = Guid.NewGuid(), Bar = Guid.NewGuid(), Ann = Guid.NewGuid();

        /// <summary>The Workforce database installed by WorkforceUpgradeDLL on the stand-in, with a site, its department
        /// (Kitchen) and area (Bar), and one employee.</summary>
        private static string Install()
        {
            // The chained assignment stores the new connection string in
            // BaseDBManager.GlobalConnectionString before any seed row is written, for the
            // managers below that are created without one.
            string cs = BaseDBManager.GlobalConnectionString = SqlStandIn.InstallWorkforce("Reports");
            // SuperAreaId builds the chain Group, Site, Kitchen, Bar. Group has no SiteId, the
            // other three belong to Site, and all four share GroupId Group.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), " +
                "(@Kitchen, @Site, 'Kitchen', @Site, @Group), (@Bar, @Kitchen, 'Bar', @Site, @Group)");
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            // CalendarId comes from a scalar subquery over Calendar. SQL Server raises an error if
            // that table holds more than one row and stores NULL if it holds none.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar))");
            // Site's target is 25 per cent wage cost over 1080 operational minutes (18 hours) from
            // a 06:00 start of day, the start from which the planner test counts its hour columns.
            Execute(cs, "INSERT INTO SiteTarget (Id, AreaId, TargetWageCostPercentage, OperationalMinutes, AreaStartOfDay) VALUES (NEWID(), @Site, 25, 1080, '1900-01-01 06:00')");
            var configuration = new BaseConfiguration();
            // The array alternates key and value. Pairing each element with its index and grouping
            // by index / 2 puts elements 0 and 1 together, then 2 and 3, and so on. Each group's
            // First is the switch name, cast to string, and its Last is the value.
            // OnCostPercentage 10 feeds the cost status figure, and the three colours are the ones
            // the planner test expects in its cells.
            foreach (var setting in new object[] { SiteSettingConfigSwitches.GroupId, Group, SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday, SiteSettingConfigSwitches.OnCostPercentage, 10m, SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(2024, 1, 7),
                SiteSettingConfigSwitches.WorkingColour, Color.Green.ToArgb(), SiteSettingConfigSwitches.BreakColour, Color.Yellow.ToArgb(), SiteSettingConfigSwitches.PaidBreakColour, Color.Blue.ToArgb() }
                .Select((v, i) => new { v, i }).GroupBy(o => o.i / 2, o => o.v))
                configuration.SetProperty((string)setting.First(), setting.Last());
            // Later tests resolve this configuration and the area manager from IoC to hand to
            // presenters, so both must be registered before any test body needs them.
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);
            var security = new SecurityManager(new WorkforcePermissionDictionary());
            security.SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey));
            IoC.Configure.RegisterInstance(security);
            IoC.Configure.RegisterInstance<IAreaManager>(new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs));
            return cs;
        }

        /// <summary>A dialog that closes as soon as it is shown.</summary>
        private static T Closing<T>(T view) where T : Form
        {
            // Closing from the Shown handler lets the presenter display the form and get control
            // back with no user input.
            view.Shown += (sender, e) => view.Close();
            return view;
        }

        /// <summary>
        /// Runs one batch with the five fixed ids bound by name, plus any extra values. Extra
        /// values must come as name, value pairs, because the loop reads all[i] as a name and all[i
        /// + 1] as its value.
        /// </summary>
        private static void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                // Every command gets all five fixed parameters whether its SQL uses them or not,
                // and SQL Server ignores the unused ones.
                object[] all = new object[] { "@Group", Group, "@Site", Site, "@Kitchen", Kitchen, "@Bar", Bar, "@Ann", Ann }.Concat(values).ToArray();
                for (int i = 0; i < all.Length; i += 2)
                    command.Parameters.AddWithValue((string)all[i], all[i + 1]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void RosterCostVarianceReportReadsTheWeeksShiftsThroughItsProcedure()
        {
            Guid roster = Guid.NewGuid();
            DateTime weekending = new DateTime(2024, 3, 10);
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending)", "@Roster", roster, "@Weekending", weekending);
            // Ann's Friday 8 March shift is scheduled 09:00 to 17:00 less a 30-minute break, which
            // is 7.5 hours. The actual 09:00 to 18:00 with no break is 9 hours. At the applied
            // rate of 20 these cost 150 and 180.
            Execute(database.Value, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, ActualStartTime, ActualEndTime, AppliedWageRate) " +
                "VALUES (NEWID(), @Roster, @Ann, '2024-03-08', '2024-03-08 09:00', '2024-03-08 17:00', '2024-03-08 12:00', '2024-03-08 12:30', '2024-03-08 09:00', '2024-03-08 18:00', 20)", "@Roster", roster);

            Report report = new RosterCostVarianceReportModel();
            // The model asks for the area filter and no other.
            Assert.Equal(new[] { DefaultFilters.AreaFilter }, report.Filters);
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, weekending);
            // The area filter parameter takes the area id as a string, not as a Guid.
            report.ReportParameters.SetParameter(DefaultParameters.AreaFilter, Bar.ToString());
            report.ReportParameters.SetParameter(DefaultParameters.SortByField, "Employee");
            // ReportObject is the ActiveReport type, built here with the model as its only
            // constructor argument.
            var activeReport = (ActiveReport)Activator.CreateInstance(report.ReportObject, report);
            // Only the report-start event is raised, with no rendering. The test relies on it
            // filling DataSource with a DataTable.
            activeReport.RaiseReportStart();

            // Single fails unless the week yields exactly one row, Ann's Friday shift.
            DataRow row = ((DataTable)activeReport.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Bar", "Friday", "Ann Lee" }, new[] { row["Area"], row["Day"], row["Employee"] });
            // Convert.ToDecimal compares the figures as decimals whatever numeric type each column
            // holds.
            Assert.Equal(new[] { 7.5m, 9m, 150m, 180m }, new[] { "Schedule Hours", "Actual Hours", "Scheduled Cost", "Actual Cost" }.Select(c => Convert.ToDecimal(row[c])));
        }

        [Fact]
        public void AreaFilterListsTheActiveAreasOfTheSite()
        {
            string cs = database.Value;
            // This inserts an inactive area under Kitchen at the same site, which the filter must
            // leave out.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId, IsActive) VALUES (NEWID(), @Kitchen, 'Closed', @Site, @Group, 0)");
            var parameters = new ReportParameters();
            parameters.SetParameter(DefaultParameters.SiteId, Site);

            var areas = DefaultFilters.AreaFilter.Retrieve(parameters);

            // Only Bar comes back: neither the inactive Closed area nor Group, Site or Kitchen.
            Assert.Equal(new[] { "Bar" }, areas.Select(o => o.Description));
            Assert.Equal(Bar, areas.Single().Id);
        }

        [Fact]
        public void DeviceTimeAuditListsTheEmployeesChangesInTheRange()
        {
            // Two audit rows for Ann in Bar: a change at 09:05 on 2 April, and a row with no times
            // on 5 April, which is after the range.
            Execute(database.Value, "INSERT INTO AuditTAAdjustments (Id, AuditDateTime, AreaId, EmployeeId, InitialStartTime, InitialEndTime, AdjStartTime, AdjEndTime) " +
                "VALUES (NEWID(), '2024-04-02 09:05', @Bar, @Ann, '2024-04-02 09:00', '2024-04-02 17:00', '2024-04-02 09:05', '2024-04-02 17:00'), (NEWID(), '2024-04-05 09:00', @Bar, @Ann, NULL, NULL, NULL, NULL)");
            Report report = new DeviceTimeAuditLogModel();
            report.ReportParameters.SetParameter(DefaultParameters.RangeBegin, new DateTime(2024, 4, 1));
            // RangeEnd is the start of 2 April, and exactly one item must still come back.
            report.ReportParameters.SetParameter(DefaultParameters.RangeEnd, new DateTime(2024, 4, 2));
            report.ReportParameters.SetParameter(DefaultParameters.EmployeeFilter, Ann.ToString());
            var view = Closing(new DeviceTimeAuditView());

            new DeviceTimeAuditLogPresenter(view, new TimeAttendanceAuditDbManager()).Execute(report);

            ListViewItem item = view.Items.Cast<ListViewItem>().Single();
            // Sub-item 1 holds the employee's full name and sub-item 2 the area description.
            Assert.Equal(new[] { "Ann Lee", "Bar" }, new[] { item.SubItems[1].Text, item.SubItems[2].Text });
        }

        [Fact]
        public void RosterCostStatusShowsTheDaysWageCostShareOfRevenue()
        {
            DateTime friday = new DateTime(2024, 5, 10);
            // @Stream is a new revenue stream of Site. Revenue of 1000 and wages of 200 at 10:00
            // both fall on Friday 10 May, in the week ending Sunday 12 May.
            Execute(database.Value, "INSERT INTO RevenueStream (Id, SiteId) VALUES (@Stream, @Site); INSERT INTO Revenue (RevStreamID, DateTime, ActualsInd, Amount) VALUES (@Stream, @Friday, 1, 1000); " +
                "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES (@Weekending, @Group, @Bar, '2024-05-10 10:00', 1, 200, @Ann)",
                "@Stream", Guid.NewGuid(), "@Friday", friday, "@Weekending", friday.AddDays(2));
            Report report = new RosterCostStatusReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, new DateTime(2024, 5, 12));
            report.ReportParameters.SetParameter(DefaultParameters.Explanation, "Status");
            var view = Closing(new RosterCostStatusView());

            // Worked figure: 200 of wages plus the 10 per cent on-cost from Install is 220, and
            // 220 / 1000 gives the 22.00% asserted below.
            new RosterCostStatusPresenter(view, IoC.Resolve<IConfiguration>(), IoC.Resolve<IAreaManager>(), new AreaHourlyWagesDbManager(), new SiteTargetDbReader(database.Value)).Execute(report);

            // The row is found by its caption in cell 0. With weeks starting Monday, Friday 10 May
            // is the fifth day, in cell 5.
            DataGridViewRow row = view.Grid.Rows.Cast<DataGridViewRow>().Single(o => (string)o.Cells[0].Value == "Wage Cost % (actual)");
            Assert.Equal("22.00%", row.Cells[5].Value);
        }

        [Fact]
        public void RosterPlannerDrawsTheWeeksShiftsOverTheTradingHours()
        {
            Guid roster = Guid.NewGuid();
            // The shift falls on Friday 14 June, in the week ending Sunday 16 June: 09:00 to 17:00
            // with a break from 12:00 to 12:30.
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, '2024-06-16'); " +
                "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1) " +
                "VALUES (NEWID(), @Roster, @Ann, '2024-06-14', '2024-06-14 09:00', '2024-06-14 17:00', '2024-06-14 12:00', '2024-06-14 12:30')", "@Roster", roster);
            Report report = new RosterPlannerReportModel();
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, new DateTime(2024, 6, 16));
            var view = Closing(new RosterPlannerView());

            new RosterPlannerPresenter(view, IoC.Resolve<IConfiguration>(), new SiteTargetDbReader(database.Value), new RosterDetailDbManager(), new AreaHourlyWagesDbManager(),
                IoC.Resolve<IAreaManager>(), new RosterDbManager(), new HourlyRevenueDbManager(), new EmployeeTypeDbManager(), SecurityUser.SupportUser).Execute(report);

            // The shift row is the only one whose cell 0 holds Ann's name. An unpainted cell's
            // BackColor is Color.Empty, whose ARGB is 0. Green and yellow are the WorkingColour
            // and BreakColour set in Install.
            DataGridViewRow shift = view.Grid.Rows.Cast<DataGridViewRow>().Single(o => (string)o.Cells[0].Value == "Ann Lee");
            // Columns from 06:00: 08:00 is free, 09:00 worked, 12:00 the break.
            Assert.Equal(new[] { 0, Color.Green.ToArgb(), Color.Yellow.ToArgb() }, new[] { 3, 4, 7 }.Select(i => shift.Cells[i].Style.BackColor.ToArgb()));
        }
    }
}
