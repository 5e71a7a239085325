/*
 * Edits one employee's leave balances and entitlements at a time, in a view that lists the group's
 * employees, the leave day types and the entitlement rules. Display fills the view. SelectEmployee
 * then loads that employee's Balances and Entitlements into lists the view works on. NewBalance
 * and NewEntitlement create blank rows for the selected employee. Save validates the lists and
 * writes every balance and the entitlements inside one TransactionScope, which is completed only
 * after all writes succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// An employee's leave entitlements (EmployeeLeaveEntitlement) and leave balances
    /// (EmployeeLeaveBalance: accrued, taken, adjusted), edited and saved.
    /// </summary>
    public class EmployeeEntitlementPresenter
    {
        /// <summary>
        /// Right "Entitlements" Edit.
        /// </summary>
        private const int EntitlementsEdit = 22;

        private readonly IEmployeeEntitlementView m_view;
        private readonly IEmployeeManager m_employeeManager;
        private readonly ILeaveEntitlementManager m_entitlementManager;
        private readonly IDayTypeManager m_dayTypeManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        private readonly SecurityUser m_user;

        public EmployeeEntitlementPresenter(IEmployeeEntitlementView view, IEmployeeManager employeeManager, ILeaveEntitlementManager entitlementManager,
            IDayTypeManager dayTypeManager, IConfiguration configuration, SecurityManager security, SecurityUser user)
        {
            m_view = view;
            m_employeeManager = employeeManager;
            m_entitlementManager = entitlementManager;
            m_dayTypeManager = dayTypeManager;
            m_configuration = configuration;
            m_security = security;
            m_user = user;
            // Both lists start empty, so they are never null before an employee is selected.
            Balances = new List<EmployeeLeaveBalance>();
            Entitlements = new List<EmployeeLeaveEntitlement>();
        }

        public Employee Employee { get; private set; }
        public List<EmployeeLeaveBalance> Balances { get; private set; }
        public List<EmployeeLeaveEntitlement> Entitlements { get; private set; }

        public void Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                m_view.IsEditEnabled = m_security.HasAccessTo(EntitlementsEdit);
                // The view gets the configured group's employees for the current user, the active
                // leave-setting day types that are leave, and all entitlement rules.
                m_view.Display(m_employeeManager.RetrieveSummaryList(m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId), m_user.Id, false),
                    m_dayTypeManager.RetrieveActiveList(DayTypeListType.LeaveSetting).Where(o => o.IsLeave), m_entitlementManager.RetrieveList());
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>
        /// Reads the employee's balances and entitlements into Balances and Entitlements.
        /// </summary>
        public void SelectEmployee(Employee employee)
        {
            Employee = employee;
            // A null employee clears both lists; ToList gives the presenter its own lists for the
            // view to edit.
            Balances = employee == null ? new List<EmployeeLeaveBalance>() : m_employeeManager.RetrieveLeaveBalances(employee.Id).ToList();
            Entitlements = employee == null ? new List<EmployeeLeaveEntitlement>() : m_entitlementManager.RetrieveLeaveEntitlements(employee).ToList();
        }

        public EmployeeLeaveBalance NewBalance()
        {
            // Precondition: an employee has been selected.
            return new EmployeeLeaveBalance { EmployeeId = Employee.Id };
        }

        public EmployeeLeaveEntitlement NewEntitlement()
        {
            // New entitlements start today by default.
            return new EmployeeLeaveEntitlement { EmployeeId = Employee.Id, StartDate = DateTime.Today };
        }

        /// <summary>
        /// Writes Balances and Entitlements of the employee; refused while a balance has no leave
        /// type, an entitlement no rule, or a leave type has two balances.
        /// </summary>
        public bool Save()
        {
            if (Employee == null) return false;
            // The null checks come first because GroupBy reads DayType.Id; e.g. two balances with
            // the same leave type fail the check.
            if (Balances.Any(o => o.DayType == null) || Entitlements.Any(o => o.Entitlement == null)
                || Balances.GroupBy(o => o.DayType.Id).Any(g => g.Count() > 1))
            {
                MessageBox.Show("Each balance needs its own leave type and each entitlement a rule.", "Entitlements", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Nothing is committed unless scope.Complete is reached; an exception from any save
            // disposes the scope without completing it.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                foreach (EmployeeLeaveBalance balance in Balances)
                {
                    // The employee id is set again so that every balance, including new ones, is
                    // stored under this employee.
                    balance.EmployeeId = Employee.Id;
                    m_entitlementManager.SaveLeaveBalance(balance, m_user.Id, "Entitlements");
                }
                // Entitlements are written as one list for the employee rather than one at a time.
                m_entitlementManager.SaveLeaveEntitlements(Employee.Id, Entitlements);
                scope.Complete();
            }
            return true;
        }
    }
}
