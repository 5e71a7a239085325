/*
 * Dialog for editing one employee's leave balances and leave entitlements at a time, chosen from a
 * drop-down of employees. Choosing an employee asks the presenter to select it and rebuilds both
 * grids from its Balances and Entitlements, each row tagged with the object it shows. Save writes
 * the grid cells back into those tagged objects, replaces the presenter's two lists with the rows
 * in grid order and calls the presenter's Save. AttachPresenter must come before Display, because
 * filling the employee list selects the first employee and so calls the presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.EmployeeEntitlements
{
    /// <summary>
    /// An employee chosen from a list, its leave balances (leave type, accrued, taken, adjusted,
    /// balance) and its leave entitlements (rule, start date) in two grids, with Save and Close
    /// (plain form: the program's own design of this screen is not in the repository).
    /// </summary>
    public class EmployeeEntitlementView : Form, IEmployeeEntitlementView
    {
        private EmployeeEntitlementPresenter m_presenter;
        private readonly ComboBox cbxEmployee = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly DataGridView balanceGrid = NewGrid(), entitlementGrid = NewGrid();
        /// <summary>
        /// Its cells hold day type descriptions as plain strings, so Save maps a cell back to a
        /// DayType by its description, and a cell with no match sets DayType to null.
        /// </summary>
        private readonly DataGridViewComboBoxColumn colDayType = new DataGridViewComboBoxColumn { HeaderText = "Leave type", Width = 180 };
        /// <summary>
        /// Its items are the texts of m_entitlements in the same order, so an item's index is also
        /// the index of its LeaveEntitlement.
        /// </summary>
        private readonly DataGridViewComboBoxColumn colEntitlement = new DataGridViewComboBoxColumn { HeaderText = "Entitlement", Width = 300 };
        private readonly Button btnAddBalance = new Button { Text = "Add &balance", AutoSize = true }, btnAddEntitlement = new Button { Text = "Add &entitlement", AutoSize = true },
            btnRemoveEntitlement = new Button { Text = "&Remove entitlement", AutoSize = true }, btnSave = new Button { Text = "&Save" }, btnClose = new Button { Text = "&Close" };
        private List<DayType> m_dayTypes;
        private List<LeaveEntitlement> m_entitlements;

        public EmployeeEntitlementView()
        {
            Font = FontHelper.Default;
            Text = "Entitlements";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 800;
            Height = 560;
            balanceGrid.Columns.Add(colDayType);
            foreach (string header in new[] { "Accrued", "Taken", "Adjusted", "Balance" })
                balanceGrid.Columns.Add(header, header);
            // Column 4 is Balance, shown but never read back by Save.
            balanceGrid.Columns[4].ReadOnly = true;
            entitlementGrid.Columns.Add(colEntitlement);
            entitlementGrid.Columns.Add("StartDate", "Start date");
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.AddRange(new Control[] { new Label { Text = "Employee", AutoSize = true }, cbxEmployee });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.AddRange(new Control[] { btnAddBalance, btnAddEntitlement, btnRemoveEntitlement, btnSave, btnClose });
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(balanceGrid);
            split.Panel2.Controls.Add(entitlementGrid);
            Controls.Add(split);
            Controls.Add(top);
            Controls.Add(buttons);
            cbxEmployee.SelectedIndexChanged += (s, e) => ShowEmployee();
            // The new balance goes into the grid only; it reaches the presenter's Balances when
            // Save rebuilds that list from the rows.
            btnAddBalance.Click += (s, e) => AddBalance(m_presenter.NewBalance());
            btnAddEntitlement.Click += (s, e) => AddEntitlement(m_presenter.NewEntitlement());
            // Removing a row drops the entitlement from the presenter only at Save, which rebuilds
            // Entitlements from the remaining rows.
            btnRemoveEntitlement.Click += (s, e) => { if (entitlementGrid.CurrentRow != null) entitlementGrid.Rows.Remove(entitlementGrid.CurrentRow); };
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => Close();
        }

        private static DataGridView NewGrid()
        {
            return new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        }

        public bool IsEditEnabled
        {
            get { return btnSave.Enabled; }
            set
            {
                // The getter reads only btnSave; the setter switches all four edit buttons and
                // makes both grids read-only when editing is off.
                btnSave.Enabled = btnAddBalance.Enabled = btnAddEntitlement.Enabled = btnRemoveEntitlement.Enabled = value;
                balanceGrid.ReadOnly = entitlementGrid.ReadOnly = !value;
            }
        }

        public void AttachPresenter(EmployeeEntitlementPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display(IEnumerable<Employee> employees, IEnumerable<DayType> dayTypes, IEnumerable<LeaveEntitlement> entitlements)
        {
            // Lists and column items are filled before an employee is selected, since selecting
            // one adds rows whose cells must find their values among the column items.
            m_dayTypes = dayTypes.ToList();
            m_entitlements = entitlements.ToList();
            colDayType.Items.AddRange(m_dayTypes.Select(o => o.Description).ToArray());
            colEntitlement.Items.AddRange(m_entitlements.Select(o => o.ToString()).ToArray());
            cbxEmployee.Items.AddRange(employees.Cast<object>().ToArray());
            if (cbxEmployee.Items.Count > 0) cbxEmployee.SelectedIndex = 0;
            ShowDialog();
        }

        /// <summary>
        /// Also runs on every change of employee, so grid edits not yet saved are dropped when
        /// another employee is chosen.
        /// </summary>
        private void ShowEmployee()
        {
            m_presenter.SelectEmployee((Employee)cbxEmployee.SelectedItem);
            balanceGrid.Rows.Clear();
            entitlementGrid.Rows.Clear();
            foreach (EmployeeLeaveBalance balance in m_presenter.Balances) AddBalance(balance);
            foreach (EmployeeLeaveEntitlement entitlement in m_presenter.Entitlements) AddEntitlement(entitlement);
        }

        private void AddBalance(EmployeeLeaveBalance balance)
        {
            // A balance with no day type, or one whose Id is not among m_dayTypes, gets an empty
            // leave type cell.
            int row = balanceGrid.Rows.Add(balance.DayType == null || !m_dayTypes.Any(o => o.Id == balance.DayType.Id) ? null : m_dayTypes.First(o => o.Id == balance.DayType.Id).Description,
                balance.Accrued.ToString("f"), balance.Taken.ToString("f"), balance.Adjusted.ToString("f"), balance.Balance.ToString("f"));
            balanceGrid.Rows[row].Tag = balance;
        }

        private void AddEntitlement(EmployeeLeaveEntitlement entitlement)
        {
            // Finds the entitlement by Id and puts the column's own item string in the cell; -1
            // leaves the cell empty.
            int index = entitlement.Entitlement == null ? -1 : m_entitlements.FindIndex(o => o.Id == entitlement.Entitlement.Id);
            int row = entitlementGrid.Rows.Add(index < 0 ? null : colEntitlement.Items[index], entitlement.StartDate.ToShortDateString());
            entitlementGrid.Rows[row].Tag = entitlement;
        }

        /// <summary>
        /// Reads a cell as a decimal; empty or unparseable text gives 0, e.g. "abc" becomes 0 while
        /// "7.5" becomes 7.5 under a culture with a dot decimal separator.
        /// </summary>
        private static decimal Number(object value)
        {
            decimal number;
            return decimal.TryParse(Convert.ToString(value), out number) ? number : 0m;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its value is read below.
            balanceGrid.EndEdit();
            entitlementGrid.EndEdit();
            m_presenter.Balances.Clear();
            foreach (DataGridViewRow row in balanceGrid.Rows)
            {
                EmployeeLeaveBalance balance = (EmployeeLeaveBalance)row.Tag;
                balance.DayType = m_dayTypes.FirstOrDefault(o => o.Description == Convert.ToString(row.Cells[0].Value));
                balance.Accrued = Number(row.Cells[1].Value);
                balance.Taken = Number(row.Cells[2].Value);
                balance.Adjusted = Number(row.Cells[3].Value);
                m_presenter.Balances.Add(balance);
            }
            m_presenter.Entitlements.Clear();
            foreach (DataGridViewRow row in entitlementGrid.Rows)
            {
                EmployeeLeaveEntitlement entitlement = (EmployeeLeaveEntitlement)row.Tag;
                // The cell's string is looked up among the column items; its index picks the
                // LeaveEntitlement from m_entitlements, relying on both lists having the same
                // order.
                int index = row.Cells[0].Value == null ? -1 : colEntitlement.Items.IndexOf(row.Cells[0].Value);
                entitlement.Entitlement = index < 0 ? null : m_entitlements[index];
                DateTime start;
                // An unparseable start date leaves the entitlement's previous StartDate in place.
                if (DateTime.TryParse(Convert.ToString(row.Cells[1].Value), out start)) entitlement.StartDate = start;
                m_presenter.Entitlements.Add(entitlement);
            }
            // Only a successful save reloads the grids from the presenter; on failure the edited
            // rows stay as they are.
            if (m_presenter.Save()) ShowEmployee();
        }
    }
}
