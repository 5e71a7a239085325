/*
 * Tests each roster sub-screen presenter through a fake view whose Display hands the attached
 * presenter to a delegate, so a test's assertions and edits run inside the presenter's own display
 * call. One database is installed lazily and shared by every test. Settings must run before any
 * database manager is used, because it points the global connection string at that database. The
 * tests keep apart by using fresh Guids and different week-endings, so each sees only the rosters
 * it adds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Tests.Helpers;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Xunit;
using static Workforce.Tests.Helpers.SqlStandIn;

namespace Workforce.Tests
{
    // The roster editor's sub-screens through their presenters: Find Roster, sundries, the T&A grid and the warnings.
    public class RosterSubScreenTests
    {
        /// <summary>
        /// These Guids are made once per run. The seed rows and every test use them, so all tests
        /// share the same group, sites, area, employee, type and classification.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Area = Guid.NewGuid(), OtherSite = Guid.NewGuid(), EmployeeId = Guid.NewGuid(), Casual = Guid.NewGuid(), Level1 = Guid.NewGuid();
        /// <summary>
        /// Lazy runs Install only on the first read of Value, so the costly install happens once
        /// however many tests run.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        // WorkforceUpgradeDLL's install: a group with two sites (Bar under the first), an employee, the casual type at $20 an hour whose meal break of 30 minutes is due after 5 hours.
        private static string Install()
        {
            // A random eight-character hex suffix gives each run its own database name.
            string cs = SqlStandIn.InstallWorkforce("SubScreens" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The areas form a tree: Group is the root with a NULL parent, Site and Other sit
            // under it as their own sites, and Bar sits under Site. The Group Guid is reused as
            // the code, tax scale and working hours ids that the employee row points at.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@p0, NULL, 'Group', NULL, @p0), (@p1, @p0, 'Site', @p1, @p0), (@p2, @p1, 'Bar', @p1, @p0), (@p3, @p0, 'Other', @p3, @p0); " +
                "INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group, Site, Area, OtherSite);
            // Ann's salutation, state, tax and working hours ids are the Group Guid, matching the
            // rows above, and her default area is Bar. The scalar subquery fails if the installed
            // Calendar table holds more than one row.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 2, @p2, @p1, @p1, (SELECT Id FROM Calendar))", EmployeeId, Group, Area);
            // The wage rate and break setup reuse the Group Guid as their ids. Break 1 is enabled,
            // counts 300 minutes from the start of the day and gives 30 unpaid minutes. The Casual
            // type ties that break to the $20 Level 1 rate.
            Execute(cs, "INSERT INTO WageRate (ID, Description) VALUES (@p0, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@p1, @p0, 'Level 1', 20); " +
                "INSERT INTO BreakTimeSetup (Id, Description) VALUES (@p0, 'Meal'); " +
                "INSERT INTO BreakTimeSetupDetails (Id, BreakTimeSetupId, BreakNumber, IsEnabled, MinutesWorked, IsFromStartOfDay, Entitlement, IsPaid) VALUES (NEWID(), @p0, 1, 1, 300, 1, 30, 0); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID, BreakTimeSetupId) VALUES (@p2, 'Casual', @p0, @p0)", Group, Level1, Casual);
            return cs;
        }

        /// <summary>
        /// The connection string is set first so that Load and every later database manager read
        /// the test database. GroupId is then forced to the seeded group.
        /// </summary>
        private static IConfiguration Settings()
        {
            BaseDBManager.GlobalConnectionString = database.Value;
            WorkforceDatabaseConfiguration settings = new WorkforceDatabaseConfiguration(database.Value, Group);
            settings.Load();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            return settings;
        }

        private static Roster AddRoster(Guid areaId, DateTime weekending, RosterStatus status)
        {
            Roster roster = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = areaId, SiteId = Site }, Description = status + " " + weekending.ToShortDateString(), Weekending = weekending, RosterStatus = status, IsActive = true };
            new RosterDbManager().Create(roster);
            return roster;
        }

        // A saved 09:00-18:00 shift of Ann without a break on the day.
        private static RosterDetail AddShift(Roster roster, DateTime day)
        {
            // The shift runs nine hours, past the 300-minute trigger, and has no break, so the
            // casual break rule applies to it.
            RosterDetail shift = new RosterDetail
            {
                Id = Guid.NewGuid(), RosterId = roster.Id, Employee = new Employee { Id = EmployeeId }, RosterDetailDate = day, ScheduledEmployeeTypeId = Casual, ScheduledClassificationCodeId = Level1,
                Scheduled = new RosterDateTime { Clock = new RosterTimeSpan(day.AddHours(9), day.AddHours(18)) }
            };
            new RosterDetailDbManager().Save(shift);
            return shift;
        }

        /// <summary>
        /// Builds only an in-memory detail, scheduled 09:00 to 17:00, and files it under Ann and
        /// the day in the container. The rosterId and detailId passed in decide whether a presenter
        /// counts the detail as part of the roster.
        /// </summary>
        private static PayrollDetail Detail(PayrollContainer container, Guid rosterId, Guid detailId, DateTime day, params Penalty[] penalties)
        {
            PayrollDetail detail = new PayrollDetail { RosterDetailId = detailId, RosterId = rosterId, RosterDetailDate = day, IsRostered = true, Scheduled = { Clock = new RosterTimeSpan(day.AddHours(9), day.AddHours(17)) } };
            detail.Penalties.AddRange(penalties);
            container.GetEmployee(new Employee { Id = EmployeeId, FirstName = "Ann", LastName = "Lee" }).GetDate(day).Add(detail);
            return detail;
        }

        [Fact]
        public void FindRosterListsTheSiteRostersOfTheWeekEndingAndStatusAndReturnsTheChosenOne()
        {
            // Of the four rosters, only the first matches Site, the week and Created. The others
            // differ by status, by week-ending and by site.
            IConfiguration settings = Settings();
            DateTime week = new DateTime(2032, 3, 7);
            Roster wanted = AddRoster(Area, week, RosterStatus.Created);
            Roster completed = AddRoster(Area, week, RosterStatus.Completed);
            AddRoster(Area, week.AddDays(7), RosterStatus.Created);
            AddRoster(OtherSite, week, RosterStatus.Created);
            ListView view = new ListView();
            // This runs inside the view's Display. It checks the first list, switches the status
            // to Completed and refreshes, then selects. Search is expected to return the chosen
            // roster, not one with the status it was called with.
            view.Choose = v =>
            {
                Assert.Equal(new[] { wanted.Id }, v.Shown.Select(o => o.Id));
                v.Status = RosterStatus.Completed;
                v.Presenter.Refresh();
                Assert.Equal(new[] { completed.Id }, v.Shown.Select(o => o.Id));
                v.Selected = v.Shown[0];
            };
            using (RosterListPresenter presenter = new RosterListPresenter(view, new RosterDbManager(), settings))
                Assert.Equal(completed.Id, presenter.Search(production_unit: Site, weekending: week, status: RosterStatus.Created));

            // With nothing selected, Display returns false and Search is expected to give
            // Guid.Empty.
            view.Choose = v => { };
            using (RosterListPresenter presenter = new RosterListPresenter(view, new RosterDbManager(), settings))
                Assert.Equal(Guid.Empty, presenter.Search(production_unit: Site, weekending: week, status: RosterStatus.Created));
        }

        [Fact]
        public void SundriesOfTheDayAreAddedRemovedSavedAndReadBack()
        {
            // Called only so that the database managers below use the test database.
            Settings();
            Guid typeId = Guid.NewGuid();
            Penalty meal = new Penalty { Id = Guid.NewGuid(), Description = "Meal allowance", Field2 = 12.5, PenaltyType = new PenaltyType { Id = typeId, Classification = PenaltyClassification.GeneralAllowance } };
            Penalty overtime = new Penalty { Id = Guid.NewGuid(), Description = "Overtime", PenaltyType = new PenaltyType { Classification = PenaltyClassification.Overtime } };
            // Only the meal penalty is stored, so the sundry read back later can be joined to its
            // description. The overtime penalty never reaches the database.
            Execute(database.Value, "INSERT INTO PenaltyType (Id, Description, Classification) VALUES (@p0, 'Allowance', 3); INSERT INTO Penalty (Id, PenaltyTypeId, Description) VALUES (@p1, @p0, 'Meal allowance')", typeId, meal.Id);
            Roster roster = AddRoster(Area, new DateTime(2032, 4, 4), RosterStatus.Created);
            DateTime wednesday = new DateTime(2032, 3, 31);
            // 31 March 2032 is a Wednesday in the week ending Sunday 4 April. A second shift is
            // saved for the Thursday.
            RosterDetail saved = AddShift(roster, wednesday), thursday = AddShift(roster, wednesday.AddDays(1));
            PayrollContainer container = new PayrollContainer();
            // Of the three details, only the first is on Wednesday and tied to a saved shift. It
            // carries the allowance and the overtime penalty, and the test expects only the
            // allowance to be offered.
            PayrollDetail shift = Detail(container, roster.Id, saved.Id, wednesday, meal, overtime);
            Detail(container, roster.Id, thursday.Id, wednesday.AddDays(1), meal);
            Detail(container, roster.Id, Guid.NewGuid(), wednesday, meal);

            SundriesView view = new SundriesView();
            view.Edit = p =>
            {
                Assert.Equal(new[] { shift }, p.Shifts);
                Assert.Equal(new[] { meal }, p.Penalties(shift));
                // Adds 5 and then 12.5 and removes the first before saving, so a single 12.5
                // sundry should be stored.
                RosterSundry dropped = p.Add(shift, meal, 5m);
                p.Add(shift, meal, 12.5m);
                p.Remove(dropped);
                p.Save();
            };
            using (PayrollSundriesPresenter presenter = new PayrollSundriesPresenter(view, new RosterSundryDbManager(), new RosterDetailDbManager()))
            {
                presenter.Display(container, roster, DayOfWeek.Wednesday);
                Assert.True(presenter.HasChanged);
            }

            // A new presenter reads the sundry back from the database. ShiftOf must map it to the
            // same container detail instance, and removing it and saving leaves the roster with
            // none.
            view.Edit = p =>
            {
                RosterSundry read = p.Sundries.Single();
                Assert.Equal(12.5m, read.Amount);
                Assert.Equal("Meal allowance", read.Penalty.Description);
                Assert.Same(shift, p.ShiftOf(read));
                p.Remove(read);
                p.Save();
            };
            new PayrollSundriesPresenter(view, new RosterSundryDbManager(), new RosterDetailDbManager()).Display(container, roster, DayOfWeek.Wednesday);
            Assert.Empty(new RosterSundryDbManager().RetrieveList(roster.Id));
        }

        [Fact]
        public void TimeAttendanceGridWritesActualTimesIntoTheContainer()
        {
            // No database is touched here, so Settings is not needed and the roster needs no area.
            Roster roster = new Roster { Id = Guid.NewGuid(), Description = "Bar" };
            DateTime day = new DateTime(2032, 5, 5);
            PayrollContainer container = new PayrollContainer();
            PayrollDetail night = Detail(container, roster.Id, Guid.NewGuid(), day);
            // This detail belongs to another roster and must not appear in the grid.
            Detail(container, Guid.NewGuid(), Guid.NewGuid(), day);
            GridView view = new GridView();
            view.Edit = p =>
            {
                Assert.Equal(new[] { night }, p.Shifts);
                // Without an end time nothing is written, and HasChanged stays false.
                Assert.False(p.SetActualTimes(night, new TimeSpan(22, 0, 0), null));
                Assert.False(p.HasChanged);
                // An end of 06:30 is before the 22:00 start, so it falls on the next day. 22:00 to
                // 06:30 is 8.5 hours, which is what the actual paid hours must come to.
                Assert.True(p.SetActualTimes(night, new TimeSpan(22, 0, 0), new TimeSpan(6, 30, 0)));
            };
            using (TimeAttendanceGridPresenter presenter = new TimeAttendanceGridPresenter(view))
            {
                presenter.Display(container, roster);
                Assert.True(presenter.HasChanged);
            }
            // The times are written onto the container's own detail and can still be read after
            // the presenter is disposed.
            Assert.Equal(day.AddHours(22), night.Actual.Clock.Start);
            Assert.Equal(day.AddDays(1).AddHours(6.5), night.Actual.Clock.End);
            Assert.Equal(8.5m, night.PaidHours(CostType.Actual));
        }

        [Fact]
        public void WarningsListOnlyTheRosterShiftsWarnings()
        {
            IConfiguration settings = Settings();
            DateTime week = new DateTime(2032, 6, 6);
            // Both rosters share the area and the week, and each gets a nine-hour shift with no
            // break, so both shifts break the casual rule.
            Roster roster = AddRoster(Area, week, RosterStatus.Created), other = AddRoster(Area, week, RosterStatus.Created);
            RosterDetail shift = AddShift(roster, week.AddDays(-3));
            AddShift(other, week.AddDays(-2));
            WarningsView view = new WarningsView();
            using (SystemNotesPresenter presenter = new SystemNotesPresenter(view, new RosterDbManager(), settings))
                presenter.Display(Group, roster.Id);
            PayrollWarning warning = view.Warnings.Single();
            Assert.Equal(shift.Id, warning.PayrollDetail.RosterDetailId);
            // The message carries the break number, the entitlement and the trigger minutes from
            // the seeded break setup.
            Assert.Equal("Break 1 of 30 minutes is due after 300 minutes worked", warning.Message);
            Assert.True(view.Shown);
        }

        private class ListView : IRosterListView
        {
            public RosterListPresenter Presenter;
            public Action<ListView> Choose = v => { };
            public List<Roster> Shown = new List<Roster>();
            public DateTime Weekending { get; set; }
            public RosterStatus Status { get; set; }
            public Roster Selected { get; set; }
            /// <summary>
            /// Clears Selected because the test reuses one view for two presenters. Without this,
            /// the second search would return the first search's choice.
            /// </summary>
            public void AttachPresenter(RosterListPresenter presenter) { Presenter = presenter; Selected = null; }
            public void DetachPresenter() { Presenter = null; }
            public void ShowRosters(IEnumerable<Roster> rosters) { Shown = rosters.ToList(); }
            /// <summary>
            /// Reports a choice only when the Choose delegate left something selected.
            /// </summary>
            public bool Display() { Choose(this); return Selected != null; }
        }

        private class SundriesView : IPayrollSundriesView
        {
            private PayrollSundriesPresenter presenter;
            public Action<PayrollSundriesPresenter> Edit = p => { };
            public void AttachPresenter(PayrollSundriesPresenter p) { presenter = p; }
            public void DetachPresenter() { presenter = null; }
            public void Display() { Edit(presenter); }
        }

        private class GridView : ITimeAttendanceGridView
        {
            private TimeAttendanceGridPresenter presenter;
            public Action<TimeAttendanceGridPresenter> Edit = p => { };
            public void AttachPresenter(TimeAttendanceGridPresenter p) { presenter = p; }
            public void DetachPresenter() { presenter = null; }
            public void Display() { Edit(presenter); }
        }

        private class WarningsView : IRosterWarningsView
        {
            public List<PayrollWarning> Warnings = new List<PayrollWarning>();
            public bool Shown;
            public void AddWarning(PayrollWarning warning) { Warnings.Add(warning); }
            public void BeginUpdate() { }
            public void Clear() { Warnings.Clear(); }
            public void EndUpdate() { }
            /// <summary>
            /// Records that the presenter showed the screen, and always reports that it was
            /// accepted.
            /// </summary>
            public bool Display() { Shown = true; return true; }
            public void Dispose() { }
        }
    }
}
