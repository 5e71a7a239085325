using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The employees' standard weeks: the working-hours category of each weekday in each week of the
    /// standard-week cycle (settings StandardWorkingWeekCount, RosterCycleStartDate), edited one week
    /// at a time (CurrentWeek) in StandardWeekGrid, and applied to the employee's calendar days.
    /// </summary>
    public class EmployeeStandardWeekPresenter
    {
        private readonly IWorkingHoursManager m_manager;
        private readonly IConfiguration m_configuration;
        private List<WorkingHoursCategory> m_categories;

        public EmployeeStandardWeekPresenter(IWorkingHoursManager manager, IConfiguration configuration)
        {
            m_manager = manager;
            m_configuration = configuration;
            CurrentDate = DateTime.Today;
            CurrentWeek = WeekOf(CurrentDate);
        }

        /// <summary>
        /// The week of the cycle that is edited; at first the week the current date falls in.
        /// </summary>
        public int CurrentWeek { get; set; }

        /// <summary>
        /// The cycle applied to the calendar starts with the week of this date.
        /// </summary>
        public DateTime CurrentDate { get; set; }

        public int WeekCount
        {
            get { return Math.Max(1, m_configuration.GetValue<int>(SiteSettingConfigSwitches.StandardWorkingWeekCount, 1)); }
        }

        private DayOfWeek StartDayOfWeek
        {
            get { return m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday); }
        }

        private int WeekOf(DateTime date)
        {
            return DateUtilities.StandardWeekNumber(date, m_configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(1950, 1, 1)), WeekCount, StartDayOfWeek);
        }

        public IEnumerable<WorkingHoursCategory> GetWorkingHoursCatgories()
        {
            return m_categories ?? (m_categories = m_manager.RetrieveCategories().ToList());
        }

        /// <summary>
        /// The categories the employee may work under: the schema ties none to an employee, so all.
        /// </summary>
        public IEnumerable<WorkingHoursCategory> GetWorkingHoursCatgories(Employee employee)
        {
            return GetWorkingHoursCatgories();
        }

        public string GetWorkingHoursDescription(Employee employee)
        {
            return string.Format("{0}\n{1}\nPreferred hours: {2}", employee, employee.WorkType == null ? string.Empty : employee.WorkType.Description, employee.PreferredHours);
        }

        /// <summary>
        /// The employee's days of the week of the cycle that hold a category.
        /// </summary>
        public IEnumerable<EmployeeStandardWeek> StandardWeek(Employee employee, int week)
        {
            return m_manager.RetrieveEmployeeStandardWeek(employee.Id, week);
        }

        /// <summary>
        /// Writes the category of the weekday in the current week of the cycle.
        /// </summary>
        public void SetEmployeeStandardDay(Employee employee, WorkingHoursCategory category, DayOfWeek dayOfWeek)
        {
            m_manager.UpdateEmployeeStandardDay(new EmployeeStandardWeek { EmployeeId = employee.Id, DayOfWeek = dayOfWeek, WeekNumber = CurrentWeek, Category = category });
        }

        /// <summary>
        /// The category of each day of one cycle from the start of the current date's week: every
        /// day of every week of the cycle must hold one.
        /// </summary>
        private Dictionary<DateTime, WorkingHoursCategory> Cycle(Employee employee)
        {
            DateTime start = DateUtilities.Weekending(CurrentDate, StartDayOfWeek).AddDays(-6);
            Dictionary<int, List<EmployeeStandardWeek>> weeks = Enumerable.Range(1, WeekCount).ToDictionary(w => w, w => StandardWeek(employee, w).ToList());
            Dictionary<DateTime, WorkingHoursCategory> days = new Dictionary<DateTime, WorkingHoursCategory>();
            for (DateTime date = start; date < start.AddDays(7 * WeekCount); date = date.AddDays(1))
            {
                EmployeeStandardWeek day = weeks[WeekOf(date)].FirstOrDefault(d => d.DayOfWeek == date.DayOfWeek);
                days[date] = day == null ? null : day.Category;
            }
            return days;
        }

        public bool IsStandardWeekValid(Employee employee)
        {
            return Cycle(employee).Values.All(c => c != null);
        }

        /// <summary>
        /// Gives the employee's calendar days of one cycle from the current date's week their
        /// standard-week category.
        /// </summary>
        public void ApplyToCalendar(Employee employee)
        {
            foreach (KeyValuePair<DateTime, WorkingHoursCategory> day in Cycle(employee).Where(d => d.Value != null))
            {
                m_manager.UpdateCalendarCategory(employee.Id, day.Key, day.Value.Id, DateUtilities.Weekending(day.Key, StartDayOfWeek));
            }
        }

        /// <summary>
        /// Whether the calendar days of that cycle hold the standard week's categories.
        /// </summary>
        public bool HasConfiguredCalendar(Employee employee)
        {
            Dictionary<DateTime, WorkingHoursCategory> cycle = Cycle(employee);
            IDictionary<DateTime, Guid> calendar = m_manager.RetrieveCalendarCategories(employee.Id, cycle.Keys.Min(), cycle.Keys.Max());
            Guid id;
            return cycle.All(d => d.Value != null && calendar.TryGetValue(d.Key, out id) && id == d.Value.Id);
        }

        /// <summary>
        /// A category's image: the schema keeps none for a category (table Images holds its key alone).
        /// </summary>
        public Image RetrieveImage(Guid imageId)
        {
            return null;
        }
    }
}
