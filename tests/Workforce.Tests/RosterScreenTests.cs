/*
 * Drives the roster screens' presenters (the create wizard, the roster editor, the weekly
 * financials and the real editor form) against a Workforce database that the lazy Install creates
 * once per run. Install seeds a group, a site, the area Bar, the employee Ann Lee, a Casual type
 * paying Level 1 at 20 an hour, and a 30-minute unpaid meal break due after 300 minutes. The fake
 * views EditorView and WizardView run a delegate of the user's steps against their attached
 * presenter when the presenter shows them, so every step runs inside the presenter's Display call.
 * Settings sets BaseDBManager.GlobalConnectionString, and each test calls it, directly or through
 * Wizard, Edit or OpenEditor, before using managers built without a connection string. Each test
 * picks its own weekending in the shared database, then reads back what was stored.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.AuctionHouse.REST;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollEngine;
using WorkforceManagement.Controls.Grid;
using Workforce.Tests.Helpers;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Views.RosterCreateWizard;
using WorkforceManagement.Core;
using WorkforceManagement.Reports.Core;
using Workforce.Reports.Core;
using Workforce.Reports.Reports.RosterCostVariance;
using WorkforceManagement;
using WorkforceManagement.Views.ReportViewer;
using WorkforceManagement.Views.RosterEditor;
using ReportModel;
using Xunit;

namespace Workforce.Tests
{
    public class RosterScreenTests
    {
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Area = Guid.NewGuid(), EmployeeId = Guid.NewGuid(), Casual = Guid.NewGuid(), Level1 = Guid.NewGuid(), Cook = Guid.NewGuid();
        /// <summary>
        /// Install runs on the first read of Value, by which time every static Guid above is set.
        /// Later reads return the same connection string.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(Install);

        // WorkforceUpgradeDLL's install, a group with a site and its area Bar, an employee (her duty Cook), the casual type at $20 an hour whose meal break of 30 minutes is due after 5 hours.
        private static string Install()
        {
            // The first eight hex digits of a new Guid give this run's database its own name.
            string cs = SqlStandIn.InstallWorkforce("Rosters" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Here @p0 is Group, @p1 Site and @p2 Area, giving the area chain Group, Site, Bar.
            // The salutation, tax scale and working hours rows are keyed by Group's id so the
            // employee can refer to them.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@p0, NULL, 'Group', NULL, @p0), (@p1, @p0, 'Site', @p1, @p0), (@p2, @p1, 'Bar', @p1, @p0); " +
                "INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0)", Group, Site, Area);
            // Here @p0 is Ann's id, @p1 Group and @p2 the Bar area, which is her default area.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 2, @p2, @p1, @p1, (SELECT Id FROM Calendar))", EmployeeId, Group, Area);
            // Group's id keys both the wage rate and the break setup. The break detail is break 1:
            // enabled, due after 300 minutes worked counted from the start of the day, 30 minutes'
            // entitlement and unpaid. So an 8-hour shift with its break is costed as 7.5 hours,
            // and a 7-hour shift without one raises the editor's break warning.
            Execute(cs, "INSERT INTO WageRate (ID, Description) VALUES (@p0, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@p1, @p0, 'Level 1', 20); " +
                "INSERT INTO BreakTimeSetup (Id, Description) VALUES (@p0, 'Meal'); " +
                "INSERT INTO BreakTimeSetupDetails (Id, BreakTimeSetupId, BreakNumber, IsEnabled, MinutesWorked, IsFromStartOfDay, Entitlement, IsPaid) VALUES (NEWID(), @p0, 1, 1, 300, 1, 30, 0); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID, BreakTimeSetupId) VALUES (@p2, 'Casual', @p0, @p0)", Group, Level1, Casual);
            // Ann's duty default is the Cook code with the Casual type at Level 1, the single
            // entry the duty test retrieves.
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@p0, 'Cook'); INSERT INTO EmployeeClassificationDefault (EmployeeId, ReferenceTypeId, ReferenceId, EmployeeTypeID, WageRateDetailID) VALUES (@p1, 0, @p0, @p2, @p3)",
                Cook, EmployeeId, Casual, Level1);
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

        /// <summary>
        /// Every call sets the global connection string and returns a freshly loaded configuration
        /// for Group with these overrides. Because weeks start Monday, the weekendings in these
        /// tests are Sundays.
        /// </summary>
        private static IConfiguration Settings()
        {
            BaseDBManager.GlobalConnectionString = database.Value;
            WorkforceDatabaseConfiguration settings = new WorkforceDatabaseConfiguration(database.Value, Group);
            settings.Load();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, Group);
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.SetProperty(SiteSettingConfigSwitches.StandardWorkingWeekCount, 2);
            return settings;
        }

        private static SecurityManager Security()
        {
            SecurityManager security = new SecurityManager(new WorkforcePermissionDictionary());
            // Each call builds a new security manager whose token gets a new Id.
            security.SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey) { Id = Guid.NewGuid() });
            return security;
        }

        // A roster (its shift: 09:00-17:00 with a break at 12:00, actually worked 10:00-18:00) in the week ending weekending.
        private static Roster AddRoster(RosterStatus status, DateTime weekending, int swWeek)
        {
            // Only the area's id is set, and the description is the status name.
            Roster roster = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = Area }, Description = status.ToString(), Weekending = weekending, RosterStatus = status, StandardWorkingWeek = swWeek, IsActive = true };
            new RosterDbManager().Create(roster);
            // Two days before a Sunday weekending is a Friday, for example 6 January 1950 for the
            // template ending 8 January.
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
            // Each wizard gets its own freshly loaded settings and security manager. The managers
            // are built without connection strings.
            return new RosterCreatePresenter(view, new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(), new SiteTargetDbReader()), new RosterDbManager(), new RosterDetailDbManager(), Settings(), Security());
        }

        [Fact]
        public void WizardCreatesRosterFromTemplateMovingItsShiftOntoTheChosenWeek()
        {
            WizardView view = new WizardView();
            RosterCreatePresenter presenter = Wizard(view);
            // Monday start: the template weeks end 1950-01-01 and 1950-01-08.
            Roster template = AddRoster(RosterStatus.Template, new DateTime(1950, 1, 8), 2);
            // The fake view's Display runs these steps against the attached presenter, standing
            // for the user's choices on the wizard pages.
            view.Pages = p =>
            {
                p.ChangeRosterType(RosterType.Roster);
                // Sources holds the last SetSources call as new, shift, template, existing.
                // Choosing a roster type must enable both template and existing.
                Assert.True(view.Sources[2] && view.Sources[3]);
                p.ChangeArea(new Area { Id = Area, Description = "Bar" });
                // This is Wednesday 11 June 2031, and the created roster's weekending comes out as
                // the following Sunday, 15 June.
                p.ChangeWeekending(new DateTime(2031, 6, 11));
                p.ChangeRosterSource(RosterSource.Template);
                p.LoadBaseRosters();
                // The template is picked from the rosters the presenter passed to LoadBaseRosters.
                p.ChangeBaseRoster(view.Rosters.Single(r => r.Id == template.Id));
            };
            // Display returns the new roster's id, because the view reports Finish.
            Guid id = presenter.Display(new DateTime(2031, 6, 1));

            Roster created = new RosterDbManager().Retrieve(id);
            Assert.Equal(new DateTime(2031, 6, 15), created.Weekending);
            Assert.Equal(RosterStatus.Created, created.RosterStatus);
            Assert.Equal(template.Id, created.BasedUponRosterId);
            RosterDetail shift = new RosterDetailDbManager().RetrieveRosterDetailList(id).Single();
            // The template's Friday shift lands on Friday 13 June 2031, keeping its 09:00 start
            // and 12:30 break end.
            Assert.Equal(new DateTime(2031, 6, 13, 9, 0, 0), shift.Scheduled.Clock.Start);
            Assert.Equal(new DateTime(2031, 6, 13, 12, 30, 0), shift.Scheduled.Break1.End);
            Assert.Equal(EmployeeId, shift.Employee.Id);
        }

        [Fact]
        public void WizardCreatesRosterFromExistingRosterByActualTimesAndCancelCreatesNothing()
        {
            WizardView view = new WizardView();
            RosterCreatePresenter presenter = Wizard(view);
            // This is an existing roster ending Sunday 6 July, with its Friday shift on 4 July.
            Roster existing = AddRoster(RosterStatus.Created, new DateTime(2031, 7, 6), 0);
            view.Pages = p =>
            {
                p.ChangeArea(new Area { Id = Area, Description = "Bar" });
                p.ChangeWeekending(new DateTime(2031, 7, 13));
                p.ChangeRosterSource(RosterSource.Existing);
                p.LoadExistingRosters();
                p.ChangeFilterStartDate(new DateTime(2031, 7, 7));
                // A filter start of 7 July hides a roster whose week ended on 6 July. MinValue
                // then clears the filter.
                Assert.False(p.IsRosterVisible(existing));
                p.ChangeFilterStartDate(DateTime.MinValue);
                p.ChangeBaseRoster(view.Rosters.Single(r => r.Id == existing.Id));
                // Basing the new roster on actual cost makes its schedule take the shift's actual
                // 10:00 to 18:00.
                p.ChangeBasedOnCostType(CostType.Actual);
            };
            Guid id = presenter.Display(new DateTime(2031, 7, 13));
            RosterDetail shift = new RosterDetailDbManager().RetrieveRosterDetailList(id).Single();
            Assert.Equal(new DateTime(2031, 7, 11, 10, 0, 0), shift.Scheduled.Clock.Start);
            Assert.Equal(new DateTime(2031, 7, 11, 18, 0, 0), shift.Scheduled.Clock.End);
            // The copied shift starts with no actual times.
            Assert.False(shift.Actual.IsValid);

            int before = new RosterDbManager().RetrieveAreaList(Area).Count;
            // With Finish false the view reports a cancel. Pages still replays the same choices,
            // then Display returns Guid.Empty and Bar's roster count must not change.
            view.Finish = false;
            Assert.Equal(Guid.Empty, presenter.Display(new DateTime(2031, 7, 13)));
            Assert.Equal(before, new RosterDbManager().RetrieveAreaList(Area).Count);
        }

        [Fact]
        public void EditorSchedulesShiftsWithBreakCostsWarnsApprovesAndSaves()
        {
            IConfiguration settings = Settings();
            // This is a Created roster ending Sunday 10 August 2031, with SiteId set on its area.
            Roster roster = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = Area, SiteId = Site }, Description = "Bar", Weekending = new DateTime(2031, 8, 10), RosterStatus = RosterStatus.Created, IsActive = true };
            new RosterDbManager().Create(roster);
            Employee ann = new EmployeeDbManager(database.Value).Retrieve(EmployeeId);
            EditorView view = new EditorView();
            PayrollDetail withBreak = null, noBreak = null;
            // The editor view's Show runs these steps while Display is still running.
            view.Edit = p =>
            {
                // The grid selects 09:00 to the last minute before 17:00, and 12:00 to 12:29 as the break.
                withBreak = p.AddShift(ann, new DateTime(2031, 8, 6), Casual, Level1);
                // The worked selection ends at 16:59, the last selected minute, and the saved
                // shift ends at 17:00.
                Assert.True(p.ScheduledAsWorked(withBreak, new DateTime(2031, 8, 6, 9, 0, 0), new DateTime(2031, 8, 6, 16, 59, 0)));
                Assert.True(p.ScheduleAsBreak(withBreak, new DateTime(2031, 8, 6, 12, 0, 0), new DateTime(2031, 8, 6, 12, 29, 0), false));
                // A break at 18:00 lies outside the 09:00 to 17:00 shift, so it is refused.
                Assert.False(p.ScheduleAsBreak(withBreak, new DateTime(2031, 8, 6, 18, 0, 0), new DateTime(2031, 8, 6, 18, 29, 0), false));
                noBreak = p.AddShift(ann, new DateTime(2031, 8, 7), Casual, Level1);
                // Thursday's shift covers 08:00 to 15:00, which is 7 hours with no break, past the
                // 300 minutes after which the meal break is due.
                p.ScheduledAsWorked(noBreak, new DateTime(2031, 8, 7, 8, 0, 0), new DateTime(2031, 8, 7, 14, 59, 0));
                p.CheckWarnings();
                // Costs at 20 an hour: the first shift is 8 hours less its unpaid 30 minutes, 7.5
                // × 20 = 150, and the second is 7 × 20 = 140.
                Assert.Equal(150m + 140m, p.TotalCost);
                Assert.Equal(new[] { "Break 1 of 30 minutes is due after 300 minutes worked" }, p.Warnings.Select(o => o.Message));
                p.ChangeDate(new DateTime(2031, 8, 6));
                // Changing the date clears and refills the view, so Shown then holds only 6
                // August's shift.
                Assert.Equal(new[] { withBreak.RosterDetailId }, view.Shown.Select(o => o.RosterDetailId));
                // Approval is toggled for the Wednesday shift only, and Thursday's shift stays
                // unapproved.
                p.ToggleDetailRecordApproval(p.Details.Single(o => o.RosterDetailId == withBreak.RosterDetailId));
                p.Save();
                // Activating after the save moves the roster's status to Scheduled.
                p.ActivateRoster();
            };
            // Display runs view.Show, and so the steps above, before the saved rows are read back.
            new RosterEditorPresenter(view, new RosterDbManager(), new RosterDetailDbManager(), settings, SecurityUser.SupportUser).Display(roster.Id, true);

            RosterDetail[] saved = new RosterDetailDbManager().RetrieveRosterDetailList(roster.Id).ToArray();
            RosterDetail shift = saved.Single(o => o.Id == withBreak.RosterDetailId);
            Assert.Equal(new DateTime(2031, 8, 6, 17, 0, 0), shift.Scheduled.Clock.End);
            Assert.Equal(new DateTime(2031, 8, 6, 12, 30, 0), shift.Scheduled.Break1.End);
            Assert.True(shift.IsApproved);
            Assert.False(saved.Single(o => o.Id == noBreak.RosterDetailId).IsApproved);
            Assert.Equal(RosterStatus.Scheduled, new RosterDbManager().Retrieve(roster.Id).RosterStatus);
        }

        // The editor on a new roster of the week ending weekending: edit is what the user does in it.
        private static Roster Edit(DateTime weekending, Action<RosterEditorPresenter, Employee> edit)
        {
            IConfiguration settings = Settings();
            Roster roster = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = Area, SiteId = Site }, Description = "Bar", Weekending = weekending, RosterStatus = RosterStatus.Created, IsActive = true };
            new RosterDbManager().Create(roster);
            Employee ann = new EmployeeDbManager(database.Value).Retrieve(EmployeeId);
            // The view hands edit the attached presenter and Ann, freshly loaded from the
            // database, when the presenter shows it.
            EditorView view = new EditorView { Edit = p => edit(p, ann) };
            new RosterEditorPresenter(view, new RosterDbManager(), new RosterDetailDbManager(), settings, SecurityUser.SupportUser).Display(roster.Id, true);
            return roster;
        }

        [Fact]
        public void EditorClosedWithoutSavingKeepsNoShift()
        {
            Roster roster = Edit(new DateTime(2031, 11, 2), (p, ann) =>
            {
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 10, 29), Casual, Level1);
                // This is a 4-hour shift that is added but never saved.
                p.ScheduledAsWorked(shift, new DateTime(2031, 10, 29, 9, 0, 0), new DateTime(2031, 10, 29, 12, 59, 0));
                // No to "Save roster changes?": the closing editor costs the roster as it was saved.
                p.CalculateCosts();
            });

            // The roster has no detail rows, because Save was never called.
            Assert.Empty(new RosterDetailDbManager().RetrieveRosterDetailList(roster.Id));
        }

        [Fact]
        public void EditorCopiesAShiftOntoAnotherDayAndCutMovesIt()
        {
            // Week ending Sunday 14 September 2031, with the shift on Wednesday 10 September.
            Roster roster = Edit(new DateTime(2031, 9, 14), (p, ann) =>
            {
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 9, 10), Casual, Level1);
                p.ScheduledAsWorked(shift, new DateTime(2031, 9, 10, 9, 0, 0), new DateTime(2031, 9, 10, 16, 59, 0));
                p.ScheduleAsBreak(shift, new DateTime(2031, 9, 10, 12, 0, 0), new DateTime(2031, 9, 10, 12, 29, 0), false);
                // Copying then pasting onto Thursday 11 September adds a second shift and keeps
                // the original.
                p.Copy(new[] { shift });
                p.Paste(new DateTime(2031, 9, 11));
                p.Save();
                // Cutting then pasting moves the original to Friday 12 September, so after the
                // second save no row is left on the 10th.
                p.Cut(new[] { shift });
                p.Paste(new DateTime(2031, 9, 12));
                p.Save();
            });

            RosterDetail[] saved = new RosterDetailDbManager().RetrieveRosterDetailList(roster.Id).OrderBy(o => o.RosterDetailDate).ToArray();
            Assert.Equal(new[] { new DateTime(2031, 9, 11), new DateTime(2031, 9, 12) }, saved.Select(o => o.RosterDetailDate));
            Assert.All(saved, o => Assert.Equal(EmployeeId, o.Employee.Id));
            Assert.All(saved, o => Assert.Equal(Level1, o.ScheduledClassificationCodeId));
            // The moved shift keeps its 09:00 start, and the copy keeps its 12:30 break end.
            Assert.Equal(new DateTime(2031, 9, 12, 9, 0, 0), saved[1].Scheduled.Clock.Start);
            Assert.Equal(new DateTime(2031, 9, 11, 12, 30, 0), saved[0].Scheduled.Break1.End);
        }

        [Fact]
        public void EditorLoadsActualsFromTheScheduleAndACompletedRosterIsCostedByThem()
        {
            decimal cost = 0m;
            Roster roster = Edit(new DateTime(2031, 9, 21), (p, ann) =>
            {
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 9, 17), Casual, Level1);
                // A 4-hour shift, from 09:00 to the last selected minute, 12:59.
                p.ScheduledAsWorked(shift, new DateTime(2031, 9, 17, 9, 0, 0), new DateTime(2031, 9, 17, 12, 59, 0));
                // ScheduledToActuals copies the schedule into the actual times, which are saved as
                // 09:00 to 13:00.
                p.ScheduledToActuals(new[] { shift });
                p.Save();
                p.CompleteRoster();
                // The roster is completed before costing, and 4 actual hours at 20 give 80.
                p.CalculateCosts();
                cost = p.TotalCost;
            });

            RosterDetail saved = new RosterDetailDbManager().RetrieveRosterDetailList(roster.Id).Single();
            Assert.Equal(new DateTime(2031, 9, 17, 9, 0, 0), saved.Actual.Clock.Start);
            Assert.Equal(new DateTime(2031, 9, 17, 13, 0, 0), saved.Actual.Clock.End);
            Assert.Equal(80m, cost);
        }

        [Fact]
        public void EditorAuctionsAShiftOnTheAuctionHouseAndClosesTheAuction()
        {
            // A listener on port 0 gets a free port from the system. It is stopped straight away
            // so that the auction house process can bind that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            AuctionHouseApi.HostName = "127.0.0.1";
            AuctionHouseApi.PortNumber = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A uniquely named JSON file in the temp folder receives the auction house's data.
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "auctions-" + Guid.NewGuid().ToString("N") + ".json");
            using (System.Diagnostics.Process auctionHouse = ProgramRun.Start("AuctionHouse", "--port " + AuctionHouseApi.PortNumber + " --data " + data))
            {
                // This blocks until the process writes its first line, before the editor calls the
                // auction house.
                auctionHouse.StandardOutput.ReadLine();
                PayrollDetail shift = null;
                string open = null;
                Edit(new DateTime(2031, 9, 28), (p, ann) =>
                {
                    shift = p.AddShift(ann, new DateTime(2031, 9, 24), Casual, Level1);
                    p.ScheduledAsWorked(shift, new DateTime(2031, 9, 24, 9, 0, 0), new DateTime(2031, 9, 24, 12, 59, 0));
                    p.Save();
                    // The shift is saved before it is auctioned.
                    p.AuctionShift(shift);
                    // Reads the detail's auction id and that auction's IsCompleted, joined by a
                    // colon, while the auction is still open. The expected result is 1:0.
                    open = Scalar("SELECT CAST(AuctionId AS varchar) + ':' + CAST((SELECT IsCompleted FROM Auction WHERE Id=d.AuctionId) AS varchar) FROM RosterDetail d WHERE Id=@p0", shift.RosterDetailId);
                    p.CloseAuction(shift);
                });
                // The process is ended and awaited before its working directory is deleted.
                auctionHouse.Kill();
                auctionHouse.WaitForExit();
                System.IO.Directory.Delete(auctionHouse.StartInfo.WorkingDirectory, true);

                Assert.Equal("1:0", open);
                // Closing the auction sets the in-memory shift's AuctionId to 0. The stored detail
                // also shows 0, and its auction is marked completed.
                Assert.Equal(0, shift.AuctionId);
                Assert.Equal("0:1", Scalar("SELECT CAST(d.AuctionId AS varchar) + ':' + CAST(a.IsCompleted AS varchar) FROM RosterDetail d JOIN Auction a ON a.RosterDetailId=d.Id WHERE d.Id=@p0", shift.RosterDetailId));
                // The data file must name the shift and Ann and record the auction as closed. The
                // IsClosed match expects exactly one space after the colon.
                string auctions = System.IO.File.ReadAllText(data);
                Assert.Contains(shift.RosterDetailId.ToString(), auctions);
                Assert.Contains(EmployeeId.ToString(), auctions);
                Assert.Contains("\"IsClosed\": true", auctions);
                System.IO.File.Delete(data);
            }
        }

        [Fact]
        public void EditorsDepartmentFilteredReportPrintsTheRostersShifts()
        {
            List<string> lines = null;
            // Week ending Sunday 5 October 2031, with the shift on Wednesday 1 October from 09:00
            // to 13:00.
            Edit(new DateTime(2031, 10, 5), (p, ann) =>
            {
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 10, 1), Casual, Level1);
                p.ScheduledAsWorked(shift, new DateTime(2031, 10, 1, 9, 0, 0), new DateTime(2031, 10, 1, 12, 59, 0));
                p.Save();
                // Print > Weekly Schedule: the viewer closes once shown.
                ReportViewerView viewer = new ReportViewerView();
                viewer.Shown += (s, e) => viewer.Close();
                // WeeklySchedule builds the report for the editor's roster, and the viewer renders
                // it before closing.
                new ReportViewerPresenter(viewer).Display(new ReportGenerator().WeeklySchedule(p.Roster));
                // The rendered pages' text lines are gathered for the assertion made after the
                // editor returns.
                lines = viewer.Document.Pages.SelectMany(o => o.Lines).ToList();
            });
            // One line must carry both Ann's name and her 09:00 start.
            Assert.Contains(lines, o => o.Contains("Ann Lee") && o.Contains("09:00"));
        }

        [Fact]
        public void EditorsSavedShiftIsCostedAtItsClassificationsRateInRosterCostVariance()
        {
            List<string> lines = null;
            Edit(new DateTime(2031, 10, 26), (p, ann) =>
            {
                // 09:00-17:00 worked; a 30-minute break is then rostered: 7.5 hours scheduled, 8 actual.
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 10, 22), Casual, Level1);
                p.ScheduledAsWorked(shift, new DateTime(2031, 10, 22, 9, 0, 0), new DateTime(2031, 10, 22, 16, 59, 0));
                // Actuals are copied before the break is scheduled, so they keep the full 8 hours.
                p.ScheduledToActuals(new[] { shift });
                p.ScheduleAsBreak(shift, new DateTime(2031, 10, 22, 12, 0, 0), new DateTime(2031, 10, 22, 12, 29, 0), false);
                p.Save();
                Report report = new RosterCostVarianceReportModel();
                report.ReportParameters.SetParameter(DefaultParameters.SiteId, Site);
                // Only site and weekending are set, with no area filter, and rows are sorted by
                // employee.
                report.ReportParameters.SetParameter(DefaultParameters.Weekending, p.Roster.Weekending);
                report.ReportParameters.SetParameter(DefaultParameters.SortByField, "Employee");
                ReportViewerView viewer = new ReportViewerView();
                viewer.Shown += (s, e) => viewer.Close();
                new ReportViewerPresenter(viewer).Display(report);
                lines = viewer.Document.Pages.SelectMany(o => o.Lines).ToList();
            });
            // At Level 1's $20: 150.00 scheduled, 160.00 actual, 0.5 hours and 10.00 over.
            string row = lines.Single(o => o.StartsWith("Ann Lee"));
            // The scheduled cost is 7.5 × 20.
            Assert.Contains("150.00", row);
            // The row must end with the hour and cost differences, each preceded by two spaces.
            Assert.EndsWith("  0.50  10.00", row);
        }

        [Fact]
        public void EditorCostingWritesTheScheduledWagesThatWeeklyFinancialsShow()
        {
            Edit(new DateTime(2031, 10, 12), (p, ann) =>
            {
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 10, 8), Casual, Level1);
                p.ScheduledAsWorked(shift, new DateTime(2031, 10, 8, 9, 0, 0), new DateTime(2031, 10, 8, 12, 59, 0));
                // Only CheckWarnings runs before the editor closes, with no Save. The figures
                // below are the scheduled wages of this shift.
                p.CheckWarnings();
            });
            // FinancialView discards all output, so the test reads the presenter's Figures
            // instead.
            WeeklyFinancialPresenter financials = new WeeklyFinancialPresenter(new FinancialView(), Settings(), new HourlyRevenueDbManager(), new AreaHourlyWagesDbManager(), new SiteTargetDbReader());
            // Displayed for the whole site for the week ending Sunday 12 October, which holds
            // Wednesday 8 October's 4-hour shift.
            financials.Display(new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(), new SiteTargetDbReader()).Retrieve(Site), new DateTime(2031, 10, 12));
            // Wednesday is the third day; 4 hours at $20.
            Assert.Equal(new[] { 80m, 80m }, new[] { financials.Figures["Wage Cost"][2], financials.Figures["Wage Cost"][7] });
        }

        [Fact]
        public void EditorShowsTheSavedDutyAfterSavingAndReopening()
        {
            string costed = null;
            Roster roster = Edit(new DateTime(2031, 10, 19), (p, ann) =>
            {
                // Monday 13 October's 4-hour shift.
                PayrollDetail shift = p.AddShift(ann, new DateTime(2031, 10, 13), Casual, Level1);
                p.ScheduledAsWorked(shift, new DateTime(2031, 10, 13, 9, 0, 0), new DateTime(2031, 10, 13, 12, 59, 0));
                // The duty prompt lists the employee's duties; OK on Cook.
                EmployeeClassificationDefault duty = new EmployeeTypeDbManager(database.Value).RetrieveDutyDefaults(ann.Id).Single();
                // The default's Reference and Classification are passed as the shift's duty.
                p.SetDutyCode(shift, duty.Reference, duty.Classification);
                p.CheckWarnings();
                // The duty description as the editor holds it, read from its only detail.
                costed = p.Details.Single().DutyCode.Description;
            });
            EditorView view = new EditorView();
            // Reopened with a new view whose Edit does nothing, so Shown holds the details the
            // presenter loaded.
            new RosterEditorPresenter(view, new RosterDbManager(), new RosterDetailDbManager(), Settings(), SecurityUser.SupportUser).Display(roster.Id, false);
            Assert.Equal(new[] { "Cook", "Cook" }, new[] { costed, view.Shown.Single().DutyCode.Description });
        }

        // The program's container, a user with every right and the site settings; the container's
        // presenter opens the roster in the editor (as Create Roster and Find Roster do), and once it
        // is shown the steps run on it and its grid.
        private static void OpenEditor(Guid rosterId, Action<RosterEditorView, C1FlexGrid> steps)
        {
            IConfiguration settings = Settings();
            // This is the program's own container setup, from the unity config next to the test
            // assembly. The registrations after it replace the user, its token and the
            // configuration.
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            SecurityUser user = new SecurityUser { Id = Guid.NewGuid(), UserName = "manager", Group = SecurityUser.SupportUser.Group };
            IoC.Configure.RegisterInstance<SecurityUser>(user);
            // The container's SecurityManager is given a token for the new user, whose group is
            // the support user's group.
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(user.Group.AccessKey) { Id = user.Id });
            IoC.Configure.RegisterInstance<IConfiguration>(settings);
            Exception failure = null;
            // Display does not return until the editor closes, so the steps run from this 100 ms
            // Windows Forms timer. The timer ticks on this thread within the form's message loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                RosterEditorView view = Application.OpenForms.OfType<RosterEditorView>().FirstOrDefault();
                // Ticks do nothing until the editor form is open and visible.
                if (view == null || !view.Visible) return;
                // Disposing stops the timer, so the steps run once.
                timer.Dispose();
                // The grid is the form's private flexGrid field, read by reflection.
                try { steps(view, (C1FlexGrid)typeof(RosterEditorView).GetField("flexGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)); }
                catch (Exception e) { failure = e; view.RequiresSave = false; }
                view.Close();
            };
            timer.Start();
            // The presenter is resolved from the container, so it gets the registrations above.
            IoC.Resolve<RosterEditorPresenter>().Display(rosterId, false);
            // The failure is rethrown after Display returns, so a failed step fails the test.
            if (failure != null) throw failure;
        }

        [Fact]
        public void TemplatesShiftTakesTheTypeAndClassificationPickedInTheEditorsGrid()
        {
            // Part Time's award: Level 3 at $32 an hour. The template's shift: Ann, Casual, Level 1.
            Guid award = Guid.NewGuid(), partTime = Guid.NewGuid(), level3 = Guid.NewGuid();
            // Part Time pays by the Part Award, whose Level 3 is 32 an hour, and it has no break
            // setup.
            Execute(database.Value, "INSERT INTO WageRate (ID, Description) VALUES (@p0, 'Part Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@p1, @p0, 'Level 3', 32); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID) VALUES (@p2, 'Part Time', @p0)", award, level3, partTime);
            // Sets the global connection string before the managers below, which are created
            // without one.
            Settings();
            // Monday 9 January 1950; the template ends the Sunday after, 15 January.
            DateTime day = new DateTime(1950, 1, 9);
            Roster template = new Roster { Id = Guid.NewGuid(), Area = new Area { Id = Area }, Description = "Bar template", Weekending = day.AddDays(6), RosterStatus = RosterStatus.Template, StandardWorkingWeek = 3, IsActive = true };
            new RosterDbManager().Create(template);
            // The template's shift is stored with the Casual type, the Level 1 classification and
            // a rate of 20, as both base and applied rate.
            new RosterDetailDbManager().Save(new RosterDetail
            {
                Id = Guid.NewGuid(), RosterId = template.Id, Employee = new Employee { Id = EmployeeId }, RosterDetailDate = day,
                ScheduledEmployeeTypeId = Casual, ScheduledClassificationCodeId = Level1, ActualEmployeeTypeId = Casual, ActualClassificationCodeId = Level1, BaseHourlyRate = 20, AppliedWageRate = 20,
                Scheduled = new RosterDateTime { Clock = new RosterTimeSpan(day.AddHours(9), day.AddHours(17)) }, Actual = new RosterDateTime()
            });
            // Finds the index of the column whose header in row 0 shows the caption. Single fails
            // if there are none or several.
            Func<C1FlexGrid, string, int> column = (grid, caption) => Enumerable.Range(0, grid.Cols.Count).Single(c => Equals(grid[0, c], caption));
            // The shift's row is the only one whose UserData is a PayrollDetail.
            Func<C1FlexGrid, int> shift = grid => Enumerable.Range(0, grid.Rows.Count).Single(r => grid.Rows[r].UserData is PayrollDetail);
            // Picks an item from a cell's list as a user would.
            Action<C1FlexGrid, int, int, string> pick = (grid, row, col, item) =>
            {
                // StartEditing must succeed for the cell to open its combo box editor.
                Assert.True(grid.StartEditing(row, col));
                ComboBox list = (ComboBox)grid.Editor;
                // The item is matched by its Key property, read by reflection.
                list.SelectedItem = list.Items.Cast<object>().Single(o => Equals(o.GetType().GetProperty("Key").GetValue(o), item));
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so its
                // protected raiser is invoked to run the grid's handler.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                // Selecting column 0 moves the selection off the edited cell.
                grid.Select(row, 0);
            };
            string[] afterType = null, afterClass = null, reopened = null;
            OpenEditor(template.Id, (view, grid) =>
            {
                int row = shift(grid), type = column(grid, "Employee Type"), classification = column(grid, "Class/Age"), rate = column(grid, "$Hour");
                // The type column is revealed through the Extra Details toolbar button when it is
                // hidden.
                if (!grid.Cols[type].Visible) view.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripItem>()).Single(i => i.Text == "Extra Details").PerformClick();
                pick(grid, row, type, "Part Time");
                // Right after the type changes, the classification and rate are empty and the
                // editor marks the roster as needing a save.
                afterType = new[] { grid.GetDataDisplay(row, classification), grid.GetDataDisplay(row, rate), view.RequiresSave.ToString() };
                pick(grid, row, classification, "Level 3");
                // After Level 3 is picked, the rate shows 32 in the current culture's currency
                // format.
                afterClass = new[] { grid.GetDataDisplay(row, type), grid.GetDataDisplay(row, classification), grid.GetDataDisplay(row, rate) };
                // The toolbar's Save button stores the change before the editor closes.
                view.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripItem>()).Single(i => i.Text == "Save").PerformClick();
            });
            // A second opening reads the type and classification back from the stored template.
            OpenEditor(template.Id, (view, grid) =>
            {
                reopened = new[] { grid.GetDataDisplay(shift(grid), column(grid, "Employee Type")), grid.GetDataDisplay(shift(grid), column(grid, "Class/Age")) };
            });
            Assert.Equal(new[] { "", "", "True" }, afterType);
            Assert.Equal(new[] { "Part Time", "Level 3", 32m.ToString("c") }, afterClass);
            Assert.Equal(new[] { "Part Time", "Level 3" }, reopened);
            // Counts the roster's rows scheduled as Part Time at Level 3 with an applied rate of
            // 32.
            const string carried = "SELECT COUNT(*) FROM RosterDetail WHERE RosterId = @p0 AND SchedEmployeeTypeId = @p1 AND SchedClassificationCodeId = @p2 AND AppliedWageRate = 32";
            Assert.Equal("1", Scalar(carried, template.Id, partTime, level3));
            // A roster created from the template carries them.
            WizardView wizard = new WizardView();
            // A new roster for the week ending Sunday 20 July 2031, created from the template.
            wizard.Pages = p =>
            {
                p.ChangeRosterType(RosterType.Roster);
                p.ChangeArea(new Area { Id = Area, Description = "Bar" });
                p.ChangeWeekending(new DateTime(2031, 7, 20));
                p.ChangeRosterSource(RosterSource.Template);
                p.LoadBaseRosters();
                p.ChangeBaseRoster(wizard.Rosters.Single(r => r.Id == template.Id));
            };
            // The id the wizard returns is bound as @p0, so the count runs on the new roster.
            Assert.Equal("1", Scalar(carried, Wizard(wizard).Display(new DateTime(2031, 7, 14)), partTime, level3));
        }

        /// <summary>
        /// Returns the first column of the first row as text. A null or DBNull result becomes an
        /// empty string.
        /// </summary>
        private static string Scalar(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(database.Value))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        [Fact]
        public void KeyboardGridSelectionCoversItsColumnsAsMinutes()
        {
            // One grid holds a layer of 1440 minute columns, a whole day, and 2 fixed rows.
            KeyboardGrid model = new KeyboardGrid();
            Grid grid = new Grid { Guid = "Main" };
            grid.AddLayer(new Layer(1440, 2) { FixedRows = 2 });
            model.AddGrid(grid);
            KeyboardGridPresenter presenter = new KeyboardGridPresenter(model);
            presenter.Selection.ColumnStart = 90;
            // Columns 90 to 119 inclusive make a span of 30.
            presenter.Selection.ColumnEnd = 119;
            // From a 06:00 start the editor takes ColumnStart minutes on, for ColumnSpan - 1 more: 07:30 to 07:59.
            DateTime start = new DateTime(2031, 8, 6, 6, 0, 0).AddMinutes(presenter.Selection.ColumnStart);
            Assert.Equal(new DateTime(2031, 8, 6, 7, 30, 0), start);
            Assert.Equal(new DateTime(2031, 8, 6, 7, 59, 0), start.AddMinutes(presenter.Selection.ColumnSpan - 1));
            Cell hour = new Cell("7:00", 0, 60, 120);
            grid.GetLayer(0).AddCell(hour);
            // Row 0 at column 119 returns the added cell, while row 1 at the same column stays
            // unoccupied.
            Assert.Same(hour, grid.GetLayer(0).RetrieveCell(0, 119));
            Assert.False(grid.GetLayer(0).IsOccupied(1, 119));
        }

        /// <summary>
        /// A fake editor view: Show runs Edit with the attached presenter and returns true, and
        /// every output except the details in Shown is dropped.
        /// </summary>
        private class EditorView : IRosterEditorView
        {
            private RosterEditorPresenter presenter;
            public Action<RosterEditorPresenter> Edit = p => { };
            public void AttachPresenter(RosterEditorPresenter p) { presenter = p; }
            public void RemovePresenter() { presenter = null; }
            public bool Show() { Edit(presenter); return true; }
            public void Refresh() { }
            public void DisplayWarning(string text, string caption) { }
            public List<PayrollDetail> Shown = new List<PayrollDetail>();
            /// <summary>
            /// Clear empties Shown, so after a date change it holds only that day's details.
            /// </summary>
            public void Clear(bool initialising) { Shown.Clear(); }
            public void AddDetail(PayrollDetail payrollDetail) { Shown.Add(payrollDetail); }
            public void BeginUpdate() { }
            public void EndUpdate() { }
            public void SetRosterStatus(RosterStatus status) { }
            public void SetRosterRange(DateTime rosterStart, DateTime rosterEnd, DateTime areaStartTime, int operationalMinutes) { }
            public void ChangeDayOfWeek(DateTime date) { }
            public void AddTotalHours(decimal totalHours) { }
            public void ShowExtraDetails(bool isShown) { }
            public void InitialiseEmployeeTypes(IEnumerable<EmployeeType> types) { }
            public void SetRosterTitle(string title) { }
            public void SetRosterHeader(string description) { }
            public void SetRosterHeaderDescription(string description) { }
            public void SetRosterCaption(string caption) { }
            public string RosterDescription { get; set; }
            public string RosterNotes { get; set; }
            public void SetWageCostDay(decimal wageCost) { }
            public void SetWageCostWeek(decimal wageCost) { }
            public void SetWageCostPercentDay(decimal wageCostPercent) { }
            public void SetWageCostPercentWeek(decimal wageCostPercent) { }
            public void SetRevenueDay(decimal revenue) { }
            public void SetRevenueWeek(decimal revenue) { }
            public void SetTargetWageDescription(string description) { }
            public void SetTargetWagePercentDescription(string description) { }
            public void SetWarningCount(int numberOfWarnings) { }
            public bool RequiresSave { get; set; }
            public bool IsEditEnabled { get; set; }
            public bool IsOverlayLayerEnabled { get; set; }
            public bool IsScheduledPictureVisible { get; set; }
            public bool IsActivateCommandVisible { get; set; }
            public bool IsDeactivateCommandVisible { get; set; }
            public bool IsCompleteCommandVisible { get; set; }
        }

        /// <summary>
        /// A fake financial view that discards everything, so results are read from the presenter.
        /// </summary>
        private class FinancialView : IWeeklyFinancialView
        {
            public void AttachPresenter(WeeklyFinancialPresenter presenter) { }
            public void RemovePresenter() { }
            public void Clear(string caption, DateTime[] days) { }
            public void AddRow(string caption, decimal[] values, string format) { }
            public void Display() { }
        }

        // The wizard form as the presenter drives it: Pages stands for the user's choices on the pages.
        private class WizardView : IRosterCreateView
        {
            /// <summary>
            /// Set by AttachPresenter, and passed to Pages when Display runs.
            /// </summary>
            private RosterCreatePresenter presenter;
            public Action<RosterCreatePresenter> Pages = p => { };
            /// <summary>
            /// This is Display's return value, and false stands for cancelling the wizard.
            /// </summary>
            public bool Finish = true;
            /// <summary>
            /// Holds the last SetSources arguments as new, shift, template, existing.
            /// </summary>
            public bool[] Sources = new bool[4];
            /// <summary>
            /// Replaced by each LoadBaseRosters or LoadExistingRosters call.
            /// </summary>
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
            /// <summary>
            /// Any warning from the presenter throws, failing the test at that step.
            /// </summary>
            public void DisplayWarning(string message) { throw new InvalidOperationException(message); }
        }
    }
}
