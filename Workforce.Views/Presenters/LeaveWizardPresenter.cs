using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The leave wizard: the user chooses the leave type and whole or part day for an employee's
    /// dates; the leave is paid when its type is paid leave, in the employee's default area.
    /// </summary>
    public class LeaveWizardPresenter : IDisposable
    {
        private readonly ILeaveWizardView m_view;
        private readonly IDayTypeManager m_dayTypeManager;

        public LeaveWizardPresenter(ILeaveWizardView view, IDayTypeManager dayTypeManager)
        {
            m_view = view;
            m_dayTypeManager = dayTypeManager;
        }

        /// <summary>
        /// The leave of one day (the roster editor's), taken in the roster's area.
        /// </summary>
        public Leave Edit(DateTime date, Leave leave, Employee employee, Area area)
        {
            Leave chosen = Edit(new[] { date }, leave, employee);
            if (chosen != null) chosen.Area = area;
            return chosen;
        }

        /// <summary>
        /// The leave as chosen, or null when the wizard is cancelled.
        /// </summary>
        public Leave Edit(IEnumerable<DateTime> dates, Leave leave, Employee employee)
        {
            while (m_view.Display(employee, dates, m_dayTypeManager.RetrieveActiveList(DayTypeListType.AbsenceOrDayInLieu), leave))
            {
                if (m_view.DayType == null || (!m_view.IsFullDay && m_view.EndTime <= m_view.StartTime))
                {
                    MessageBox.Show("Choose a leave type, and for part of a day an end time after the start time.", "Leave", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                leave.DayType = m_view.DayType;
                leave.IsFullDay = m_view.IsFullDay;
                leave.StartTime = m_view.IsFullDay ? 0 : m_view.StartTime;
                leave.EndTime = m_view.IsFullDay ? 0 : m_view.EndTime;
                leave.IsPaid = m_view.DayType.IsLeavePaid;
                leave.Area = employee.DefaultArea;
                return leave;
            }
            return null;
        }

        public void Dispose()
        {
        }
    }
}
