using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// An employee's days in a payroll container. An open shift (no employee yet) has a null
    /// Employee.
    /// </summary>
    public class PayrollEmployee
    {
        private readonly List<PayrollDate> dates = new List<PayrollDate>();

        public PayrollEmployee(PayrollContainer container, Employee employee)
        {
            Container = container;
            Employee = employee;
        }

        public PayrollContainer Container { get; private set; }
        public Employee Employee { get; private set; }

        public ReadOnlyCollection<PayrollDate> PayrollDates
        {
            get { return dates.OrderBy(o => o.CalendarDate).ToList().AsReadOnly(); }
        }

        /// <summary>
        /// The entry of the date, added when there is none.
        /// </summary>
        public PayrollDate GetDate(DateTime date)
        {
            PayrollDate found = dates.FirstOrDefault(o => o.CalendarDate == date.Date);
            if (found == null)
            {
                found = new PayrollDate(this, date.Date);
                dates.Add(found);
            }
            return found;
        }

        /// <summary>
        /// The paid hours worked (actual times) in the week ending on the date.
        /// </summary>
        public decimal ActualHours(DateTime weekending)
        {
            return Hours(weekending, CostType.Actual);
        }

        /// <summary>
        /// The paid hours scheduled in the week ending on the date.
        /// </summary>
        public decimal ScheduledHours(DateTime weekending)
        {
            return Hours(weekending, CostType.Schedule);
        }

        private decimal Hours(DateTime weekending, CostType costType)
        {
            return dates.Where(o => o.CalendarDate > weekending.Date.AddDays(-7) && o.CalendarDate <= weekending.Date)
                .SelectMany(o => o.Summary).Where(o => o.IsRostered).Sum(o => o.PaidHours(costType));
        }
    }
}
