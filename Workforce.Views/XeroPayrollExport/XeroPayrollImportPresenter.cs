/*
 * Runs the Xero payroll import dialog. Display signs in, fills the view with the pay cycles and
 * the weeks, and shows it while the view can call back into this presenter. The view's Set methods
 * record the chosen import type, week and cycle, and Import acts on them. Item codes are merged
 * into the group's list and the whole list is saved. Payroll is checked in full before anything is
 * posted, then posted as one timesheet an employee, and the week is marked sent only after every
 * post succeeds. Each step returns an error text, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces.Xero;
using Workforce.Views.Interfaces;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// Xero Payroll Import, after signing in to Xero: Item Codes adds Xero's pay items that the
    /// group has not yet as item codes (Payroll Item Codes links them); Payroll posts the chosen
    /// processed week's pay lines of the pay cycle as a timesheet an employee (the employee's
    /// linked Xero employee, each line's item code as the pay item), then marks the week sent.
    /// </summary>
    public class XeroPayrollImportPresenter
    {
        private readonly IXeroPayrollImportView m_view;
        private readonly IXeroAuthenticationView m_authentication;
        private readonly IPayrollExportManager m_payrollManager;
        private readonly IItemCodeManager m_itemCodeManager;
        private readonly IXeroEmployeeManager m_employeeManager;
        private readonly IPayrollCodeGenerater m_generator;
        private readonly IConfiguration m_configuration;
        private readonly XeroPayrollClient m_client = new XeroPayrollClient();
        /// <summary>
        /// Set by the view through SetImportType, SetWeeklyStatus and SetPaycycle. m_weeklyStatus
        /// stays null until a week is chosen, and m_cycle keeps the enum's default value until
        /// SetPaycycle is called.
        /// </summary>
        private ImportType m_importType;
        private WeeklyStatus m_weeklyStatus;
        private PayrollCycle m_cycle;

        public XeroPayrollImportPresenter(IXeroPayrollImportView view, IXeroAuthenticationView authentication, IPayrollExportManager payrollManager,
            IItemCodeManager itemCodeManager, IXeroEmployeeManager employeeManager, IPayrollCodeGenerater generator, IConfiguration configuration)
        {
            m_view = view;
            m_authentication = authentication;
            m_payrollManager = payrollManager;
            m_itemCodeManager = itemCodeManager;
            m_employeeManager = employeeManager;
            m_generator = generator;
            m_configuration = configuration;
        }

        private Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public bool Display()
        {
            // A failed or cancelled sign-in ends here, before the view is attached or filled.
            if (!m_authentication.Authenticate())
                return false;
            // Attached so the view can call the Set methods and Import while it is shown; the
            // finally detaches it even if filling or showing throws.
            m_view.AttachPresenter(this);
            try
            {
                m_view.ClearPayPeriods();
                // The configured cycle is marked selected; with no setting it falls back to the
                // enum's value 0.
                PayrollCycle selected = (PayrollCycle)m_configuration.GetInt(SiteSettingConfigSwitches.PayrollCycle, 0);
                foreach (PayrollCycle cycle in Enum.GetValues(typeof(PayrollCycle)))
                    m_view.AddPayrollCycle(cycle, cycle == selected);
                foreach (WeeklyStatus week in m_payrollManager.RetrieveWeeklyStatuses(GroupId, false))
                    m_view.AddWeeklyStatus(week);
                // Starts with no import chosen, which also disables the run control until the user
                // picks one.
                SetImportType(ImportType.None);
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        public void SetImportType(ImportType importType)
        {
            m_importType = importType;
            m_view.CanRunImport = importType != ImportType.None;
        }

        public void SetWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            m_weeklyStatus = weeklyStatus;
        }

        public void SetPaycycle(PayrollCycle cycle)
        {
            m_cycle = cycle;
        }

        public bool Import()
        {
            m_view.EnableWaitCursor();
            try
            {
                // Each import step returns null on success or a message. With no type chosen, the
                // message itself is the result and nothing runs.
                string error = m_importType == ImportType.ItemCodes ? ImportItemCodes() : m_importType == ImportType.Payroll ? ImportPayroll() : "Choose what to import.";
                if (error != null)
                    m_view.DisplayWarning(error, "Xero Payroll Import");
                return error == null;
            }
            finally
            {
                // Restored in finally, so an exception thrown by either import still clears the
                // wait cursor before it reaches the caller.
                m_view.DisableWaitCursor();
            }
        }

        private string ImportItemCodes()
        {
            List<ItemCode> codes = m_itemCodeManager.RetrieveList(GroupId).ToList();
            // Pay items come as [code, description]. The filter reads codes lazily while items are
            // being added, so a code Xero lists twice is added once. An existing code, matched
            // exactly and case-sensitively, keeps its own description.
            foreach (string[] payItem in m_client.RetrievePayItems().Where(o => !codes.Any(c => c.Code == o[0])))
                codes.Add(new ItemCode { Code = payItem[0], Description = payItem[1] });
            // The whole list, old codes included, is saved back.
            m_itemCodeManager.Save(GroupId, codes);
            return null;
        }

        private string ImportPayroll()
        {
            // The week is looked up again by its week-ending with the same query that filled
            // Display's list, so a week that query no longer returns is refused.
            WeeklyStatus week = m_weeklyStatus == null ? null : m_payrollManager.RetrieveWeeklyStatuses(GroupId, false).FirstOrDefault(o => o.Weekending == m_weeklyStatus.Weekending);
            if (week == null)
                return "Choose a processed period ending not yet sent to payroll.";
            IList<PayrollLine> lines = m_payrollManager.RetrievePayroll(GroupId, week.Weekending, m_cycle);
            if (lines.Count == 0)
                return "The week has no payroll of the " + m_cycle + " cycle.";
            Dictionary<Guid, string> links = m_employeeManager.RetrieveLinks(GroupId);
            foreach (PayrollLine line in lines)
                line.ItemCode = m_generator.ItemCode(line);
            // All problems are gathered before any post: unlinked employees and uncoded lines.
            // Distinct keeps one message for an employee who has several lines, so two unlinked
            // lines for one person plus one uncoded line give two messages.
            string missing = string.Join("\n", lines.Where(o => !links.ContainsKey(o.EmployeeId)).Select(o => o.EmployeeName + " is not linked to a Xero employee.")
                .Concat(lines.Where(o => o.ItemCode == null).Select(o => o.EmployeeName + ": \"" + o.Description + "\" has no payroll item code.")).Distinct());
            if (missing.Length > 0)
                return missing;
            // One timesheet an employee, built from all of that employee's lines.
            foreach (var employee in lines.GroupBy(o => o.EmployeeId))
            {
                // The method returns at the first failure; timesheets already posted stay posted
                // and the week is not marked sent.
                string error = m_client.PostTimesheet(links[employee.Key], week.Weekending, employee);
                if (error != null)
                    return employee.First().EmployeeName + ": " + error;
            }
            // Reached only when every employee's timesheet has posted without an error.
            m_payrollManager.MarkSent(GroupId, week.Weekending);
            return null;
        }
    }
}
