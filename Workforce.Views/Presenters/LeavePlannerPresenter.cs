using System;
using RENDALOR.Security;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Opens the leave planner on the group's first site; editing needs "Leave Approvals" Edit.
    /// </summary>
    public class LeavePlannerPresenter
    {
        private const int LeaveApprovalsEdit = 159;

        private readonly ILeavePlannerView m_view;
        private readonly SecurityManager m_security;

        public LeavePlannerPresenter(ILeavePlannerView view, SecurityManager security)
        {
            m_view = view;
            m_security = security;
        }

        public void Display()
        {
            m_view.CanEdit = m_security.HasAccessTo(LeaveApprovalsEdit);
            m_view.Display(Guid.Empty);
        }
    }
}
