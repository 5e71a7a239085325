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
using Xunit;

namespace Workforce.Tests
{
    public class ReportTests
    {
        private static readonly Lazy<string> database = new Lazy<string>(Install);
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Kitchen = Guid.NewGuid(), Bar = Guid.NewGuid(), Ann = Guid.NewGuid();

        /// <summary>The Workforce database installed by 020 on the stand-in, with a site, its department
        /// (Kitchen) and area (Bar), and one employee.</summary>
        private static string Install()
        {
            string master = SqlStandIn.ConnectionString("master") + ";Persist Security Info=True";
            var e = new DoWorkEventArgs(null);
            new UpgradeWorker(new SqlConnection(master)).RunUpgrade(new BackgroundWorker { WorkerReportsProgress = true }, ref e, new WorkforceDbSchema(), "Reports");
            Assert.Equal(true, e.Result);
            string cs = new SqlConnectionStringBuilder(master) { InitialCatalog = "Reports" }.ToString();
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), " +
                "(@Kitchen, @Site, 'Kitchen', @Site, @Group), (@Bar, @Kitchen, 'Bar', @Site, @Group)");
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar))");
            return cs;
        }

        private static void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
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
            BaseDBManager.GlobalConnectionString = database.Value;
            Guid roster = Guid.NewGuid();
            DateTime weekending = new DateTime(2024, 3, 10);
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending)", "@Roster", roster, "@Weekending", weekending);
            Execute(database.Value, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, ActualStartTime, ActualEndTime, AppliedWageRate) " +
                "VALUES (NEWID(), @Roster, @Ann, '2024-03-08', '2024-03-08 09:00', '2024-03-08 17:00', '2024-03-08 12:00', '2024-03-08 12:30', '2024-03-08 09:00', '2024-03-08 18:00', 20)", "@Roster", roster);

            Report report = new RosterCostVarianceReportModel();
            Assert.Equal(new[] { DefaultFilters.AreaFilter }, report.Filters);
            report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
            report.ReportParameters.SetParameter(DefaultParameters.Weekending, weekending);
            report.ReportParameters.SetParameter(DefaultParameters.AreaFilter, Bar.ToString());
            report.ReportParameters.SetParameter(DefaultParameters.SortByField, "Employee");
            var activeReport = (ActiveReport)Activator.CreateInstance(report.ReportObject, report);
            activeReport.RaiseReportStart();

            DataRow row = ((DataTable)activeReport.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Bar", "Friday", "Ann Lee" }, new[] { row["Area"], row["Day"], row["Employee"] });
            Assert.Equal(new[] { 7.5m, 9m, 150m, 180m }, new[] { "Schedule Hours", "Actual Hours", "Scheduled Cost", "Actual Cost" }.Select(c => Convert.ToDecimal(row[c])));
        }

        [Fact]
        public void AreaFilterListsTheActiveAreasOfTheSite()
        {
            string cs = database.Value;
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId, IsActive) VALUES (NEWID(), @Kitchen, 'Closed', @Site, @Group, 0)");
            Workforce.LorlaTor.Services.IoC.Configure.RegisterInstance<Workforce.LorlaTor.Services.Interfaces.IAreaManager>(
                new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs));
            var parameters = new ReportParameters();
            parameters.SetParameter(DefaultParameters.SiteId, Site);

            var areas = DefaultFilters.AreaFilter.Retrieve(parameters);

            Assert.Equal(new[] { "Bar" }, areas.Select(o => o.Description));
            Assert.Equal(Bar, areas.Single().Id);
        }
    }
}
