/*
 * Pairs local employees with employee ids from an external payroll. A caller fills the form with
 * Clear, then AddXeroEmployee for each external employee, then AddEmployee for each local one. The
 * id-to-name map built by AddXeroEmployee is what lets AddEmployee and SetLink show names instead
 * of ids, so the external employees must be added first. Link and Unlink report the selected
 * employee's new link to the presenter and update its row at once. Save is passed on to the
 * presenter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Views.XeroPayrollExport
{
    /// <summary>
    /// Xero Link Employees: the group's employees (with the Xero employee each is linked to) beside
    /// Xero's employees; Link pairs the two chosen, Unlink clears the employee's link, Save writes
    /// the links, Close.
    /// </summary>
    public class XeroPayrollLinkEmployeeView : Form, IXeroPayrollLinkEmployeeView
    {
        private readonly ListView lstEmployees = new ListView { Name = "lstEmployees", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        /// <summary>
        /// Each item is an id-name pair. DisplayMember Value shows the name, while Key holds the id
        /// that Link passes on.
        /// </summary>
        private readonly ListBox lstXero = new ListBox { Name = "lstXero", Dock = DockStyle.Right, Width = 260, DisplayMember = "Value" };
        /// <summary>
        /// Maps each external id to its name. AddXeroEmployee fills it and Clear empties it.
        /// </summary>
        private readonly Dictionary<string, string> m_xeroNames = new Dictionary<string, string>();
        private XeroPayrollLinkEmployeePresenter m_presenter;

        public XeroPayrollLinkEmployeeView()
        {
            Text = "Xero Link Employees";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            lstEmployees.Columns.Add("Employee", 200);
            lstEmployees.Columns.Add("Xero employee", 160);
            ToolStrip tools = new ToolStrip();
            // When no external employee is chosen, Link passes null and so behaves like Unlink.
            tools.Items.Add(new ToolStripButton("Link", null, (s, e) => SetLink(lstXero.SelectedItem == null ? null : ((KeyValuePair<string, string>)lstXero.SelectedItem).Key)) { Name = "toolLink" });
            tools.Items.Add(new ToolStripButton("Unlink", null, (s, e) => SetLink(null)) { Name = "toolUnlink" });
            tools.Items.Add(new ToolStripButton("Save", null, (s, e) => m_presenter.Save()) { Name = "toolSave" });
            tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()) { Name = "toolClose" });
            Controls.Add(lstEmployees);
            Controls.Add(lstXero);
            Controls.Add(tools);
        }

        private void SetLink(string xeroEmployeeId)
        {
            // MultiSelect is off, so this is either the one selected row or none.
            ListViewItem item = lstEmployees.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null) return;
            m_presenter.Link((Employee)item.Tag, xeroEmployeeId);
            // Any id that reaches here comes from lstXero, whose keys are all in m_xeroNames, so
            // the lookup finds a name.
            item.SubItems[1].Text = xeroEmployeeId == null ? string.Empty : m_xeroNames[xeroEmployeeId];
        }

        public void AttachPresenter(XeroPayrollLinkEmployeePresenter presenter)
        {
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public bool Display()
        {
            ShowDialog();
            return true;
        }

        public void Clear()
        {
            lstEmployees.Items.Clear();
            lstXero.Items.Clear();
            m_xeroNames.Clear();
        }

        public void AddEmployee(Employee employee, string xeroEmployee)
        {
            string name;
            // A null link is looked up under an empty key. When no name is found, the cell falls
            // back to the raw id, or to empty text when there is no link.
            m_xeroNames.TryGetValue(xeroEmployee ?? string.Empty, out name);
            lstEmployees.Items.Add(new ListViewItem(new[] { employee.FirstName + " " + employee.LastName, name ?? xeroEmployee ?? string.Empty }) { Tag = employee });
        }

        public void AddXeroEmployee(string id, string name)
        {
            // The indexer overwrites the name for a repeated id, but the list still gains a second
            // entry for it.
            m_xeroNames[id] = name;
            lstXero.Items.Add(new KeyValuePair<string, string>(id, name));
        }
    }
}
