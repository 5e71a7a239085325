using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// The costed shifts of a group's (or a site's) roster weeks, by employee and date, as
    /// scheduled or as worked (CostType).
    /// </summary>
    public class PayrollContainer
    {
        private readonly List<PayrollEmployee> employees = new List<PayrollEmployee>();

        public CostType CostType { get; set; }
        public Guid GroupId { get; set; }
        public Guid SiteId { get; set; }
        public DateTime Weekstarting { get; set; }
        public DateTime Weekending { get; set; }

        public ReadOnlyCollection<PayrollEmployee> Employees
        {
            get { return employees.AsReadOnly(); }
        }

        /// <summary>
        /// Every shift of every employee, by date.
        /// </summary>
        public IEnumerable<PayrollDetail> Details
        {
            get { return employees.SelectMany(o => o.PayrollDates).OrderBy(o => o.CalendarDate).SelectMany(o => o.Summary); }
        }

        public IEnumerable<PayrollWarning> Warnings
        {
            get { return Details.SelectMany(o => o.Warnings); }
        }

        /// <summary>
        /// The sum of every shift's pay lines.
        /// </summary>
        public decimal TotalCost
        {
            get { return Details.Sum(o => o.TotalCost); }
        }

        /// <summary>
        /// The employee's entry, added when the container has none for the employee's Id; a null
        /// employee gives the entry of the open shifts.
        /// </summary>
        public PayrollEmployee GetEmployee(Employee employee)
        {
            PayrollEmployee found = employees.FirstOrDefault(o => employee == null ? o.Employee == null : o.Employee != null && o.Employee.Id == employee.Id);
            if (found == null)
            {
                found = new PayrollEmployee(this, employee);
                employees.Add(found);
            }
            return found;
        }
    }
}
