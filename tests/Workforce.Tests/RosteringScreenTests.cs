/*
 * Builds one throwaway SQL database of a group, site, two areas, employees, leave, availability, a
 * shift, revenue and wages, then drives three rostering screens against it. The database is
 * installed once on first use and shared by every test. Each test first calls Start, which wires
 * the container and the session state the commands resolve. Screens that open as forms are read
 * through RunShowing, which polls for the form, reads it on the UI thread and closes it. The
 * revenue forecast editor is instead driven through a formless view.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Tests.Helpers;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement;
using WorkforceManagement.Views;
using WorkforceManagement.Views.EmployeeAvailablityList;
using WorkforceManagement.Views.WeeklyFinancials;
using Xunit;
using static Workforce.Tests.Helpers.SqlStandIn;

namespace Workforce.Tests
{
    /// <summary>
    /// WorkforceManagement's Rostering screens: Employee Availability, Weekly Financials and Revenue Forecast.
    /// </summary>
    public class RosteringScreenTests
    {
        /// <summary>
        /// Fresh ids per run, so each test database holds only these rows; the same Group id also
        /// serves as the key of the lookup rows that employees point to.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Bar = Guid.NewGuid(), Kitchen = Guid.NewGuid(), Stream = Guid.NewGuid();
        private static readonly Guid Ann = Guid.NewGuid(), Bob = Guid.NewGuid(), Cat = Guid.NewGuid(), Dan = Guid.NewGuid(), Eve = Guid.NewGuid(), Fay = Guid.NewGuid();
        // A Wednesday of a week starting on Monday.
        private static readonly DateTime Day = new DateTime(2031, 3, 5), Weekending = new DateTime(2031, 3, 9);
        /// <summary>
        /// Lazy makes Install run once, on the first test to touch database.Value; later tests
        /// reuse the same rows, so no test may change data another test asserts on.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        // A group with a site and its Bar and Kitchen; employees of the Bar: Ann (free), Bob (on leave
        // that day), Cat (rostered 09:00-17:00 that day), Dan (unavailable 09:00-12:00 on Wednesdays),
        // Fay (inactive), and Eve of the Kitchen; the site's revenue, the Bar's wages and a target.
        private static string Install()
        {
            // A random eight-character suffix gives each run its own database name, so runs cannot
            // see each other's rows.
            string cs = SqlStandIn.InstallWorkforce("Rostering" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The Group id is reused as the key for the area, salutation code, tax scale and
            // working hours rows, which is why every employee below passes Group as @p1 for those
            // columns.
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId, IsActive) VALUES (@p0, 'Group', @p0, 1); INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); " +
                "INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group);
            // Site sits under Group, and Bar and Kitchen sit under Site with SiteId set to Site;
            // the area lookups in the tests depend on this nesting.
            Execute(cs, "INSERT INTO Area (ID, Description, SuperAreaId, SiteId, GroupId, IsActive) VALUES (@p0, 'Site', @p3, @p0, @p3, 1), (@p1, 'Bar', @p0, @p0, @p3, 1), (@p2, 'Kitchen', @p0, @p0, @p3, 1)",
                Site, Bar, Kitchen, Group);
            Guid rate = Guid.NewGuid(), detail = Guid.NewGuid(), type = Guid.NewGuid();
            Execute(cs, "INSERT INTO WageRate (ID, Description) VALUES (@p0, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@p1, @p0, 'Level 1', 25); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID) VALUES (@p2, 'Bar staff', @p0)", rate, detail, type);
            // Each row is id, first name, status code and default area; Fay alone has status 1,
            // the code the availability test expects to drop.
            foreach (object[] e in new[] { new object[] { Ann, "Ann", 2, Bar }, new object[] { Bob, "Bob", 2, Bar }, new object[] { Cat, "Cat", 2, Bar },
                new object[] { Dan, "Dan", 2, Bar }, new object[] { Eve, "Eve", 2, Kitchen }, new object[] { Fay, "Fay", 1, Bar } })
            {
                // The calendar subquery needs exactly one Calendar row from the install, since a
                // scalar subquery returning several rows makes the insert fail.
                Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, DefaultAreaId, PreferredHours, CalendarId) " +
                    "VALUES (@p0, @p1, @p1, @p2, 'Smith', '1 Road', @p1, @p3, 1, @p1, @p1, @p4, 20, (SELECT Id FROM Calendar))", e[0], Group, e[1], e[2], e[3]);
                // Every employee gets the Bar staff type at the Level 1 detail, whose rate of 25
                // is the WageRate the availability test expects for Ann.
                Execute(cs, "INSERT INTO EmployeeEmployeeType (EmployeeId, EmployeeTypeID, WageRateDetailID, IsFirst) VALUES (@p0, @p1, @p2, 1)", e[0], type, detail);
            }
            // A leave day type with IsLeave set, so a calendar entry using it counts against
            // availability.
            Execute(cs, "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList, IsLeave, IsLeavePaid, TypeIndicator, Active) VALUES (901, 'Annual leave', 0, 1, 1, 1, 1, 1, 1)");
            // A full-day entry of that leave type on Day is what turns Bob's suitability into
            // ConflictsWithCalendar.
            Execute(cs, "INSERT INTO CalendarEmployee (Id, CalendarDate, EmployeeId, DayTypeID, NAFullDay, Status) VALUES (@p0, @p1, @p2, 901, 1, 2)", Guid.NewGuid(), Day, Bob);
            // Times are hhmm integers, so 900 to 1200 becomes the 09:00-12:00 string asserted for
            // Dan.
            Execute(cs, "INSERT INTO EmployeeAvailability (EmployeeId, DayOfWeekCodeID, StartTime, EndTime) VALUES (@p0, 3, 900, 1200)", Dan);
            Guid roster = Guid.NewGuid();
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@p0, @p1, @p2)", roster, Bar, Weekending);
            // A shift of 09:00 to 17:00 with a 12:00 to 12:30 break: 8 hours less half an hour
            // gives the 7.5 ScheduledHours asserted for Cat.
            Execute(cs, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                Guid.NewGuid(), roster, Cat, Day, Day.AddHours(9), Day.AddHours(17), Day.AddHours(12), Day.AddHours(12.5));
            // Linking the stream to the Bar is what lets the Bar's revenue equal the site's, as
            // the forecast test's matching 165 figures rely on.
            Execute(cs, "INSERT INTO RevenueStream (Id, SiteId) VALUES (@p0, @p1); INSERT INTO AreaRevenueStreams (AreaId, RevenueStreamId, RevenuePercent) VALUES (@p2, @p0, 1)", Stream, Site, Bar);
            // Each row is date, actuals flag, hour and amount: estimates of 100 and 200 at 10 and
            // 11 on Day, an actual of 150 at 10, and an estimate of 300 at 12 the next day.
            foreach (object[] r in new[] { new object[] { Day, 0, 10, 100m }, new object[] { Day, 0, 11, 200m }, new object[] { Day, 1, 10, 150m }, new object[] { Day.AddDays(1), 0, 12, 300m } })
                Execute(cs, "INSERT INTO HourlyRevenue (RevStreamId, SiteId, DateTime, ActualsInd, Hour, Amount) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", Stream, Site, r[0], r[1], r[2], r[3]);
            // One estimate row of 60 and one actual row of 45 at Day 10:00 give the Wage Cost and
            // Wage Cost Actual figures.
            Execute(cs, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES (@p0, @p1, @p2, @p3, 0, 60, @p4), (@p0, @p1, @p2, @p3, 1, 45, @p4)",
                Weekending, Group, Bar, Day.AddHours(10), Cat);
            // The site target of 25 is what Target Wage Cost % reports.
            Execute(cs, "INSERT INTO SiteTarget (Id, AreaId, TargetWageCostPercentage) VALUES (@p0, @p1, 25)", Guid.NewGuid(), Site);
            return cs;
        }

        // The program's start: container from unity.config, a user with every right, the site settings, the main form's date and area.
        private static void Start()
        {
            // Set on every test because the database is shared but the static state is not reset
            // between tests.
            BaseDBManager.GlobalConnectionString = database.Value;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            // Placing the user in the support user's group gives it that group's access key, which
            // the token on the next lines carries.
            SecurityUser user = new SecurityUser { Id = Guid.NewGuid(), UserName = "manager", Group = SecurityUser.SupportUser.Group };
            IoC.Configure.RegisterInstance<SecurityUser>(user);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(user.Group.AccessKey) { Id = user.Id });
            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.SetProperty(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(2031, 1, 6));
            IoC.Configure.RegisterInstance<IConfiguration>(settings);
            // The current date decides which day and week the commands open on, here Day and the
            // week ending on Weekending.
            IoC.Configure.RegisterInstance<DateController>(new DateController { Current = Day });
            // The registered Area is the site itself, retrieved with the support user, so
            // site-level screens start from Site.
            IoC.Configure.RegisterInstance<Area>(new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(database.Value), new SiteTargetDbReader(database.Value)).Retrieve(Site));
        }

        private static T Field<T>(object o, string name)
        {
            // Reads a private instance field by name; a misspelled name makes GetField return null
            // and the call fails with NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs the command; once its form shows, reads it and closes it.</summary>
        private static void RunShowing<TForm>(Action run, Action<TForm> read) where TForm : Form
        {
            Exception failure = null;
            // A Windows Forms timer ticks only while a message loop runs, so it fires during run()
            // only if that call pumps messages, such as by showing a modal form.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Polls every 200 ms until a form of the requested type is open.
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (form == null) return;
                // Stopped before reading so a slow read cannot lead to a second tick acting on the
                // same form.
                timer.Stop();
                // The exception is held rather than thrown here, since throwing inside a tick
                // would surface in the message loop instead of the test.
                try { read(form); }
                catch (Exception x) { failure = x; }
                // Closing the form ends the modal loop, letting run() return.
                form.Close();
            };
            timer.Start();
            run();
            timer.Dispose();
            // If the form never opened, read never ran and the test's captured values stay null,
            // so its assertions fail rather than this throw.
            if (failure != null) throw new Exception("reading the form", failure);
        }

        [Fact]
        public void AvailabilityListsTheAreasActiveEmployeesWithLeaveShiftsAndUnavailableTimes()
        {
            Start();
            // The command is resolved from the container so it receives the dependencies wired by
            // Start.
            EmployeeAvailabilityListCommand command = IoC.Resolve<EmployeeAvailabilityListCommand>();
            command.GroupId = Group;
            command.AreaId = Bar;
            command.RosterDate = Day;
            Dictionary<string, EmployeeAvailabilityRecord> records = null;
            string tip = null;
            RunShowing<EmployeeAvailabilityListView>(() => command.Execute(), view =>
            {
                // The list's records are taken from the presenter the view holds privately, after
                // the command has loaded them.
                EmployeeAvailabilityListPresenter presenter = Field<EmployeeAvailabilityListPresenter>(view, "m_presenter");
                records = presenter.Records.ToDictionary(r => r.Employee.FirstName);
                // The tooltip text is built from Cat's existing shift: area name and start and end
                // times.
                tip = presenter.AlreadyScheduledToolTip(records["Cat"]);
            });
            // Eve belongs to the Kitchen and Fay has the inactive status, so only the four active
            // Bar employees are listed.
            Assert.Equal(new[] { "Ann", "Bob", "Cat", "Dan" }, records.Keys.OrderBy(k => k));
            Assert.Equal(EmployeeSuitability.Valid, records["Ann"].Suitability);
            Assert.Equal(EmployeeSuitability.ConflictsWithCalendar, records["Bob"].Suitability);
            Assert.Equal(EmployeeSuitability.AlreadyScheduled, records["Cat"].Suitability);
            Assert.Equal("Already scheduled: Bar 09:00-17:00", tip);
            Assert.Equal(7.5m, records["Cat"].ScheduledHours);
            // Dan is unavailable 09:00-12:00 on Wednesdays, and Day is a Wednesday, so he is
            // partly rather than fully available.
            Assert.Equal(EmployeeSuitability.PartiallyAvailable, records["Dan"].Suitability);
            Assert.Equal("09:00-12:00", records["Dan"].AvailabilityString);
            Assert.Equal(25m, records["Ann"].WageRate);
        }

        [Fact]
        public void AvailabilityHidesUnfitAndPickedEmployeesAndReplacingAShiftFreesItsEmployee()
        {
            Start();
            using (EmployeeAvailabilityListView view = new EmployeeAvailabilityListView())
            {
                // Built by hand so Load can be called directly with different payroll context.
                EmployeeAvailabilityListPresenter presenter = new EmployeeAvailabilityListPresenter(view, IoC.Resolve<IEmployeeAvailabilityManager>(),
                IoC.Resolve<IRosterDetailManager>(), IoC.Resolve<IAreaManager>(), IoC.Resolve<IConfiguration>(), IoC.Resolve<SecurityManager>());
                view.AttachPresenter(presenter);
                RosterDetail shift = new RosterDetailDbManager(database.Value).RetrieveRosterDetail(Site, Day, Day).Single();
                // Passing a payroll detail for Cat's own shift marks that shift as the one being
                // replaced, so it no longer counts against her and she is Valid.
                presenter.Load(Group, Day, Bar, new Workforce.LorlaTor.Services.PayrollEngine.PayrollContainer(), new Workforce.LorlaTor.Services.PayrollEngine.PayrollDetail { RosterDetailId = shift.Id });
                Assert.Equal(EmployeeSuitability.Valid, presenter.Records.Single(r => r.Employee.Id == Cat).Suitability);
                // Loading again without payroll context brings Cat back to AlreadyScheduled for
                // the visibility checks.
                presenter.Load(Group, Day, Bar, null, null);
                EmployeeAvailabilityRecord ann = presenter.Records.Single(r => r.Employee.Id == Ann);
                List<EmployeeAvailabilityRecord> picked = new List<EmployeeAvailabilityRecord>();
                presenter.OnSelection += (s, r) => picked.Add(r);
                // Bob on leave and Cat already scheduled are hidden by default, while Dan's
                // partial availability still shows.
                Assert.False(presenter.IsVisible(presenter.Records.Single(r => r.Employee.Id == Bob)));
                Assert.False(presenter.IsVisible(presenter.Records.Single(r => r.Employee.Id == Cat)));
                Assert.True(presenter.IsVisible(presenter.Records.Single(r => r.Employee.Id == Dan)));
                // Selecting raises OnSelection once with the record and hides it from the list.
                presenter.SelectRecord(ann);
                Assert.False(presenter.IsVisible(ann));
                // DisplayAll overrides the hiding, so the picked record shows again.
                presenter.DisplayAll = true;
                Assert.True(presenter.IsVisible(ann));
                Assert.Equal(new[] { ann }, picked);
            }
        }

        [Fact]
        public void WeeklyFinancialsShowTheSitesRevenueWagesAndWagePercentageByDayAndWeek()
        {
            Start();
            Dictionary<string, decimal[]> figures = null;
            string[] days = null;
            RunShowing<WeeklyFinancialView>(() => IoC.Resolve<WeeklyFinancialCommand>().Execute(), view =>
            {
                figures = Field<WeeklyFinancialPresenter>(view, "m_presenter").Figures;
                DataGridView grid = Field<DataGridView>(view, "grid");
                days = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
            });
            // One label column, seven day columns and a week total column.
            Assert.Equal(9, days.Length);
            Assert.Equal("Mon 03/03", days[1]);
            // Wednesday is the third day; the week's total is last.
            Assert.Equal(new[] { 0m, 0m, 300m, 300m, 0m, 0m, 0m, 600m }, figures["Revenue Estimate"]);
            // Only one actual row exists, the 150 on Wednesday, so the week's actual total is 150.
            Assert.Equal(150m, figures["Revenue Actual"][7]);
            Assert.Equal(new[] { 60m, 45m }, new[] { figures["Wage Cost"][2], figures["Wage Cost Actual"][7] });
            // Wednesday is 60 / 300 = 20%, Thursday has no wages so 0%, and the week is 60 / 600 =
            // 10%.
            Assert.Equal(new[] { 20m, 0m, 10m }, new[] { figures["Wage Cost %"][2], figures["Wage Cost %"][3], figures["Wage Cost %"][7] });
            // Actuals give 45 / 150 = 30% on Wednesday.
            Assert.Equal(30m, figures["Wage Cost % Actual"][2]);
            Assert.Equal(25m, figures["Target Wage Cost %"][7]);
        }

        /// <summary>The editor's view without a form: its limits and the configs as edited.</summary>
        private class ForecastView : IRevenueForecastEditorView
        {
            /// <summary>
            /// The presenter reads these configs back when saving, so a test edits them here in
            /// place of a form.
            /// </summary>
            public Dictionary<DayOfWeek, RevenueForecastHourlyConfig> Configs = new Dictionary<DayOfWeek, RevenueForecastHourlyConfig>();
            public string Message;
            public void AttachPresenter(RevenueForecastEditorPresenter presenter) { }
            public void RemovePresenter() { }
            /// <summary>
            /// The limits of -50 and 50 are what Save checks adjustments against.
            /// </summary>
            public decimal MinimumAdjustmentPercentage { get { return -50; } }
            public decimal MaximumAdjustmentPercentage { get { return 50; } }
            public void SetConfigs(string caption, DayOfWeek startDayOfWeek, IDictionary<DayOfWeek, RevenueForecastHourlyConfig> configs) { }
            public IDictionary<DayOfWeek, RevenueForecastHourlyConfig> ReadConfigs() { return Configs; }
            public void ShowMessage(string text) { Message = text; }
            public void Display() { }
        }

        [Fact]
        public void ForecastIsSavedFromLastWeeksActualsAdjustedAndReadBackAndAnAdjustmentOutsideTheLimitsIsRefused()
        {
            Start();
            ForecastView view = new ForecastView();
            RevenueForecastDbManager forecasts = new RevenueForecastDbManager();
            RevenueForecastEditorPresenter presenter = new RevenueForecastEditorPresenter(view, forecasts, new HourlyRevenueDbManager(), IoC.Resolve<IConfiguration>());
            // Loads the week after Weekending, so last week's actuals are the ones inserted for
            // Day.
            presenter.Load(Site, Weekending.AddDays(7));
            view.Configs[DayOfWeek.Wednesday] = new RevenueForecastHourlyConfig { BasedOnMethod = RevenueForecastMethodType.LastWeek, IsDerivedFromActuals = true, IsRevenueAdjusted = true, AdjustmentAmount = 60 };
            // An adjustment of 60 is above the maximum of 50, so Save returns false, shows a
            // message and stores nothing.
            Assert.False(presenter.Save());
            Assert.Contains("at most 50", view.Message);
            Assert.Empty(forecasts.RetrieveHourlyConfigs(Site));

            // The same config object is edited in place, so the next Save reads the changed
            // amount.
            view.Configs[DayOfWeek.Wednesday].AdjustmentAmount = 10;
            Assert.True(presenter.Save());
            RevenueForecastHourlyConfig saved = forecasts.RetrieveHourlyConfigs(Site)[DayOfWeek.Wednesday];
            Assert.Equal(new object[] { RevenueForecastMethodType.LastWeek, true, true, 10m },
                new object[] { saved.BasedOnMethod, saved.IsDerivedFromActuals, saved.IsRevenueAdjusted, saved.AdjustmentAmount });
            DateTime next = Day.AddDays(7);
            // Only hour 10 had an actual last Wednesday, so next Wednesday's forecast holds a
            // single hourly row.
            HourlyRevenue hour = new HourlyRevenueDbManager().RetrieveRevenueForRange(Site, Bar, next, next.AddDays(1), CostType.Schedule).Single();
            // Last week's actual of 150 raised by the 10 adjustment gives 150 * 1.10 = 165 at
            // 10:00.
            Assert.Equal(new object[] { next.AddHours(10), 165m }, new object[] { hour.RevenueDateTime, hour.Amount });
            IAreaManager areas = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(database.Value), new SiteTargetDbReader(database.Value));
            // The area manager's day total for the Bar sees the same 165 that was written for the
            // site.
            Assert.Equal(165m, areas.RevenueForDay(Site, Bar, next, false));
        }
    }
}
