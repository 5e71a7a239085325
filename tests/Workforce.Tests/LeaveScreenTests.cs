/*
 * Runs the Leave Planner, Leave Requests with its calendar dialogs, Leave Settings and
 * Entitlements screens through their menu commands, against one lazily installed database with a
 * group, a site, a Kitchen department and a full-time employee. RunCommand starts a command, whose
 * Execute blocks in the screen's message loop, while a timer calls a test-supplied step on each
 * tick. Each step is a small state machine over an int: it looks through Application.OpenForms,
 * sets private controls by reflection and fires handlers. Handlers that open modal dialogs are
 * queued with Post, so the tick can return and later ticks can answer the dialog, and Post's
 * callback moves the state on. Assertions then read the tables directly.
 */
using System;
using System.Collections.Generic;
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
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Tests.Helpers;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views;
using WorkforceManagement.Views.EmployeeCalendar;
using WorkforceManagement.Views.EmployeeEntitlements;
using WorkforceManagement.Views.LeavePlanner;
using WorkforceManagement.Views.LeaveRequestApprovalForm;
using WorkforceManagement.Views.LeaveSettingEditor;
using WorkforceManagement.Views.LeaveWizard;
using WorkforceManagement.Views.PublicCalendar;
using WorkforceUpgrade.DLL;
using Xunit;
using static Workforce.Tests.Helpers.SqlStandIn;

namespace Workforce.Tests
{
    /// <summary>
    /// Leave Planner, Leave Settings and Entitlements, each run from its menu command as the program
    /// does, on a database with a site, a department, an employee and a paid leave type.
    /// </summary>
    public class LeaveScreenTests
    {
        /// <summary>
        /// Shared by Install and every test; Site and Department are also area ids, and Department
        /// is the employee's default area, named Kitchen.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Department = Guid.NewGuid(), EmployeeId = Guid.NewGuid(), UserId = Guid.NewGuid();
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        private static string Install()
        {
            // The random suffix gives each run its own database name.
            string cs = SqlStandIn.InstallWorkforce("LeaveScreens" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Guid userGroup = Guid.NewGuid();
            Execute(cs, "INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, 'All', @p1)", userGroup, SecurityUser.SupportUser.Group.AccessKey);
            Execute(cs, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p0, @p1, 'manager', 'x')", UserId, userGroup);
            // Three areas nest: the group, a site under it, and Kitchen under the site through
            // SuperAreaId; the roster tests place their shifts in Kitchen.
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES (@p0, 'Group', @p0); INSERT INTO Area (ID, Description, GroupId, SiteId) VALUES (@p1, 'Site', @p0, @p1); " +
                "INSERT INTO Area (ID, Description, GroupId, SiteId, SuperAreaId) VALUES (@p2, 'Kitchen', @p0, @p1, @p1); INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); " +
                "INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group, Site, Department);
            // CalendarId takes the single Calendar row from the install, and DefaultAreaId makes
            // Kitchen the employee's area, which the wizard's conflict prompt names.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, CalendarId, DefaultAreaId, FullTimeHoursPerWeek) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 2, 1, @p1, @p1, (SELECT Id FROM Calendar), @p2, 38)", EmployeeId, Group, Department);
            // A standard week of Monday to Friday: 38 hours a week make a 7.6-hour day.
            Execute(cs, "INSERT INTO WorkingHoursCategories (WorkingHoursCategoryId, Description, Colour) VALUES (@p1, 'Day', 1); INSERT INTO EmployeeStandardWeek (EmployeeId, DayOfWeekId, WeekNumber, WorkingHoursCategoryId) " +
                "VALUES (@p0, 1, 1, @p1), (@p0, 2, 1, @p1), (@p0, 3, 1, @p1), (@p0, 4, 1, @p1), (@p0, 5, 1, @p1)", EmployeeId, Guid.NewGuid());
            // Day type 901 is the paid leave type that the wizard, calendar, settings and
            // entitlement tests choose by id.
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
        /// COUNT(*) comes back as an int, so converting it to long lets the assertions compare it
        /// with long literals.
        /// </summary>
        private static long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }

        private static void Start()
        {
            BaseDBManager.GlobalConnectionString = database.Value;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            SecurityUser user = new SecurityUser { Id = UserId, UserName = "manager", Group = SecurityUser.SupportUser.Group };
            IoC.Configure.RegisterInstance<SecurityUser>(user);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(user.Group.AccessKey) { Id = user.Id });
            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.SetProperty(SiteSettingConfigSwitches.ActualAuditEnabled, true);
            // The holiday test looks for this same integer as a pixel's ARGB value in the
            // planner's drawing.
            settings.SetProperty(SiteSettingConfigSwitches.HolidayColour, -105246);
            // Turned off for every test, along with the audit switch turned on above, on each
            // Start.
            settings.SetProperty(SiteSettingConfigSwitches.GoogleCalendarApiEnabled, false);
            IoC.Configure.RegisterInstance<IConfiguration>(settings);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object o, string handler)
        {
            // Calls a private event handler directly, with the form as sender and EventArgs.Empty.
            // It runs synchronously, so a modal dialog that the handler opens blocks whoever
            // called Click.
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>
        /// Clicks the handler once the timer's tick is over (a tick does not come again while its
        /// handler waits in a dialog); done is set when the click returns.
        /// </summary>
        private static Exception posted;

        /// <summary>
        /// BeginInvoke queues the click on the form's thread to run after the current tick returns.
        /// An exception is stored in posted for RunCommand's next tick to rethrow, and done still
        /// runs, so the state moves on even when the handler fails.
        /// </summary>
        private static void Post(Form form, string handler, Action done)
        {
            form.BeginInvoke((Action)(() =>
            {
                try { Click(form, handler); }
                catch (Exception x) { posted = x; }
                done();
            }));
        }

        private static Form OpenForm(Func<Form, bool> match)
        {
            // Returns the first open form that matches, or null; the tests use it to find message
            // boxes by their title.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(match);
        }

        /// <summary>
        /// Runs the menu command; each tick runs step until it returns true.
        /// </summary>
        private static Exception RunCommand(string caption, Func<bool> step)
        {
            // Only the first exception is kept; later ones caused by closing the forms are
            // ignored.
            Exception failure = null;
            int ticks = 0;
            // Cleared so that an exception left over from an earlier command cannot fail this one.
            posted = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    // 150 ticks at 200 ms is about 30 seconds. The message lists every open form's
                    // type and title, so it shows which step stalled.
                    if (++ticks > 150) throw new TimeoutException("Still open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
                    // Rethrowing a posted handler's exception here sends it through the catch
                    // below, which closes every form so Execute returns.
                    if (posted != null) throw posted;
                    // A step returns true only after closing its screen, which lets Execute
                    // return.
                    if (step()) timer.Stop();
                }
                catch (Exception x) { failure = failure ?? x; timer.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); }
            };
            timer.Start();
            // Blocks until the screen closes, while the timer drives it.
            MenuCommand.All.Single(c => c.Caption == caption).Create().Execute();
            timer.Dispose();
            return failure;
        }

        /// <summary>
        /// Shows the weeks from the date's week on and selects the employee's days from first to last.
        /// </summary>
        private static void SelectDays(LeavePlannerView planner, DateTime first, DateTime last)
        {
            // With a Monday start, Weekending gives that week's Sunday, and six days back is its
            // Monday. For 5 March 2031 (a Wednesday) that is Sunday 9 March and Monday 3 March.
            DateTime weekending = DateUtilities.Weekending(first, DayOfWeek.Monday);
            Field<DateController>(planner, "dateController1").Current = weekending;
            C1FlexGrid grid = Field<C1FlexGrid>(planner, "grid");
            // Single fails if the employee's row is missing or appears twice.
            int row = Enumerable.Range(0, grid.Rows.Count).Single(r => grid.Rows[r].UserData is Employee && ((Employee)grid.Rows[r].UserData).Id == EmployeeId);
            DateTime start = weekending.AddDays(-6);
            // Columns count from the week's Monday after one leading column, so with start on 3
            // March the days 5 and 6 March select columns 3 to 4. Both dates must fall within the
            // weeks shown.
            grid.Select(row, (first - start).Days + 1, row, (last - start).Days + 1);
        }

        private static void AddRequestedDay(DateTime date)
        {
            // Written as a requested, pending day. LeaveHours 24 is not the 7.6-hour standard day,
            // so the 7.6 asserted after approval shows that approval works out the hours again.
            IoC.Resolve<ICalendarManager>().UpdateInsertEmployeeCalendar(new CalendarEmployee
            {
                CalendarDate = date,
                Employee = new SimpleEmployee(new Employee { Id = EmployeeId }),
                NotAvailable = new Leave { DayType = new DayType { Id = 901 }, IsFullDay = true, IsPaid = true },
                ProcessedInWeekending = DateUtilities.Weekending(date, DayOfWeek.Monday),
                IsRequested = true,
                Status = EmployeeLeaveRequestApprovalStatus.Pending, // as WorkforceTcpServer writes a request
                LeaveHours = 24m,
                UserComments = "holiday"
            });
        }

        [Fact]
        public void PlannerApprovesOneRequestedDayAndDeniesTheOtherWithAuditEntries()
        {
            Start();
            // 5, 6 and 7 March 2031 are Wednesday to Friday of one week, so all three sit in the
            // first week the planner shows.
            DateTime approved = new DateTime(2031, 3, 5), denied = new DateTime(2031, 3, 6), pending = new DateTime(2031, 3, 7);
            AddRequestedDay(approved);
            AddRequestedDay(denied);
            AddRequestedDay(pending);
            int state = 0;
            int approvalRows = 0;
            DateTime[] awaiting = null;
            bool imagesShow = false;
            object pendingCell = null;
            // The states are: 0 waits for the planner, 1 waits for the approval dialog, 2 waits
            // for it to close, 3 means the approve handler has returned, 4 waits for the upcoming
            // list, and 5 means done.
            Exception failure = RunCommand("Leave Planner", () =>
            {
                LeavePlannerView planner = Application.OpenForms.OfType<LeavePlannerView>().FirstOrDefault();
                LeavePlannerApproval approval = Application.OpenForms.OfType<LeavePlannerApproval>().FirstOrDefault();
                if (state == 0 && planner != null)
                {
                    state = 1;
                    // Only 5 and 6 March are selected; 7 March stays pending.
                    SelectDays(planner, approved, denied);
                    C1FlexGrid cells = Field<C1FlexGrid>(planner, "grid");
                    // The cell one column to the right of the selection is 7 March. It is read
                    // before approval to check the code of a pending request's cell.
                    pendingCell = cells[cells.Selection.r1, cells.Selection.c2 + 1];
                    // Posted because the approve handler shows its dialog modally; the state
                    // becomes 3 once the handler returns.
                    Post(planner, "toolApprove_Click", () => state = 3);
                }
                if (state == 1 && approval != null)
                {
                    state = 2;
                    C1FlexGrid grid = Field<C1FlexGrid>(approval, "grid");
                    // One row is expected for each of the two selected days.
                    approvalRows = grid.Rows.Count - grid.Rows.Fixed;
                    // Unticking row 2, column 6 is expected to deny 6 March while 5 March stays
                    // approved.
                    grid[2, 6] = false;
                    // Setting DialogResult closes the modal dialog and returns OK to the handler
                    // that opened it.
                    approval.DialogResult = DialogResult.OK;
                }
                if (state == 3)
                {
                    state = 4;
                    // The grid's images show on a cell, each its own: more than one colour, and no two alike.
                    List<System.Drawing.Bitmap> images = Field<ImageList>(planner, "imgGrid").Images.Cast<System.Drawing.Bitmap>().ToList();
                    // Pixels (2,2) and (7,7) must differ inside each image, and the (2,2) colours
                    // must all be distinct, so no image is a flat fill and no two are copies.
                    imagesShow = images.All(b => b.GetPixel(2, 2) != b.GetPixel(7, 7)) && images.Select(b => b.GetPixel(2, 2)).Distinct().Count() == images.Count;
                    // This handler shows the list of days still awaiting approval; the state
                    // becomes 5 when it returns.
                    Post(planner, "toolUnapproved_Click", () => state = 5);
                }
                LeavePlannerUpcoming upcoming = Application.OpenForms.OfType<LeavePlannerUpcoming>().FirstOrDefault();
                if (state == 4 && upcoming != null && upcoming.Visible)
                {
                    // Each row's Tag is an audit log entry, and its FromDateTime is the day still
                    // awaiting approval.
                    awaiting = Field<DataGridView>(upcoming, "grid").Rows.Cast<DataGridViewRow>().Select(r => ((EmployeeLeaveAuditLog)r.Tag).FromDateTime).ToArray();
                    upcoming.Close();
                }
                if (state == 5)
                {
                    planner.Close();
                    return true;
                }
                return false;
            });

            Assert.Null(failure);
            Assert.Equal(2, approvalRows);
            Assert.True(imagesShow);
            Assert.Equal("3", pendingCell); // CellType.Unapproved: a request pending, as WorkforceTcpServer writes it
            // After approving 5 March and denying 6 March, only 7 March is still waiting.
            Assert.Equal(new[] { pending }, awaiting);
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1 AND Status=@p2 AND DayTypeID=901 AND ApprovedBy=@p3 AND LeaveHours=7.6",
                EmployeeId, approved, (int)EmployeeLeaveRequestApprovalStatus.Approved, UserId));
            // A denied day keeps its row with status Denied, but loses its day type and its
            // requested flag.
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1 AND Status=@p2 AND DayTypeID IS NULL AND IsRequested=0",
                EmployeeId, denied, (int)EmployeeLeaveRequestApprovalStatus.Denied));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM EmployeeLeaveAuditLog WHERE EmployeeId=@p0 AND RequestType=@p1 AND FromDateTime=@p2 AND UserId=@p3", EmployeeId, (int)LeaveRequestAuditType.Accepted, approved, UserId));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM EmployeeLeaveAuditLog WHERE EmployeeId=@p0 AND RequestType=@p1 AND FromDateTime=@p2", EmployeeId, (int)LeaveRequestAuditType.Rejected, denied));
        }

        [Fact]
        public void PlannerAddsLeaveThroughTheWizardClearingTheDaysActualsAndRefusesAProcessedWeek()
        {
            Start();
            // 7 and 14 May 2031 are Wednesdays a week apart; the first has a worked shift, and the
            // second falls in a finalised week.
            DateTime worked = new DateTime(2031, 5, 7), processed = new DateTime(2031, 5, 14);
            Guid roster = Guid.NewGuid(), shift = Guid.NewGuid();
            // The worked week's Kitchen roster holds one shift with actuals from 9:00 to 17:00,
            // which adding leave must clear.
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@p0, @p1, @p2)", roster, Department, DateUtilities.Weekending(worked, DayOfWeek.Monday));
            Execute(database.Value, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, ActualStartTime, ActualEndTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                shift, roster, EmployeeId, worked, worked.AddHours(9), worked.AddHours(17));
            // The finalised week is why adding leave on 14 May is refused with a "Please note..."
            // box.
            Execute(database.Value, "INSERT INTO WeeklyStatus (WeekendingDate, GroupId, WeeklyStatusCode) VALUES (@p0, @p1, @p2)",
                DateUtilities.Weekending(processed, DayOfWeek.Monday), Group, (int)WeeklyStatusCode.Finalised);
            int state = 0;
            bool refused = false, asked = false;
            string prompt = null;
            Exception failure = RunCommand("Leave Planner", () =>
            {
                LeavePlannerView planner = Application.OpenForms.OfType<LeavePlannerView>().FirstOrDefault();
                LeaveWizardView wizard = Application.OpenForms.OfType<LeaveWizardView>().FirstOrDefault();
                Form note = OpenForm(f => f.Text == "Please note...");
                Form attention = OpenForm(f => f.Text == "Attention");
                // The first add targets the finalised week and only the refusal is expected; state
                // 2 comes when its handler returns after the box is closed.
                if (state == 0 && planner != null)
                {
                    state = 1;
                    SelectDays(planner, processed, processed);
                    Post(planner, "toolAddLeave_Click", () => state = 2);
                }
                if (state == 1 && note != null)
                {
                    refused = true;
                    note.Close();
                }
                // The second add, on the worked day, goes through the wizard and then a conflict
                // prompt; state 4 comes when that handler returns.
                if (state == 2)
                {
                    state = 3;
                    SelectDays(planner, worked, worked);
                    Post(planner, "toolAddLeave_Click", () => state = 4);
                }
                // Visible is checked so that the combo box is loaded before day type 901 is
                // chosen.
                if (state == 3 && wizard != null && wizard.Visible)
                {
                    ComboBox types = Field<ComboBox>(wizard, "cbxDayType");
                    types.SelectedItem = types.Items.Cast<DayType>().Single(d => d.Id == 901);
                    wizard.DialogResult = DialogResult.OK;
                }
                if (state == 3 && attention != null)
                {
                    asked = true;
                    // msgbox_text is the message box form's private field that holds its text.
                    prompt = Field<string>(attention, "msgbox_text");
                    // Mono's message box leaves its Yes button's DialogResult None (the click sets the form's).
                    attention.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                }
                if (state == 4)
                {
                    planner.Close();
                    return true;
                }
                return false;
            });

            Assert.Null(failure);
            Assert.True(refused);
            Assert.True(asked);
            Assert.StartsWith("Employee has worked in 'Kitchen'", prompt);
            // Nothing is written for the refused, finalised week.
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, processed));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1 AND Status=@p2 AND DayTypeID=901 AND NAFullDay=1 AND NAPaid=1 AND LeaveHours=7.6",
                EmployeeId, worked, (int)EmployeeLeaveRequestApprovalStatus.Approved));
            // Taking leave over the worked day clears both actual times of its shift.
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM RosterDetail WHERE Id=@p0 AND ActualStartTime IS NULL AND ActualEndTime IS NULL", shift));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM EmployeeLeaveAuditLog WHERE EmployeeId=@p0 AND RequestType=@p1 AND FromDateTime=@p2", EmployeeId, (int)LeaveRequestAuditType.Added, worked));
            // The adjustment audit keeps the cleared 9:00 start as InitialStartTime and records
            // the leave as the reason.
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM AuditTAAdjustments WHERE RosterDetailId=@p0 AND AdjStartTime IS NULL AND InitialStartTime=@p1 AND AdjustmentType=@p2",
                shift, worked.AddHours(9), (int)TimeAttendanceAdjustmentType.AddedWithLeave));
        }

        [Fact]
        public void PlannerKeepsADaysShiftsWhenTheUserKeepsItsSecondConflictingShift()
        {
            Start();
            // 4 June 2031 is a Wednesday with two shifts, 7:00 to 11:00 and 17:00 to 21:00; 5
            // June, a Thursday, has none.
            DateTime worked = new DateTime(2031, 6, 4), free = new DateTime(2031, 6, 5);
            Guid roster = Guid.NewGuid(), morning = Guid.NewGuid(), evening = Guid.NewGuid();
            Execute(database.Value, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@p0, @p1, @p2)", roster, Department, DateUtilities.Weekending(worked, DayOfWeek.Monday));
            Execute(database.Value, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, ActualStartTime, ActualEndTime) VALUES (@p0, @p2, @p3, @p4, @p5, @p6), (@p1, @p2, @p3, @p4, @p7, @p8)",
                morning, evening, roster, EmployeeId, worked, worked.AddHours(7), worked.AddHours(11), worked.AddHours(17), worked.AddHours(21));
            int state = 0, prompts = 0;
            Form answered = null;
            Exception failure = RunCommand("Leave Planner", () =>
            {
                LeavePlannerView planner = Application.OpenForms.OfType<LeavePlannerView>().FirstOrDefault();
                LeaveWizardView wizard = Application.OpenForms.OfType<LeaveWizardView>().FirstOrDefault();
                Form attention = OpenForm(f => f.Text == "Attention");
                if (state == 0 && planner != null)
                {
                    state = 1;
                    // Both days go through one add, so the wizard runs once and the prompts come
                    // one per shift on the worked day.
                    SelectDays(planner, worked, free);
                    Post(planner, "toolAddLeave_Click", () => state = 2);
                }
                if (state == 1 && wizard != null && wizard.Visible)
                {
                    ComboBox types = Field<ComboBox>(wizard, "cbxDayType");
                    types.SelectedItem = types.Items.Cast<DayType>().Single(d => d.Id == 901);
                    wizard.DialogResult = DialogResult.OK;
                }
                // A box answered on an earlier tick may still be in OpenForms, so it is skipped
                // and each new box is answered only once.
                if (state == 1 && attention != null && attention != answered)
                {
                    answered = attention;
                    // Yes to the first shift of the day, No to the second: the day is skipped.
                    string button = ++prompts == 1 ? "Yes" : "No";
                    attention.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                }
                if (state == 2)
                {
                    planner.Close();
                    return true;
                }
                return false;
            });

            Assert.Null(failure);
            Assert.Equal(2, prompts);
            // Saying No to one shift skips the whole day: it gets no leave row and both shifts
            // keep their actuals, while the free day still gets leave.
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, worked));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1 AND DayTypeID=901", EmployeeId, free));
            // Both the morning and the evening shift keep their actual start and end times.
            Assert.Equal(2L, Count("SELECT COUNT(*) FROM RosterDetail WHERE RosterId=@p0 AND ActualStartTime IS NOT NULL AND ActualEndTime IS NOT NULL", roster));
        }

        [Fact]
        public void CalendarsOfLeaveRequestsStoreAStandardDayAndAHolidayThatThePlannerShows()
        {
            Start();
            // 2, 3 and 4 September 2031 fall on Tuesday to Thursday of one week.
            DateTime leave = new DateTime(2031, 9, 3), holiday = new DateTime(2031, 9, 4), partDay = new DateTime(2031, 9, 2);
            bool refused = false;
            // A pending one-day request for 3 September with no reason given; its day is the one
            // the calendar dialog later fills in as a full day.
            Execute(database.Value, "INSERT INTO EmployeeLeaveRequest (ID, GroupId, EmployeeId, DayTypeId, ApprovalStatus, FromDateTime, ToDateTime, RequestedDateTime) VALUES (@p0, @p1, @p2, 901, 1, @p3, @p3, @p3)",
                Guid.NewGuid(), Group, EmployeeId, leave);
            int state = 0;
            // The states run out of numeric order. 0 opens the employee calendar; 1 tries the
            // refused part day as 5, whose return gives 6; 6 adds the full day and closes the
            // calendar, whose return gives 2; 2 opens the public calendar as 3; and its return
            // gives 4.
            Exception failure = RunCommand("Leave Requests", () =>
            {
                LeaveRequestListView list = Application.OpenForms.OfType<LeaveRequestListView>().FirstOrDefault();
                EmployeeCalendarView employeeCalendar = Application.OpenForms.OfType<EmployeeCalendarView>().FirstOrDefault();
                PublicCalendarView publicCalendar = Application.OpenForms.OfType<PublicCalendarView>().FirstOrDefault();
                if (state == 0 && list != null && list.Visible)
                {
                    state = 1;
                    Post(list, "toolEmployeeCalendar_Click", () => state = 2);
                }
                // A start of 12:00 and an end of 09:00 make a part day that ends before it starts,
                // which the form refuses.
                if (state == 1 && employeeCalendar != null && employeeCalendar.Visible)
                {
                    // First part of a day that ends before it starts, refused.
                    state = 5;
                    Field<DateTimePicker>(employeeCalendar, "dtpDate").Value = partDay;
                    ComboBox types = Field<ComboBox>(employeeCalendar, "cbxDayType");
                    types.SelectedItem = types.Items.Cast<DayType>().Single(d => d.Id == 901);
                    Field<TextBox>(employeeCalendar, "txtStart").Text = "12:00";
                    Field<TextBox>(employeeCalendar, "txtEnd").Text = "09:00";
                    Post(employeeCalendar, "btnAdd_Click", () => state = 6);
                }
                // The refusal is a box titled like the calendar form itself, so the calendar
                // itself is excluded from the match.
                Form warning = OpenForm(f => employeeCalendar != null && f != employeeCalendar && f.Text == employeeCalendar.Text);
                if (state == 5 && warning != null)
                {
                    refused = true;
                    warning.Close();
                }
                if (state == 6)
                {
                    state = 7;
                    // Empty times make 3 September a full day. PerformClick adds it at once on
                    // this tick, and closing the calendar lets the posted handler return and set
                    // state 2.
                    Field<TextBox>(employeeCalendar, "txtStart").Text = Field<TextBox>(employeeCalendar, "txtEnd").Text = "";
                    Field<DateTimePicker>(employeeCalendar, "dtpDate").Value = leave;
                    Field<Button>(employeeCalendar, "btnAdd").PerformClick();
                    employeeCalendar.Close();
                }
                if (state == 2)
                {
                    state = 3;
                    Post(list, "toolPublicCalendar_Click", () => state = 4);
                }
                if (state == 3 && publicCalendar != null && publicCalendar.Visible)
                {
                    Field<DateTimePicker>(publicCalendar, "dtpDate").Value = holiday;
                    Field<TextBox>(publicCalendar, "txtDescription").Text = "Show day";
                    // Adds 4 September as a public holiday named "Show day" before the dialog
                    // closes.
                    Field<ComboBox>(publicCalendar, "cbxType").SelectedItem = PublicDayType.Holiday;
                    Field<Button>(publicCalendar, "btnAdd").PerformClick();
                    publicCalendar.Close();
                }
                if (state == 4)
                {
                    list.Close();
                    return true;
                }
                return false;
            });
            Assert.Null(failure);
            Assert.True(refused);
            // The refused part day left no row behind.
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, partDay));
            // The full day gets the standard 7.6 hours (38 / 5).
            Assert.Equal(7.6m, Convert.ToDecimal(Scalar("SELECT LeaveHours FROM CalendarEmployee WHERE EmployeeId=@p0 AND CalendarDate=@p1", EmployeeId, leave)));

            object cell = null;
            bool holidayDrawn = false;
            failure = RunCommand("Leave Planner", () =>
            {
                LeavePlannerView planner = Application.OpenForms.OfType<LeavePlannerView>().FirstOrDefault();
                // This tick returns false until the planner form exists.
                if (planner == null) return false;
                SelectDays(planner, holiday, holiday);
                C1FlexGrid grid = Field<C1FlexGrid>(planner, "grid");
                // The holiday's cell holds the public holiday code.
                cell = grid[grid.Selection.r1, grid.Selection.c1];
                using (var shot = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    // Every pixel of the grid's bitmap is compared by ToArgb with the
                    // HolidayColour set in Start.
                    holidayDrawn = Enumerable.Range(0, shot.Width * shot.Height).Any(i => shot.GetPixel(i % shot.Width, i / shot.Width).ToArgb() == -105246);
                }
                planner.Close();
                return true;
            });
            Assert.Null(failure);
            Assert.Equal("8", cell); // CellType.PublicHoliday
            Assert.True(holidayDrawn); // in the site's holiday colour
        }

        [Fact]
        public void LeaveSettingsAndEntitlementsAreSavedAndReadBack()
        {
            Start();
            Guid rule = Guid.NewGuid();
            // A rule for day type 901 with RuleAmount 152; the Entitlements screen offers it as
            // the first item of its entitlement column.
            Execute(database.Value, "INSERT INTO LeaveEntitlement (Id, DayTypeId, RuleType, RuleAmount) VALUES (@p0, 901, 0, 152)", rule);
            Exception failure = RunCommand("Leave Settings", () =>
            {
                LeaveSettingView view = Application.OpenForms.OfType<LeaveSettingView>().FirstOrDefault();
                if (view == null) return false;
                BindingList<DayType> list = Field<BindingList<DayType>>(view, "dayTypes");
                // btnAdd appends a new day type to the bound list, and the test edits it through
                // list.Last() instead of through grid cells.
                Field<Button>(view, "btnAdd").PerformClick();
                list.Last().Description = "Long service";
                list.Last().IsLeavePaid = true;
                // Changing an existing day type checks that saving updates rows as well as
                // inserting them.
                list.Single(d => d.Id == 901).LeaveLoading = 17.5m;
                Field<Button>(view, "btnSave").PerformClick();
                view.Close();
                return true;
            });
            Assert.Null(failure);
            // Read back through the day type manager, the new type must be leave, paid and active.
            DayType saved = IoC.Resolve<IDayTypeManager>().RetrieveList(DayTypeListType.LeaveSetting).Single(d => d.Description == "Long service");
            Assert.True(saved.IsLeave && saved.IsLeavePaid && saved.Active);
            Assert.Equal(17.5m, IoC.Resolve<IDayTypeManager>().RetrieveList(DayTypeListType.LeaveSetting).Single(d => d.Id == 901).LeaveLoading);

            DateTime start = new DateTime(2030, 7, 1);
            failure = RunCommand("Entitlements", () =>
            {
                EmployeeEntitlementView view = Application.OpenForms.OfType<EmployeeEntitlementView>().FirstOrDefault();
                if (view == null) return false;
                ComboBox employees = Field<ComboBox>(view, "cbxEmployee");
                // The employee is selected first, so the balance and entitlement rows added next
                // belong to them.
                employees.SelectedItem = employees.Items.Cast<Employee>().Single(o => o.Id == EmployeeId);
                DataGridView balances = Field<DataGridView>(view, "balanceGrid"), entitlements = Field<DataGridView>(view, "entitlementGrid");
                Field<Button>(view, "btnAddBalance").PerformClick();
                // Cells are set as text: the day type by its description, then accrued 80, taken 8
                // and adjusted 2.
                balances.Rows[0].Cells[0].Value = "Test leave";
                balances.Rows[0].Cells[1].Value = "80";
                balances.Rows[0].Cells[2].Value = "8";
                balances.Rows[0].Cells[3].Value = "2";
                Field<Button>(view, "btnAddEntitlement").PerformClick();
                entitlements.Rows[0].Cells[0].Value = Field<DataGridViewComboBoxColumn>(view, "colEntitlement").Items[0];
                // ToShortDateString uses the current culture, as does the grid that parses the
                // date.
                entitlements.Rows[0].Cells[1].Value = start.ToShortDateString();
                Field<Button>(view, "btnSave").PerformClick();
                view.Close();
                return true;
            });
            Assert.Null(failure);
            EmployeeLeaveBalance balance = IoC.Resolve<IEmployeeManager>().RetrieveLeaveBalances(EmployeeId).Single();
            // The balance is 80 − 8 + 2 = 74.
            Assert.Equal(new[] { 901m, 80m, 8m, 2m, 74m }, new[] { balance.DayType.Id, balance.Accrued, balance.Taken, balance.Adjusted, balance.Balance });
            // Saving logs the new balance of 74 against the manager.
            Assert.Equal(74m, Convert.ToDecimal(Scalar("SELECT NewBalanceAmount FROM EmployeeLeaveBalanceAuditLog WHERE BalanceId=@p0 AND SecUserId=@p1", balance.Id, UserId)));
            EmployeeLeaveEntitlement entitlement = IoC.Resolve<ILeaveEntitlementManager>().RetrieveLeaveEntitlements(new Employee { Id = EmployeeId }).Single();
            // The saved entitlement links the seeded rule, day type 901, amount 152 and the 1 July
            // 2030 start date.
            Assert.Equal(new object[] { rule, 901, 152m, start }, new object[] { entitlement.Entitlement.Id, entitlement.Entitlement.DayType.Id, entitlement.Entitlement.RuleAmount, entitlement.StartDate });
        }
    }
}
