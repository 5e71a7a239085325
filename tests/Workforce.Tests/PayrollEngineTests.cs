/*
 * Costs a roster through a RosterCalculator built from the same data managers the server jobs use,
 * then checks the pay lines, warnings, day types and hourly wages it returns and writes. Each test
 * installs its own catalog and seeds the areas, the employee and her award, break and penalty
 * rules through Install. It then adds shifts with Shift and reads the results back with Scalar.
 * The ids are static, so every statement can bind them by name through Execute.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// The payroll engine on a database installed by WorkforceUpgradeDLL: a casual paid $20 an hour, with a break
    /// due after five hours, daily overtime past 8 hours at 50%, a 3-hour minimum per shift and a
    /// 25% loading on weekends, for the week ending Sunday 10 March 2024.
    /// </summary>
    public class PayrollEngineTests
    {
        /// <summary>
        /// The ids are shared by all tests; each test installs its own catalog, so the same ids
        /// never meet in one database.
        /// </summary>
        private static readonly Guid Group = Guid.NewGuid(), Site = Guid.NewGuid(), Bar = Guid.NewGuid(), Ann = Guid.NewGuid(), Casual = Guid.NewGuid(), Level1 = Guid.NewGuid();
        private static readonly DateTime Weekending = new DateTime(2024, 3, 10);

        private static string Install(string catalog)
        {
            string cs = SqlStandIn.InstallWorkforce(catalog);
            // Group, Site and Bar form a chain in which each row's SuperAreaId names its parent;
            // Site and Bar both name Site as their site.
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), (@Bar, @Site, 'Bar', @Site, @Group)");
            // Rows keyed by the group id serve the employee's salutation, tax scale and
            // working-hours references.
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            // The CalendarId subquery needs the installed Calendar table to hold exactly one row.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar))");
            // Level 1 pays 20 an hour; break 1 is 30 minutes, unpaid, and due 300 minutes (five
            // hours) from the start of the day; Casual ties the wage rate and the break setup
            // together.
            Execute(cs, "INSERT INTO WageRate (ID, Description) VALUES (@Group, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@Level1, @Group, 'Level 1', 20); " +
                "INSERT INTO BreakTimeSetup (Id, Description) VALUES (@Group, 'Meal'); " +
                "INSERT INTO BreakTimeSetupDetails (Id, BreakTimeSetupId, BreakNumber, IsEnabled, MinutesWorked, IsFromStartOfDay, Entitlement, IsPaid) VALUES (NEWID(), @Group, 1, 1, 300, 1, 30, 0); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID, BreakTimeSetupId) VALUES (@Casual, 'Casual', @Group, @Group)");
            // Overtime (1): 8 normal hours, then 50%. Minimum hours (2): 3 and 3. Applied shift
            // loading (8): 25% on Saturday (bit 6) and Sunday (bit 0), any end time.
            Execute(cs, "INSERT INTO PenaltyType (Id, Description, Classification) VALUES (@T1, 'Overtime', 1), (@T2, 'Minimum hours', 2), (@T8, 'Weekend', 8); " +
                "INSERT INTO Penalty (Id, PenaltyTypeId, Description, DaysToApply, F1, F2, F3) VALUES (@T1, @T1, 'Overtime', 127, 8, 50, 0), (@T2, @T2, 'Minimum engagement', 127, 3, 0, 3), (@T8, @T8, 'Weekend loading', 65, 0, 25, 0); " +
                "INSERT INTO EmployeeTypePenalty (EmployeeTypeId, PenaltyId) VALUES (@Casual, @T1), (@Casual, @T2), (@Casual, @T8)",
                "@T1", Guid.NewGuid(), "@T2", Guid.NewGuid(), "@T8", Guid.NewGuid());
            return cs;
        }

        private static void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                // The six fixed pairs come first, so every statement may use @Group, @Site, @Bar,
                // @Ann, @Casual and @Level1; values adds further name/value pairs.
                object[] all = new object[] { "@Group", Group, "@Site", Site, "@Bar", Bar, "@Ann", Ann, "@Casual", Casual, "@Level1", Level1 }.Concat(values).ToArray();
                // Pairs are read two at a time; an odd count would index past the end and throw.
                for (int i = 0; i < all.Length; i += 2)
                    command.Parameters.AddWithValue((string)all[i], all[i + 1]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static T Scalar<T>(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                // Unlike Execute, no fixed pairs are bound here, so a query using @Bar or @Ann
                // must pass them itself, as the hourly-wage asserts do.
                for (int i = 0; i < values.Length; i += 2)
                    command.Parameters.AddWithValue((string)values[i], values[i + 1]);
                connection.Open();
                // A NULL result, such as SUM over no rows, cannot be converted to a value type and
                // throws.
                return (T)Convert.ChangeType(command.ExecuteScalar(), typeof(T));
            }
        }

        /// <summary>A scheduled shift of Ann in the Bar: date, start, end, and an optional break (times HH:mm).</summary>
        private static Guid Shift(string cs, Guid roster, string date, string start, string end, string breakStart = null, string breakEnd = null)
        {
            // The new detail's id is returned so its pay lines can be found by RosterDetailId.
            Guid id = Guid.NewGuid();
            // Only the scheduled columns are filled, so this is a planned shift; a break that is
            // left out is stored as NULL.
            Execute(cs, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedEmployeeTypeId, SchedClassificationCodeId, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1) " +
                "VALUES (@Id, @Roster, @Ann, @Date, @Casual, @Level1, @Start, @End, @BreakStart, @BreakEnd)",
                "@Id", id, "@Roster", roster, "@Date", DateTime.Parse(date), "@Start", DateTime.Parse(date + " " + start), "@End", DateTime.Parse(date + " " + end),
                "@BreakStart", breakStart == null ? (object)DBNull.Value : DateTime.Parse(date + " " + breakStart), "@BreakEnd", breakEnd == null ? (object)DBNull.Value : DateTime.Parse(date + " " + breakEnd));
            return id;
        }

        /// <summary>The calculator built as WorkforceServerJobs's jobs build it.</summary>
        private static RosterCalculator Calculator(string cs)
        {
            // Settings are loaded for the group before any manager or the engine is given them.
            var configuration = new WorkforceDatabaseConfiguration(cs, Group);
            configuration.Load();
            var areaManager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            var employeeManager = new EmployeeDbManager(cs);
            // Set just before RosterDbManager, the one manager here built without a connection
            // string.
            BaseDBManager.GlobalConnectionString = cs;
            var rosterManager = new RosterDbManager();
            var payrollActivityManager = new PayrollActivityDbManager(cs, new NoteDbManager(cs));
            var preprocesser = new PayrollPreprocesser(cs, new CalendarDbManager(cs), new SiteTargetDbReader(cs), employeeManager, rosterManager, new WorkingHoursDbManager(cs), new PenaltyDbManager(cs),
                configuration, new EmployeeAvailabilityDbManager(cs), new WageRateDbManager(cs), new EmployeeTypeDbManager(cs, new WageRateDbManager(cs)), new SecurityUserDbManager(cs), new LeaveEntitlementDbManager(cs));
            // The engine gets two break processors, one fed by the break setups, along with the
            // area, roster and pay-line managers it shares with the calculator.
            var engine = new ShiftPayrollEngine(configuration, new BreakWarningProcesser(new BreakTimeSetupDbManager(cs)), new ShiftBreakWarningProcessor(), areaManager, rosterManager, payrollActivityManager);
            return new RosterCalculator(rosterManager, new SiteTargetDbReader(cs), areaManager, new AreaHourlyWagesDbManager(areaManager, cs), new WeeklyStatusDbManager(cs),
                payrollActivityManager, preprocesser, engine, configuration);
        }

        [Fact]
        public void CalculateContainerCostsEachShiftByItsRulesAndWritesItsPayLines()
        {
            string cs = Install("PayrollRules");
            Guid roster = Guid.NewGuid();
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending)", "@Roster", roster, "@Weekending", Weekending);
            // Each shift covers one rule: 8 hours with a half-hour unpaid break, 10 hours for
            // overtime, 2 hours under the minimum, a Saturday for the loading, and 7 hours with no
            // break for the warning.
            Guid withBreak = Shift(cs, roster, "2024-03-06", "09:00", "17:00", "12:00", "12:30");
            Guid overtime = Shift(cs, roster, "2024-03-07", "09:00", "19:00", "13:00", "13:30");
            Guid short_ = Shift(cs, roster, "2024-03-08", "10:00", "12:00");
            Guid weekend = Shift(cs, roster, "2024-03-09", "09:00", "14:00");
            Guid noBreak = Shift(cs, roster, "2024-03-05", "08:00", "15:00");

            // Scheduled costing of the whole week for the group's site; the pay lines are also
            // written to PayrollActivity.
            PayrollContainer container = Calculator(cs).CalculateContainer(SecurityUser.SupportUser.Id, Weekending, Group, CostType.Default, Site);

            // Finds a shift's costed detail by the id Shift returned.
            PayrollDetail Detail(Guid id) => container.Details.Single(o => o.RosterDetailId == id);
            // Formats each pay line as description, units, rate and amount, each to at most two
            // decimals, joined with semicolons.
            string Lines(Guid id) => string.Join("; ", Detail(id).Payroll.Select(o => o.Description + " " + o.PayItemUnits.ToString("0.##") + "@" + o.PayItemRate.ToString("0.##") + "=" + o.PayItemAmount.ToString("0.##")));
            // The unpaid break comes off the paid hours; the break was taken in time.
            Assert.Equal(7.5m, Detail(withBreak).TotalHours);
            // 09:00 to 17:00 is 8 hours; less the 30-minute unpaid break that gives 7.5 hours at
            // 20 = 150.
            Assert.Equal("Ordinary hours 7.5@20=150", Lines(withBreak));
            Assert.False(Detail(withBreak).HasWarnings);
            // 9.5 paid hours: 1.5 past the 8 normal hours at 50% of $20.
            Assert.Equal("Ordinary hours 9.5@20=190; Overtime 1.5@10=15", Lines(overtime));
            // Two hours against a 3-hour minimum: the missing hour at the hourly rate.
            Assert.Equal("Ordinary hours 2@20=40; Minimum engagement 1@20=20", Lines(short_));
            // Saturday: 25% loading on every hour; the break is not due until 14:00.
            Assert.Equal("Ordinary hours 5@20=100; Weekend loading 5@5=25", Lines(weekend));
            Assert.False(Detail(weekend).HasWarnings);
            // Seven hours with no break: the setup's break 1 was due after 300 minutes.
            Assert.Equal(new[] { "Break 1 of 30 minutes is due after 300 minutes worked" }, Detail(noBreak).Warnings.Select(o => o.Message));
            // 08:00 to 15:00 is 7 hours at 20 = 140; the warning adds no pay line.
            Assert.Equal("Ordinary hours 7@20=140", Lines(noBreak));

            // 150 + 190 + 15 + 40 + 20 + 100 + 25 + 140 = 680 over the five shifts.
            Assert.Equal(680m, container.TotalCost);
            // 7.5 + 9.5 + 2 + 5 + 7 = 31 paid hours; the minimum engagement's extra hour is not
            // counted.
            Assert.Equal(31m, container.Employees.Single().ScheduledHours(Weekending));
            // The overtime shift's scheduled penalty lines (IsActual 0) hold only the 15 of
            // overtime.
            Assert.Equal(15m, Scalar<decimal>(cs, "SELECT SUM(PayItemAmount) FROM PayrollActivity WHERE RosterDetailId=@Id AND PenaltyId IS NOT NULL AND IsActual=0", "@Id", overtime));
            // Everything written to PayrollActivity adds up to the container's total.
            Assert.Equal(680m, Scalar<decimal>(cs, "SELECT SUM(PayItemAmount) FROM PayrollActivity"));

            // Costing again replaces the shift's pay lines rather than adding to them.
            Calculator(cs).CalculateContainer(SecurityUser.SupportUser.Id, Weekending, Group, CostType.Default, Site);
            // After the second costing the table still sums to 680.
            Assert.Equal(680m, Scalar<decimal>(cs, "SELECT SUM(PayItemAmount) FROM PayrollActivity"));
        }

        [Fact]
        public void CalculateContainerGivesEachDateItsDayTypeFromTheCalendars()
        {
            string cs = Install("PayrollDayTypes");
            Guid roster = Guid.NewGuid();
            // Day type 901 is a leave type, used for Ann's leave below.
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending); " +
                "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList, IsLeave, TypeIndicator) VALUES (901, 'Annual leave', 0, 1, 1, 1, 1)",
                "@Roster", roster, "@Weekending", Weekending);
            CalendarDbManager calendars = new CalendarDbManager(cs);
            // A public holiday on the first shift's date.
            calendars.CreatePublicCalendar(new CalendarPublic { CalendarDate = new DateTime(2024, 3, 4), Description = "Labour Day", DayTypeCode = PublicDayType.Holiday });
            // A full day of type 901 leave for Ann on the second shift's date; its comment becomes
            // that date's notes.
            calendars.UpdateInsertEmployeeCalendar(new CalendarEmployee
            {
                CalendarDate = new DateTime(2024, 3, 5), Employee = new SimpleEmployee(new Employee { Id = Ann }), UserComments = "Away", ProcessedInWeekending = Weekending,
                NotAvailable = new Leave { DayType = new DayType { Id = 901 }, IsFullDay = true }
            });
            // One shift each on the holiday, the leave day and an ordinary day.
            Shift(cs, roster, "2024-03-04", "09:00", "13:00");
            Shift(cs, roster, "2024-03-05", "09:00", "13:00");
            Shift(cs, roster, "2024-03-06", "09:00", "13:00");

            PayrollContainer container = Calculator(cs).CalculateContainer(SecurityUser.SupportUser.Id, Weekending, Group, CostType.Default, Site);

            // Returns Ann's payroll date for the given day of the test month.
            PayrollDate Date(int day) => container.Employees.Single().PayrollDates.Single(o => o.CalendarDate == new DateTime(2024, 3, day));
            Assert.True(Date(4).IsPublicHoliday);
            Assert.True(Date(4).StandardDayType.IsHighlightedInRoster);
            Assert.Equal("Labour Day", Date(4).Notes);
            Assert.Equal("Annual leave", Date(5).StandardDayType.Description);
            Assert.True(Date(5).StandardDayType.IsHighlightedInRoster);
            Assert.Equal("Away", Date(5).Notes);
            // The ordinary day is not highlighted and has no notes.
            Assert.False(Date(6).StandardDayType.IsHighlightedInRoster);
            Assert.Null(Date(6).Notes);
        }

        [Fact]
        public void RecalculateCostsSpreadsTheActualCostsOverTheHoursWorked()
        {
            string cs = Install("PayrollHourly");
            Guid roster = Guid.NewGuid(), shift = Guid.NewGuid();
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending)", "@Roster", roster, "@Weekending", Weekending);
            // Scheduled 09:00-12:00; worked 09:00-13:30 with a 12:00-12:30 break, as Level 1.
            Execute(cs, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedEmployeeTypeId, SchedClassificationCodeId, SchedStartTime, SchedEndTime, " +
                "ActualEmployeeTypeId, ActualClassificationCodeId, ActualStartTime, ActualEndTime, ActualBreakStart1, ActualBreakEnd1) VALUES (@Id, @Roster, @Ann, '2024-03-06', @Casual, @Level1, " +
                "'2024-03-06 09:00', '2024-03-06 12:00', @Casual, @Level1, '2024-03-06 09:00', '2024-03-06 13:30', '2024-03-06 12:00', '2024-03-06 12:30')", "@Id", shift, "@Roster", roster);
            // One calculator is reused for both costings below.
            RosterCalculator calculator = Calculator(cs);

            // DataUploadJob's argument order: the area before the cost type, Guid.Empty for every site.
            PayrollContainer container = calculator.CalculateContainer(SecurityUser.SupportUser.Id, Weekending, Group, Guid.Empty, CostType.Actual);
            // RecalculateCosts spreads the actual costs into AreaHourlyWages, one row per hour
            // touched.
            calculator.RecalculateCosts(container);

            // 09:00 to 13:30 is 4.5 hours; less the 30-minute break that gives 4 hours at 20 = 80.
            Assert.Equal(80m, container.TotalCost);
            Assert.Equal(80m, Scalar<decimal>(cs, "SELECT SUM(TotalWages) FROM AreaHourlyWages WHERE ActualsIndicator=1 AND AreaId=@Bar AND EmployeeId=@Ann", "@Bar", Bar, "@Ann", Ann));
            // 12:00-13:00 holds half an hour worked, 13:00-14:00 the other half hour.
            Assert.Equal(10m, Scalar<decimal>(cs, "SELECT TotalWages FROM AreaHourlyWages WHERE DateHour=@Hour", "@Hour", new DateTime(2024, 3, 6, 12, 0, 0)));
            // Hours 09 through 13 each hold a row: 20 + 20 + 20 + 10 + 10 = 80.
            Assert.Equal(5, Scalar<int>(cs, "SELECT COUNT(*) FROM AreaHourlyWages"));
            // Actual costing writes no scheduled pay lines.
            Assert.Equal(0, Scalar<int>(cs, "SELECT COUNT(*) FROM PayrollActivity WHERE IsActual=0"));

            // A finalised week keeps the wages it had.
            Execute(cs, "INSERT INTO WeeklyStatus (WeekendingDate, GroupId, WeeklyStatusCode) VALUES (@Weekending, @Group, 1); UPDATE RosterDetail SET ActualEndTime='2024-03-06 17:30'", "@Weekending", Weekending);
            // Moving the end time to 17:30 would add four paid hours, but with the week's status
            // row in place the stored wages stay at 80.
            calculator.RecalculateCosts(calculator.CalculateContainer(SecurityUser.SupportUser.Id, Weekending, Group, Guid.Empty, CostType.Actual));
            Assert.Equal(80m, Scalar<decimal>(cs, "SELECT SUM(TotalWages) FROM AreaHourlyWages"));
        }
    }
}
