using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// One day of an employee in a payroll container, with its shifts (Summary).
    /// </summary>
    public class PayrollDate
    {
        private readonly List<PayrollDetail> details = new List<PayrollDetail>();

        public PayrollDate(PayrollEmployee employee, DateTime calendarDate)
        {
            PayrollEmployee = employee;
            CalendarDate = calendarDate.Date;
            StandardDayType = new DayType();
        }

        public PayrollEmployee PayrollEmployee { get; private set; }
        public DateTime CalendarDate { get; private set; }
        public string Notes { get; set; }
        public bool IsPublicHoliday { get; set; }

        /// <summary>
        /// The day type of the date: the one of the employee's calendar day, else the public
        /// holiday's, else an ordinary day (Id 0). Notes holds the holiday's description and the
        /// calendar day's comments.
        /// </summary>
        public DayType StandardDayType { get; set; }

        public ReadOnlyCollection<PayrollDetail> Summary
        {
            get { return details.AsReadOnly(); }
        }

        public void Add(PayrollDetail detail)
        {
            detail.PayrollDate = this;
            details.Add(detail);
        }

        public bool Remove(PayrollDetail detail)
        {
            return details.Remove(detail);
        }

        /// <summary>
        /// True when the date is the employee's birthday (day and month of the date of birth).
        /// </summary>
        public bool IsEmployeeBirthday()
        {
            Employee employee = PayrollEmployee == null ? null : PayrollEmployee.Employee;
            return employee != null && employee.DateOfBirth != DateTime.MinValue
                && employee.DateOfBirth.Day == CalendarDate.Day && employee.DateOfBirth.Month == CalendarDate.Month;
        }
    }
}
