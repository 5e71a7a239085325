/*
 * Builds a fresh Workforce catalog with one employee and two working-hours categories, points the
 * program's container at it, then drives the presenter through a full two-week standard week. The
 * result is read back through the presenter, ICalendarManager and the grid. It is then applied to
 * the calendar, and a later edit is checked to clear the configured state. The settings are a
 * BaseConfiguration registered in the container, so the test fixes the cycle length, start day and
 * cycle start.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Tests.Helpers;
using Workforce.Views.Presenters;
using WorkforceManagement;
using WorkforceManagement.Views.EmployeeStandardWeekEditor;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// An employee's standard week over a two-week cycle, edited through EmployeeStandardWeekPresenter
    /// as the program's container builds it, shown in StandardWeekGrid and applied to the calendar.
    /// </summary>
    public class StandardWeekTests
    {
        private static void Execute(string cs, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void StandardWeekIsSavedReadBackAndAppliedToTheCalendar()
        {
            // A random suffix gives each run its own catalog, so rows from an earlier run cannot
            // collide with these fixed descriptions.
            string cs = SqlStandIn.InstallWorkforce("StandardWeek" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Guid group = Guid.NewGuid(), day = Guid.NewGuid(), night = Guid.NewGuid();
            Employee employee = new Employee { Id = Guid.NewGuid(), FirstName = "Ann", LastName = "Lee", WorkType = new WorkType { Code = "C" } };
            // Every lookup row takes the group id as its key. That lets the employee insert below
            // fill each of its foreign keys with that one value.
            Execute(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES (@p0, 'Group', @p0); INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); " +
                "INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0); " +
                "INSERT INTO WorkingHoursCategories (WorkingHoursCategoryId, Description, Colour) VALUES (@p1, 'Day', 1), (@p2, 'Night', 2)", group, day, night);
            // The scalar subquery needs the installed catalog to hold exactly one Calendar row,
            // because SQL Server raises an error when such a subquery returns more than one.
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, CalendarId, DefaultAreaId) " +
                "VALUES (@p0, @p1, @p1, 'Ann', 'Lee', '1 Road', @p1, 2, 1, @p1, @p1, (SELECT Id FROM Calendar), @p1)", employee.Id, group);
            // This is set before the container is configured and before anything is resolved from
            // it, so all resolved objects are built while this catalog is current.
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.SetProperty(SiteSettingConfigSwitches.StandardWorkingWeekCount, 2);
            settings.SetProperty(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(2031, 1, 6));
            // It is registered after ConfigureContainer, so this instance replaces whatever the
            // config file maps IConfiguration to. A count of 2 gives the two-week cycle, and the
            // cycle start is a Monday.
            IoC.Configure.RegisterInstance<IConfiguration>(settings);

            EmployeeStandardWeekPresenter presenter = IoC.Resolve<EmployeeStandardWeekPresenter>();
            // CurrentWeek chooses which of the two cycle weeks SetEmployeeStandardDay writes to.
            presenter.CurrentDate = new DateTime(2031, 1, 22);
            presenter.CurrentWeek = 1;
            WorkingHoursCategory dayShift = presenter.GetWorkingHoursCatgories(employee).Single(c => c.Id == day);
            WorkingHoursCategory nightShift = presenter.GetWorkingHoursCatgories(employee).Single(c => c.Id == night);
            foreach (DayOfWeek weekday in Enum.GetValues(typeof(DayOfWeek))) presenter.SetEmployeeStandardDay(employee, dayShift, weekday);
            presenter.CurrentWeek = 2;
            foreach (DayOfWeek weekday in Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Where(d => d != DayOfWeek.Sunday)) presenter.SetEmployeeStandardDay(employee, nightShift, weekday);
            // Validity needs every day of both weeks. With week 2's Sunday still unset the week is
            // invalid, and setting that day makes it valid.
            Assert.False(presenter.IsStandardWeekValid(employee));
            presenter.SetEmployeeStandardDay(employee, nightShift, DayOfWeek.Sunday);
            Assert.True(presenter.IsStandardWeekValid(employee));

            Assert.Equal(7, presenter.StandardWeek(employee, 2).Count(d => d.Category.Description == "Night"));
            // Counting two-week cycles from the Monday cycle start, the 29th falls in week 2 and
            // resolves to the night category. The 22nd, a week earlier, falls in week 1.
            Assert.Equal(night, IoC.Resolve<ICalendarManager>().RetrieveEmployeeStandardWeek(employee.Id, new DateTime(2031, 1, 29), 2).Category.Id);
            using (Form host = new Form())
            {
                // The grid is created on a throwaway Form host and cleared before the week is
                // added. Its first control is cast to C1FlexGrid to read the cell where a week-2
                // Night entry lands.
                StandardWeekGrid grid = new StandardWeekGrid(host, presenter, 2) { StartDayOfWeek = DayOfWeek.Monday };
                grid.Clear();
                grid.AddEmployeeStandardWeek(employee, presenter.StandardWeek(employee, 2));
                Assert.Equal("Night", ((C1.Win.C1FlexGrid.C1FlexGrid)grid.Controls[0])[1, 4]);
            }

            // ApplyToCalendar turns HasConfiguredCalendar true. The calendar then follows the
            // cycle, with the 22nd a day shift and the 29th a night shift.
            Assert.False(presenter.HasConfiguredCalendar(employee));
            presenter.ApplyToCalendar(employee);
            Assert.True(presenter.HasConfiguredCalendar(employee));
            Assert.Equal(day, IoC.Resolve<IWorkingHoursManager>().RetrieveCalendarCategories(employee.Id, new DateTime(2031, 1, 20), new DateTime(2031, 2, 2))[new DateTime(2031, 1, 22)]);
            Assert.Equal(night, IoC.Resolve<IWorkingHoursManager>().RetrieveCalendarCategories(employee.Id, new DateTime(2031, 1, 20), new DateTime(2031, 2, 2))[new DateTime(2031, 1, 29)]);
            // Editing any standard day after applying makes HasConfiguredCalendar false again.
            presenter.SetEmployeeStandardDay(employee, dayShift, DayOfWeek.Friday);
            Assert.False(presenter.HasConfiguredCalendar(employee));
        }
    }
}
