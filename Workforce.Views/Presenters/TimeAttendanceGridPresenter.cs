using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The roster editor's T&amp;A grid: each shift of the roster with its scheduled and actual
    /// (clock) start and finish; the actual times typed in are written into the container's
    /// shift (PayrollDetail.Actual), which the editor then costs and saves.
    /// </summary>
    public class TimeAttendanceGridPresenter : IDisposable
    {
        private readonly ITimeAttendanceGridView m_view;

        public TimeAttendanceGridPresenter(ITimeAttendanceGridView view)
        {
            m_view = view;
        }

        public PayrollContainer Container { get; private set; }
        public Roster Roster { get; private set; }

        /// <summary>Whether an actual time was changed while the grid was shown.</summary>
        public bool HasChanged { get; private set; }

        /// <summary>The roster's shifts, by date, employee and start.</summary>
        public IEnumerable<PayrollDetail> Shifts
        {
            get
            {
                return Container.Details.Where(o => o.RosterId == Roster.Id && o.IsRostered)
                    .OrderBy(o => o.RosterDetailDate).ThenBy(o => EmployeeName(o)).ThenBy(o => o.Scheduled.Clock.Start).ToList();
            }
        }

        public void Display(PayrollContainer container, Roster roster)
        {
            Container = container;
            Roster = roster;
            HasChanged = false;
            m_view.AttachPresenter(this);
            try
            {
                m_view.Display();
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>
        /// Sets the shift's actual start and finish, times of day on the shift's date (a finish not
        /// after the start is on the next day); neither given clears the actual times. False when
        /// only one is given.
        /// </summary>
        public bool SetActualTimes(PayrollDetail shift, TimeSpan? start, TimeSpan? finish)
        {
            if (start.HasValue != finish.HasValue) return false;
            if (!start.HasValue)
            {
                shift.Actual = new RosterDateTime();
            }
            else
            {
                DateTime from = shift.RosterDetailDate.Date.Add(start.Value);
                DateTime to = shift.RosterDetailDate.Date.Add(finish.Value);
                if (to <= from) to = to.AddDays(1);
                shift.Actual.Clock = new RosterTimeSpan(from, to);
            }
            HasChanged = true;
            return true;
        }

        public static string EmployeeName(PayrollDetail shift)
        {
            Employee employee = shift.PayrollDate.PayrollEmployee.Employee;
            return employee == null ? "(unassigned)" : employee.LastName + ", " + employee.FirstName;
        }

        public void Dispose()
        {
        }
    }
}
