using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.Tests.Helpers;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Views.RosterCreateWizard;
using WorkforceManagement.Core;
using Xunit;

namespace Workforce.Tests
{
    public class RosterScreenTests
    {
        private static readonly Guid Group = Guid.NewGuid(), Area = Guid.NewGuid(), EmployeeId = Guid.NewGuid();
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        // 020's install, a group with one area, an employee, a template with a shift and last week's roster with a shift.
        private static string Install()
        {
            string cs = SqlStandIn.InstallWorkforce("Rosters" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId, SiteId, SuperAreaId) VALUES (@p0, 'Group', @p0, @p0, @p0); INSERT INTO Area (ID, Description, GroupId, SiteId, SuperAreaId) VALUES (@p1, 'Bar', @p0, @p0, @p0); " +
                "INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group, Area);
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 2, 1, @p1, @p1, (SELECT Id FROM Calendar))", EmployeeId, Group);
            return cs;
        }

        private static void Execute(string connectionString, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static IConfiguration Settings()
        {
            BaseDBManager.GlobalConnectionString = database.Value;
            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.SetProperty(SiteSettingConfigSwitches.StandardWorkingWeekCount, 2);
            return settings;
        }

        private static SecurityManager Security()
        {
            SecurityManager security = new SecurityManager(new WorkforcePermissionDictionary());
            security.SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey) { Id = Guid.NewGuid() });
            return security;
        }

        // A roster (its shift: 09:00-17:00 with a break at 12:00, actually worked 10:00-18:00) in the week ending weekending.
        private static Roster AddRoster(RosterStatus status, DateTime weekending, int swWeek)
        {
            Roster roster = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = Area }, Description = status.ToString(), Weekending = weekending, RosterStatus = status, StandardWorkingWeek = swWeek, IsActive = true };
            new RosterDbManager().Create(roster);
            DateTime day = weekending.AddDays(-2);
            new RosterDetailDbManager().Save(new RosterDetail
            {
                Id = Guid.NewGuid(), RosterId = roster.Id, Employee = new Employee { Id = EmployeeId }, RosterDetailDate = day,
                Scheduled = new RosterDateTime { Clock = new RosterTimeSpan(day.AddHours(9), day.AddHours(17)), Break1 = new RosterTimeSpan(day.AddHours(12), day.AddHours(12.5)) },
                Actual = new RosterDateTime { Clock = new RosterTimeSpan(day.AddHours(10), day.AddHours(18)) }
            });
            return roster;
        }

        private static RosterCreatePresenter Wizard(WizardView view)
        {
            return new RosterCreatePresenter(view, new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(), new SiteTargetDbReader()), new RosterDbManager(), new RosterDetailDbManager(), Settings(), Security());
        }

        [Fact]
        public void WizardCreatesRosterFromTemplateMovingItsShiftOntoTheChosenWeek()
        {
            WizardView view = new WizardView();
            RosterCreatePresenter presenter = Wizard(view);
            // Monday start: the template weeks end 1950-01-01 and 1950-01-08.
            Roster template = AddRoster(RosterStatus.Template, new DateTime(1950, 1, 8), 2);
            view.Pages = p =>
            {
                p.ChangeRosterType(RosterType.Roster);
                Assert.True(view.Sources[2] && view.Sources[3]);
                p.ChangeArea(new Area { Id = Area, Description = "Bar" });
                p.ChangeWeekending(new DateTime(2031, 6, 11));
                p.ChangeRosterSource(RosterSource.Template);
                p.LoadBaseRosters();
                p.ChangeBaseRoster(view.Rosters.Single(r => r.Id == template.Id));
            };
            Guid id = presenter.Display(new DateTime(2031, 6, 1));

            Roster created = new RosterDbManager().Retrieve(id);
            Assert.Equal(new DateTime(2031, 6, 15), created.Weekending);
            Assert.Equal(RosterStatus.Created, created.RosterStatus);
            Assert.Equal(template.Id, created.BasedUponRosterId);
            RosterDetail shift = new RosterDetailDbManager().RetrieveRosterDetailList(id).Single();
            Assert.Equal(new DateTime(2031, 6, 13, 9, 0, 0), shift.Scheduled.Clock.Start);
            Assert.Equal(new DateTime(2031, 6, 13, 12, 30, 0), shift.Scheduled.Break1.End);
            Assert.Equal(EmployeeId, shift.Employee.Id);
        }

        [Fact]
        public void WizardCreatesRosterFromExistingRosterByActualTimesAndCancelCreatesNothing()
        {
            WizardView view = new WizardView();
            RosterCreatePresenter presenter = Wizard(view);
            Roster existing = AddRoster(RosterStatus.Created, new DateTime(2031, 7, 6), 0);
            view.Pages = p =>
            {
                p.ChangeArea(new Area { Id = Area, Description = "Bar" });
                p.ChangeWeekending(new DateTime(2031, 7, 13));
                p.ChangeRosterSource(RosterSource.Existing);
                p.LoadExistingRosters();
                p.ChangeFilterStartDate(new DateTime(2031, 7, 7));
                Assert.False(p.IsRosterVisible(existing));
                p.ChangeFilterStartDate(DateTime.MinValue);
                p.ChangeBaseRoster(view.Rosters.Single(r => r.Id == existing.Id));
                p.ChangeBasedOnCostType(CostType.Actual);
            };
            Guid id = presenter.Display(new DateTime(2031, 7, 13));
            RosterDetail shift = new RosterDetailDbManager().RetrieveRosterDetailList(id).Single();
            Assert.Equal(new DateTime(2031, 7, 11, 10, 0, 0), shift.Scheduled.Clock.Start);
            Assert.Equal(new DateTime(2031, 7, 11, 18, 0, 0), shift.Scheduled.Clock.End);
            Assert.False(shift.Actual.IsValid);

            int before = new RosterDbManager().RetrieveAreaList(Area).Count;
            view.Finish = false;
            Assert.Equal(Guid.Empty, presenter.Display(new DateTime(2031, 7, 13)));
            Assert.Equal(before, new RosterDbManager().RetrieveAreaList(Area).Count);
        }

        // The wizard form as the presenter drives it: Pages stands for the user's choices on the pages.
        private class WizardView : IRosterCreateView
        {
            private RosterCreatePresenter presenter;
            public Action<RosterCreatePresenter> Pages = p => { };
            public bool Finish = true;
            public bool[] Sources = new bool[4];
            public List<Roster> Rosters = new List<Roster>();
            public DateTime Weekending { get; set; }
            public void AttachPresenter(RosterCreatePresenter p) { presenter = p; }
            public void RemovePresenter() { presenter = null; }
            public bool Display() { Pages(presenter); return Finish; }
            public void SetRosterTypes(bool roster, bool shift, bool template) { }
            public void ClearSites() { }
            public void AddSite(Area site, bool isSelected) { }
            public void ClearAreas() { }
            public void AddArea(Area area, bool isSelected) { }
            public void SetSources(bool isNew, bool shift, bool template, bool existing, bool weekendingVisible) { Sources = new[] { isNew, shift, template, existing }; }
            public void LoadBaseRosters(string areaDescription, bool isShifts, IEnumerable<Roster> rosters) { Rosters = rosters.ToList(); }
            public void LoadExistingRosters(IEnumerable<Roster> rosters) { Rosters = rosters.ToList(); }
            public void FilterExistingRosters() { }
            public void ShowSummary(string itemType, string area, string createFrom, DateTime weekending, bool isWeekendingVisible) { }
            public void DisplayWarning(string message) { throw new InvalidOperationException(message); }
        }
    }
}
