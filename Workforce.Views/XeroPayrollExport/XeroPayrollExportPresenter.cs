/*
 * Sends payroll data to Xero rather than writing a file, through the shared PayrollExportPresenter
 * flow. Display refuses to open unless Xero authentication succeeds, then loads the weeks and pay
 * cycles. Export reloads the group's employee links first. It then either sends the chosen week
 * through the base, which calls Send and checks each line with XeroCodes, or posts employees and
 * records their links. One XeroCodes instance serves the base as both line identifier and
 * validator, and holds the links that Export sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces.Xero;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// Xero Payroll Export, after signing in to Xero. Timesheets posts the chosen processed week's
    /// pay lines of the pay cycle to Xero's payroll service as a timesheet an employee (its linked
    /// Xero employee, each line's item code as the pay item) and marks the week sent; an employee
    /// not linked or a line without a code stops it. Employees adds the group's employees not yet
    /// linked to Xero and links them; those linked are updated with "Update Existing Records",
    /// else skipped; terminated ones go only with "Include terminated Employees".
    /// </summary>
    public class XeroPayrollExportPresenter : PayrollExportPresenter
    {
        private readonly IXeroPayrollExportView m_view;
        private readonly IXeroAuthenticationView m_authentication;
        private readonly IXeroEmployeeManager m_employeeManager;
        /// <summary>
        /// A single client is used for every post made by this presenter.
        /// </summary>
        private readonly XeroPayrollClient m_client = new XeroPayrollClient();
        private readonly XeroCodes m_codes;
        private bool m_includeTerminated;
        private bool m_updateExisting;

        public XeroPayrollExportPresenter(IXeroPayrollExportView view, IXeroAuthenticationView authentication, IPayrollExportManager manager,
            IXeroEmployeeManager employeeManager, IPayrollCodeGenerater generator, IConfiguration configuration)
            : this(view, authentication, manager, employeeManager, generator, configuration, new XeroCodes())
        {
        }

        /// <summary>
        /// The private constructor lets the same XeroCodes object go to the base twice and also be
        /// kept in m_codes, so the links set in Export are the ones the base sees.
        /// </summary>
        private XeroPayrollExportPresenter(IXeroPayrollExportView view, IXeroAuthenticationView authentication, IPayrollExportManager manager,
            IXeroEmployeeManager employeeManager, IPayrollCodeGenerater generator, IConfiguration configuration, XeroCodes codes)
            : base(manager, configuration, codes, generator, codes)
        {
            m_view = view;
            m_authentication = authentication;
            m_employeeManager = employeeManager;
            m_codes = codes;
            SetExportType(ExportType.Timesheets);
        }

        public override bool Display()
        {
            // If sign-in fails, the view is never shown and Display reports false.
            if (!m_authentication.Authenticate())
                return false;
            m_view.AttachPresenter(this);
            try
            {
                // The screen's ClearPayPeriods empties the pay cycles too: the weeks go first.
                LoadPeriods();
                // Every PayrollCycle value is offered, and only the default one is marked
                // selected.
                foreach (PayrollCycle cycle in Enum.GetValues(typeof(PayrollCycle)))
                    m_view.AddPayrollCycle(cycle, cycle == DefaultCycle);
                SetPaycycle(DefaultCycle);
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        protected override string FileName
        {
            // There is no export file; results go to Xero through Send and the employee posts.
            get { return null; }
        }

        protected override bool WritesFile
        {
            get { return false; }
        }

        protected override void ShowPeriods(IEnumerable<WeeklyStatus> periods)
        {
            m_view.ClearPayPeriods();
            foreach (WeeklyStatus period in periods)
                m_view.AddWeeklyStatus(period);
        }

        public void IsExportingTerminatedEmployees(bool include)
        {
            m_includeTerminated = include;
        }

        public void IsUpdatingExistingRecords(bool update)
        {
            m_updateExisting = update;
        }

        public override bool Export(ref Collection<PayrollMessage> messages)
        {
            // Links are reloaded before either branch, so line codes and employee posts both use
            // the stored state.
            m_codes.Links = m_employeeManager.RetrieveLinks(GroupId);
            if (ExportType == ExportType.Timesheets)
                return ExportWeek(messages);
            if (ExportType != ExportType.Employees)
            {
                messages.Add(new PayrollMessage(string.Empty, "Choose what to export."));
                return false;
            }
            foreach (PayrollEmployee employee in Manager.RetrieveEmployees(GroupId, m_includeTerminated))
            {
                // For an unlinked employee link stays null and is passed as is; the client's out
                // value becomes the employee's link.
                string link, name = employee.FirstName + " " + employee.LastName;
                bool linked = m_codes.Links.TryGetValue(employee.EmployeeId, out link);
                if (linked && !m_updateExisting)
                {
                    messages.Add(new PayrollMessage(name, "Already in Xero (linked); not updated."));
                    continue;
                }
                string error = m_client.PostEmployee(link, employee.FirstName, employee.LastName, employee.StartDate, employee.TerminationDate, out link);
                if (error != null)
                {
                    // On failure only the failing employee's message is kept. The links collected
                    // so far are saved, so employees already posted stay linked, and the remaining
                    // employees are not posted.
                    messages.Clear();
                    messages.Add(new PayrollMessage(name, error));
                    m_employeeManager.SaveLinks(GroupId, m_codes.Links);
                    return false;
                }
                // A new or updated link replaces any earlier one for the employee.
                m_codes.Links[employee.EmployeeId] = link;
            }
            m_employeeManager.SaveLinks(GroupId, m_codes.Links);
            return true;
        }

        protected override bool Send(DateTime weekending, IList<PayrollLine> lines, Collection<PayrollMessage> messages)
        {
            // Lines are grouped by their Xero link, giving one timesheet for each employee.
            // Sending stops at the first error, and timesheets already posted remain in Xero.
            foreach (var employee in lines.GroupBy(o => o.EmployeeCode))
            {
                string error = m_client.PostTimesheet(employee.Key, weekending, employee);
                if (error != null)
                {
                    messages.Add(new PayrollMessage(employee.First().EmployeeName, error));
                    return false;
                }
            }
            return true;
        }

        /// <summary>A line's employee is its linked Xero employee; each line needs an item code.</summary>
        private class XeroCodes : IPayrollIdentification, IPayrollCodeValidator
        {
            /// <summary>
            /// Maps an employee's Id to its Xero link; Export assigns it before each run.
            /// </summary>
            public Dictionary<Guid, string> Links { get; set; }

            public string EmployeeCode(PayrollLine line)
            {
                string link;
                // An unlinked employee gets a null code, which Validate then rejects.
                return Links.TryGetValue(line.EmployeeId, out link) ? link : null;
            }

            public string Validate(PayrollLine line)
            {
                if (line.EmployeeCode == null)
                    return "The employee is not linked to a Xero employee.";
                // The link is checked before the item code, so a line that fails both is reported
                // only as unlinked.
                return string.IsNullOrEmpty(line.ItemCode) ? "\"" + line.Description + "\" has no payroll item code." : null;
            }
        }
    }
}
