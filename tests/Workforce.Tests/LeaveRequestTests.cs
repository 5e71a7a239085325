/*
 * Drives the leave request approval screen end to end against a database that is installed once
 * and shared by every test in the class. Each test calls Start to point the program's connection
 * and container at that database, inserts pending requests, and then opens the screen through its
 * menu command. Execute on the menu command does not return until the screen closes, so a WinForms
 * timer ticking inside that loop finds the open form, works on it through its private fields, and
 * closes it. Failures are kept in locals, and the assertions read them, and the tables directly,
 * after the command returns.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Tests.Helpers;
using Workforce.Views.Presenters;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views.LeaveRequestApprovalForm;
using WorkforceUpgrade.DLL;
using Xunit;
using static Workforce.Tests.Helpers.SqlStandIn;

namespace Workforce.Tests
{
    public class LeaveRequestTests
    {
        /// <summary>
        /// These ids are static, so Install and every test share them; all tests write into the
        /// same database and use dates months apart so that their rows don't meet.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), EmployeeId = Guid.NewGuid(), UserId = Guid.NewGuid();
        /// <summary>
        /// Lazy runs Install only on the first read of Value, so the database is created when a
        /// test first needs it and reused after that.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        // WorkforceUpgradeDLL's install, a group, a user, an employee (work type 1, 38 hours over a Monday to Friday week) and a paid leave day type.
        private static string Install()
        {
            // An eight-hex-digit random suffix gives each run its own database name.
            string cs = SqlStandIn.InstallWorkforce("Leave" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Guid userGroup = Guid.NewGuid();
            // The group gets the support user's access key, the same key Start puts into the user
            // token.
            Execute(cs, "INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, 'All', @p1)", userGroup, SecurityUser.SupportUser.Group.AccessKey);
            Execute(cs, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p0, @p1, 'manager', 'x')", UserId, userGroup);
            // One Guid is the id of the area, the salutation code, the tax scale and the working
            // hours row, so the employee insert can pass that single value to all of those
            // columns.
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES (@p0, 'Group', @p0); INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); " +
                "INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group);
            // CalendarId is a scalar subquery, so the install must leave exactly one Calendar row.
            // FullTimeHoursPerWeek 38 over the five standard-week days inserted next gives the 7.6
            // leave hours a day that the assertions expect (38 / 5).
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, CalendarId, FullTimeHoursPerWeek) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 1, 1, @p1, @p1, (SELECT Id FROM Calendar), 38)", EmployeeId, Group);
            // Day ids 1 to 5 of week 1 all point at one working hours category, whose fresh Guid
            // is @p1.
            Execute(cs, "INSERT INTO WorkingHoursCategories (WorkingHoursCategoryId, Description, Colour) VALUES (@p1, 'Day', 1); INSERT INTO EmployeeStandardWeek (EmployeeId, DayOfWeekId, WeekNumber, WorkingHoursCategoryId) " +
                "VALUES (@p0, 1, 1, @p1), (@p0, 2, 1, @p1), (@p0, 3, 1, @p1), (@p0, 4, 1, @p1), (@p0, 5, 1, @p1)", EmployeeId, Guid.NewGuid());
            // Day type 901 is paid leave shown in the planning list; AddRequest and the assertions
            // refer to it by this fixed id.
            Execute(cs, "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList, IsLeave, IsLeavePaid, TypeIndicator, Active) VALUES (901, 'Test leave', 0, 1, 1, 1, 1, 1, 1)");
            return cs;
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(database.Value))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The request is stored with ApprovalStatus 1, the value the refused-approval test expects
        /// to stay unchanged; from and to are both inclusive days.
        /// </summary>
        private static Guid AddRequest(DateTime from, DateTime to)
        {
            Guid id = Guid.NewGuid();
            Execute(database.Value, "INSERT INTO EmployeeLeaveRequest (ID, GroupId, EmployeeId, DayTypeId, ApprovalStatus, FromDateTime, ToDateTime, RequestedDateTime, RequestReason) VALUES (@p0, @p1, @p2, 901, 1, @p3, @p4, @p5, 'holiday')",
                id, Group, EmployeeId, from, to, DateTime.Now);
            return id;
        }

        // The program's start: container from unity.config, the logged-on user, the site settings.
        private static void Start()
        {
            // Set before the container is configured, so the program reads and writes the test
            // database.
            BaseDBManager.GlobalConnectionString = database.Value;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            // The user has the same Id as the seeded SecUser row, so the ApprovedBy and audit
            // UserId columns that the assertions check point back at 'manager'.
            SecurityUser user = new SecurityUser { Id = UserId, UserName = "manager", Group = SecurityUser.SupportUser.Group };
            IoC.Configure.RegisterInstance<SecurityUser>(user);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(user.Group.AccessKey) { Id = user.Id });
            // A fresh settings instance is registered for each test. Its GroupId ties the screens
            // to the seeded group, and StartDayOfWeek Monday matches the Weekending calls that
            // pass DayOfWeek.Monday.
            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            IoC.Configure.RegisterInstance<IConfiguration>(settings);
        }

        /// <summary>
        /// GetField returns null for a wrong or renamed name, and the call then fails with a
        /// NullReferenceException instead of a clear message.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void MenuCommandListsPendingRequestsAndApprovesOneOntoTheCalendarAndDeniesAnother()
        {
            Start();
            // 4 and 5 March 2031 are a Tuesday and a Wednesday, so approving this request must
            // write two calendar rows; the April request is a single Tuesday.
            Guid approve = AddRequest(new DateTime(2031, 3, 4), new DateTime(2031, 3, 5));
            Guid deny = AddRequest(new DateTime(2031, 4, 1), new DateTime(2031, 4, 1));
            Exception failure = null;
            int pendingShown = 0;
            string[] statuses = null;
            // The timer ticks inside the message loop that Execute runs below; ticks do nothing
            // until the list form exists.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                LeaveRequestListView view = Application.OpenForms.OfType<LeaveRequestListView>().FirstOrDefault();
                if (view == null) return;
                // Stopping first keeps a later tick, for example one inside a dialog's own loop,
                // from running the body a second time.
                timer.Stop();
                try
                {
                    LeaveRequestListPresenter presenter = Field<LeaveRequestListPresenter>(view, "m_presenter");
                    C1FlexGrid grid = Field<C1FlexGrid>(view, "grid");
                    // Filtering to Unapproved hides the other rows, so only rows still Visible are
                    // collected next.
                    presenter.StatusFilterIndex = (int)EmployeeLeaveRequestApprovalStatus.Unapproved;
                    view.FilterGrid();
                    // Rows from Rows.Fixed onward are data rows, and each one carries its request
                    // in UserData.
                    EmployeeLeaveRequest[] shown = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                        .Where(r => grid.Rows[r].Visible).Select(r => (EmployeeLeaveRequest)grid.Rows[r].UserData).ToArray();
                    // Two means the unapproved filter kept both seeded requests.
                    pendingShown = shown.Count(r => r.Id == approve || r.Id == deny);
                    Assert.True(presenter.Approve(shown.Single(r => r.Id == approve)));
                    Assert.True(presenter.Deny(shown.Single(r => r.Id == deny)));
                    // -1 clears the status filter, so the reload lists the approved and denied
                    // rows too; ordering by FromDateTime puts March before April to match the
                    // expected array.
                    presenter.StatusFilterIndex = -1;
                    presenter.LoadView(false);
                    statuses = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => (EmployeeLeaveRequest)grid.Rows[r].UserData)
                        .Where(r => r.Id == approve || r.Id == deny).OrderBy(r => r.FromDateTime).Select(r => r.ApprovalStatus + " " + r.Approver.UserName).ToArray();
                }
                catch (Exception x) { failure = x; }
                // Closing the list ends the screen, so the menu command's Execute below can
                // return.
                view.Close();
            };
            timer.Start();
            // Blocks until the tick closes the form.
            MenuCommand.All.Single(c => c.Caption == "Leave Requests").Create().Execute();
            timer.Dispose();

            Assert.Null(failure);
            Assert.Equal(2, pendingShown);
            Assert.Equal(new[] { "Approved manager", "Denied manager" }, statuses);
            // Approving the 4 to 5 March request writes one paid row per day at 7.6 hours (38 /
            // 5), each with ApprovedBy set to the manager.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND Status=2 AND DayTypeID=901 AND NAPaid=1 AND LeaveHours=7.6 AND ApprovedBy=@p1 AND CalendarDate>=@p2 AND CalendarDate<=@p3",
                EmployeeId, UserId, new DateTime(2031, 3, 4), new DateTime(2031, 3, 5))));
            // A denied request leaves the calendar empty for its day.
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, new DateTime(2031, 4, 1))));
            // No other test here approves anything, so the two Accepted entries come from the two
            // approved days.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM EmployeeLeaveAuditLog WHERE EmployeeId=@p0 AND RequestType=@p1 AND UserId=@p2", EmployeeId, (int)LeaveRequestAuditType.Accepted, UserId)));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM EmployeeLeaveAuditLog WHERE EmployeeId=@p0 AND RequestType=@p1 AND FromDateTime=@p2", EmployeeId, (int)LeaveRequestAuditType.Rejected, new DateTime(2031, 4, 1))));
        }

        [Fact]
        public void ListIsNotInvalidatedWhileItsCellsAreDrawn()
        {
            Start();
            // One request makes sure the list has at least one status cell to draw.
            AddRequest(new DateTime(2031, 8, 5), new DateTime(2031, 8, 5));
            int invalidated = 0, ticks = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                LeaveRequestListView view = Application.OpenForms.OfType<LeaveRequestListView>().FirstOrDefault();
                if (view == null || !view.Visible) return;
                C1FlexGrid grid = Field<C1FlexGrid>(view, "grid");
                // Waiting five ticks, about half a second at 100 ms, after the form becomes
                // visible lets the first paint finish before counting starts.
                if (++ticks == 5)
                {
                    // Drawn once, the form shown and still: its owner-draw handler sets a cell style's ImageAlign for each status cell.
                    grid.Invalidated += delegate { invalidated++; };
                    // Refresh invalidates once by itself. Any further count would mean that
                    // drawing the cells invalidated the grid again, which would repaint it without
                    // end.
                    grid.Refresh();
                }
                else if (ticks == 10)
                    view.Close();
            };
            timer.Start();
            MenuCommand.All.Single(c => c.Caption == "Leave Requests").Create().Execute();
            timer.Dispose();

            Assert.Equal(1, invalidated);
        }

        [Fact]
        public void ApprovalIsRefusedForAWeekWhosePayrollIsComplete()
        {
            Start();
            Guid id = AddRequest(new DateTime(2031, 6, 10), new DateTime(2031, 6, 10));
            // 10 June 2031 is a Tuesday; Weekending with a Monday start gives the end date of that
            // week, which is marked payroll complete for the group.
            Execute(database.Value, "INSERT INTO WeeklyStatus (WeekendingDate, GroupId, WeeklyStatusCode) VALUES (@p0, @p1, @p2)",
                DateUtilities.Weekending(new DateTime(2031, 6, 10), DayOfWeek.Monday), Group, (int)WeeklyStatusCode.PayrollComplete);
            // The presenter comes straight from the container with no list form open, and Approve
            // runs on the test thread.
            LeaveRequestListPresenter presenter = IoC.Resolve<LeaveRequestListPresenter>();
            EmployeeLeaveRequest request = IoC.Resolve<Workforce.LorlaTor.Services.Interfaces.ICalendarManager>().RetrieveLeaveRequests(Group).Single(r => r.Id == id);
            bool warned = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The refusal appears as a message box titled "Payroll"; closing it lets the
                // blocking Approve call return.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Payroll");
                if (box == null) return;
                warned = true;
                box.Close();
            };
            timer.Start();
            // This call blocks in the message box until a tick closes it.
            bool approved = presenter.Approve(request);
            timer.Dispose();

            Assert.False(approved);
            Assert.True(warned);
            // After the refusal the request keeps ApprovalStatus 1 and no calendar row exists for
            // the day.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT ApprovalStatus FROM EmployeeLeaveRequest WHERE ID=@p0", id)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, new DateTime(2031, 6, 10))));
        }
    }
}
