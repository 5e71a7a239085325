/*
 * Runs the Xero employee link dialog. Display signs in, loads the group's saved links into
 * m_links, lists Xero's employees and the group's employees with each one's current link, then
 * shows the view with this presenter attached. While the view is shown, it calls Link to change
 * m_links in memory and Save to write the whole dictionary back. Both need Display to have loaded
 * m_links first.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces.Xero;
using Workforce.Views.Interfaces;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// Xero Link Employees, after signing in to Xero: the group's active employees (as the user may see them) beside Xero's
    /// employees; a chosen pair is linked (or an employee unlinked) and the links are saved.
    /// </summary>
    public class XeroPayrollLinkEmployeePresenter
    {
        private readonly IXeroPayrollLinkEmployeeView m_view;
        private readonly IXeroAuthenticationView m_authentication;
        private readonly IEmployeeManager m_employeeManager;
        private readonly IXeroEmployeeManager m_linkManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityUser m_user;
        private readonly XeroPayrollClient m_client = new XeroPayrollClient();
        /// <summary>
        /// Employee id to Xero employee id; null until Display loads it.
        /// </summary>
        private Dictionary<Guid, string> m_links;

        public XeroPayrollLinkEmployeePresenter(IXeroPayrollLinkEmployeeView view, IXeroAuthenticationView authentication, IEmployeeManager employeeManager,
            IXeroEmployeeManager linkManager, IConfiguration configuration, SecurityUser user)
        {
            m_view = view;
            m_authentication = authentication;
            m_employeeManager = employeeManager;
            m_linkManager = linkManager;
            m_configuration = configuration;
            m_user = user;
        }

        private Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public bool Display()
        {
            if (!m_authentication.Authenticate())
                return false;
            m_view.AttachPresenter(this);
            try
            {
                m_view.Clear();
                m_links = m_linkManager.RetrieveLinks(GroupId);
                foreach (string[] xero in m_client.RetrieveEmployees())
                    m_view.AddXeroEmployee(xero[0], xero[1] + " " + xero[2]);
                foreach (Employee employee in m_employeeManager.RetrieveSummaryList(GroupId, m_user.Id, false))
                {
                    string link;
                    // An employee with no link leaves link null, so the view shows it as unlinked.
                    m_links.TryGetValue(employee.Id, out link);
                    m_view.AddEmployee(employee, link);
                }
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        /// <summary>Links the employee to the Xero employee (null: unlinks it).</summary>
        public void Link(Employee employee, string xeroEmployeeId)
        {
            // Removing a key that is not there leaves the dictionary as it was.
            if (xeroEmployeeId == null)
                m_links.Remove(employee.Id);
            else
                m_links[employee.Id] = xeroEmployeeId;
        }

        public void Save()
        {
            // Writes every link held, including links to Xero ids that no longer appear in Xero's
            // list.
            m_linkManager.SaveLinks(GroupId, m_links);
        }
    }
}
