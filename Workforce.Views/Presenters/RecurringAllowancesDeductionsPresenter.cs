using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Edits the recurring allowances and deductions of the group's employees (EmployeePenalty):
    /// the rows the view hands over as changed are written on Save, a deleted row at once.
    /// </summary>
    public class RecurringAllowancesDeductionsPresenter
    {
        // Rights of "Recurring Allowances & Deductions" (WorkforcePermissionDictionary).
        private const int CreateRight = 85, DeleteRight = 86, EditRight = 87;

        private readonly IRecurringAllowancesDeductionsView m_view;
        private readonly IRecurringPenaltyManager m_manager;
        private readonly IEmployeeManager m_employees;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        private readonly SecurityUser m_user;
        // The rows in the database, and the rows changed since they were read or saved.
        private readonly HashSet<Guid> m_stored = new HashSet<Guid>();
        private readonly List<RecurringPenalty> m_changed = new List<RecurringPenalty>();
        private Guid m_employeeId = Guid.Empty;

        public RecurringAllowancesDeductionsPresenter(IRecurringAllowancesDeductionsView view, IRecurringPenaltyManager manager, IEmployeeManager employees,
            IConfiguration configuration, SecurityManager security, SecurityUser user)
        {
            m_view = view;
            m_manager = manager;
            m_employees = employees;
            m_configuration = configuration;
            m_security = security;
            m_user = user;
        }

        private Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        /// <summary>The row just added or edited; it is saved on Save.</summary>
        public RecurringPenalty RecurringPenalty
        {
            set
            {
                if (value == null) return;
                if (!m_changed.Contains(value)) m_changed.Add(value);
                m_view.RequiresSave = true;
            }
        }

        /// <summary>The employee whose rows LoadPenalties shows; Guid.Empty for every employee.</summary>
        public Guid CurrentEmployee
        {
            set { m_employeeId = value; }
        }

        public void Display()
        {
            m_view.AttachPresenter(this);
            m_view.IsAddEnabled = m_security.HasAccessTo(CreateRight);
            m_view.IsDeleteEnabled = m_security.HasAccessTo(DeleteRight);
            m_view.IsEditEnabled = m_security.HasAccessTo(EditRight);
            m_view.ClearEmployees();
            foreach (Employee employee in m_employees.RetrieveSummaryList(GroupId, m_user.Id, false))
                m_view.AddEmployee(employee, false);
            m_view.ClearPenalties();
            foreach (Penalty penalty in m_manager.RetrievePenalties())
                m_view.AddPenalty(penalty);
            m_view.SetupGrid();
            m_employeeId = Guid.Empty;
            LoadPenalties();
            m_view.IsPenaltyTypeTotalVisible = false;
            m_view.RequiresSave = false;
            m_view.Display();
        }

        /// <summary>Shows the rows of the current employee as stored; unsaved changes are dropped.</summary>
        public void LoadPenalties()
        {
            m_changed.Clear();
            m_stored.Clear();
            foreach (RecurringPenalty penalty in m_manager.RetrieveList(GroupId, m_employeeId))
            {
                m_stored.Add(penalty.Id);
                m_view.AddRecurringPenalty(penalty);
            }
            m_view.RequiresSave = false;
        }

        /// <summary>Writes the changed rows; false when a row without employee or penalty was left unsaved.</summary>
        public bool Save()
        {
            foreach (RecurringPenalty penalty in m_changed.ToList())
            {
                if (penalty.Employee == null || penalty.Penalty == null) continue;
                if (m_stored.Contains(penalty.Id))
                    m_manager.Update(penalty);
                else
                    m_manager.Insert(penalty);
                m_stored.Add(penalty.Id);
                m_changed.Remove(penalty);
            }
            m_view.RequiresSave = m_changed.Count > 0;
            return m_changed.Count == 0;
        }

        public void Delete(Guid id)
        {
            if (m_stored.Remove(id)) m_manager.Delete(id);
            m_changed.RemoveAll(p => p.Id == id);
            m_view.RequiresSave = m_changed.Count > 0;
        }
    }
}
