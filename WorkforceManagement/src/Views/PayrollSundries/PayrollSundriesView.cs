/*
 * Edits the sundries, or wage adjustments, of one roster day through the attached presenter.
 * Display reads Roster, Day and Shifts, so the presenter must be attached first. Choosing a shift
 * reloads the adjustment list from Penalties for that shift, and choosing an adjustment fills in a
 * default amount. Add and Remove go to the presenter, and then the list is rebuilt from Sundries.
 * Changes are written only by Save, and closing prompts to save when RequiresSave is true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PayrollSundries
{
    /// <summary>
    /// The sundries of a roster's day: a row per wage adjustment with its shift; a shift, an
    /// adjustment of its employee type and an amount to add one; Remove, Save, and a save prompt on
    /// closing (plain form: the program's own design of this screen is not in the repository).
    /// </summary>
    public class PayrollSundriesView : Form, IPayrollSundriesView
    {
        private PayrollSundriesPresenter m_presenter;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly ComboBox cbxShift = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly ComboBox cbxPenalty = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private readonly TextBox txtAmount = new TextBox { Width = 70 };
        private readonly Button btnAdd = new Button { Text = "&Add" }, btnRemove = new Button { Text = "&Remove" }, btnSave = new Button { Text = "&Save" }, btnClose = new Button { Text = "&Close" };

        public PayrollSundriesView()
        {
            Font = FontHelper.Default;
            Width = 760;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            list.Columns.Add("Employee", 150);
            list.Columns.Add("Shift", 200);
            list.Columns.Add("Adjustment", 200);
            list.Columns.Add("Amount", 80, HorizontalAlignment.Right);
            FlowLayoutPanel add = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 66 };
            add.Controls.AddRange(new Control[] { cbxShift, cbxPenalty, txtAmount, btnAdd, btnRemove, btnSave, btnClose });
            Controls.Add(list);
            Controls.Add(add);
            // Each shift item is drawn as its employee's name with the date and time range, not
            // with PayrollDetail's ToString.
            cbxShift.Format += (s, e) => e.Value = ShiftText((PayrollDetail)e.ListItem);
            cbxShift.SelectedIndexChanged += cbxShift_SelectedIndexChanged;
            // The amount is prefilled from the chosen adjustment's Field2 with two decimals, so
            // 12.5 shows as "12.50". With no adjustment selected the box is blanked.
            cbxPenalty.SelectedIndexChanged += (s, e) => txtAmount.Text = cbxPenalty.SelectedItem == null ? string.Empty : ((Penalty)cbxPenalty.SelectedItem).Field2.ToString("0.00");
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnSave.Click += (s, e) => m_presenter.Save();
            btnClose.Click += (s, e) => Close();
            FormClosing += PayrollSundriesView_FormClosing;
        }

        public void AttachPresenter(PayrollSundriesPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display()
        {
            Text = string.Format("Sundries: {0}, {1}", m_presenter.Roster.Description, m_presenter.Day);
            cbxShift.Items.Clear();
            cbxShift.Items.AddRange(m_presenter.Shifts.Cast<object>().ToArray());
            // Selecting the first shift fires cbxShift_SelectedIndexChanged, which loads the
            // adjustments for that shift. With no shifts, Add stays disabled.
            if (cbxShift.Items.Count > 0) cbxShift.SelectedIndex = 0;
            btnAdd.Enabled = cbxShift.Items.Count > 0;
            LoadSundries();
            ShowDialog();
        }

        private static string ShiftText(PayrollDetail shift)
        {
            Employee employee = shift.PayrollDate.PayrollEmployee.Employee;
            // Gives the first and last name, the short date, and the short start and end times,
            // for example "Ann Lee 3/04/2024 9:00-17:00" in the current culture.
            return string.Format("{0} {1} {2:d} {3:t}-{4:t}", employee.FirstName, employee.LastName, shift.RosterDetailDate, shift.StartTime, shift.EndTime);
        }

        private void LoadSundries()
        {
            // The list is rebuilt from scratch, and each row's Tag keeps its RosterSundry so
            // Remove can hand it back to the presenter.
            list.Items.Clear();
            foreach (RosterSundry sundry in m_presenter.Sundries)
            {
                PayrollDetail shift = m_presenter.ShiftOf(sundry);
                Employee employee = shift.PayrollDate.PayrollEmployee.Employee;
                ListViewItem item = list.Items.Add(employee.FirstName + " " + employee.LastName);
                item.SubItems.Add(string.Format("{0:d} {1:t}-{2:t}", shift.RosterDetailDate, shift.StartTime, shift.EndTime));
                // Deductions are marked in the text only; the amount column shows sundry.Amount as
                // it is stored.
                item.SubItems.Add(sundry.Penalty.Description + (sundry.Penalty.IsDeduction ? " (deduction)" : string.Empty));
                item.SubItems.Add(sundry.Amount.ToString("0.00"));
                item.Tag = sundry;
            }
        }

        private void cbxShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only adjustments that the presenter returns for the chosen shift are offered. With
            // no shift chosen, the list stays empty.
            cbxPenalty.Items.Clear();
            if (cbxShift.SelectedItem != null)
                cbxPenalty.Items.AddRange(m_presenter.Penalties((PayrollDetail)cbxShift.SelectedItem).Cast<object>().ToArray());
            if (cbxPenalty.Items.Count > 0) cbxPenalty.SelectedIndex = 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (cbxShift.SelectedItem == null || cbxPenalty.SelectedItem == null)
            {
                MessageBox.Show("Choose a shift and a wage adjustment of its employee type.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Parsed with the current culture's separators. NumberStyles.Number accepts a sign and
            // group separators, such as "-1,234.50" in an English culture, but not a currency
            // symbol.
            if (!decimal.TryParse(txtAmount.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
            {
                MessageBox.Show("Enter the amount.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_presenter.Add((PayrollDetail)cbxShift.SelectedItem, (Penalty)cbxPenalty.SelectedItem, amount);
            LoadSundries();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Every selected row goes to the presenter. The ListView itself is not changed until
            // LoadSundries runs after the loop.
            foreach (ListViewItem item in list.SelectedItems)
                m_presenter.Remove((RosterSundry)item.Tag);
            LoadSundries();
        }

        private void PayrollSundriesView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // There is no prompt when the presenter is detached or nothing is unsaved. Yes saves
            // and closes, No closes without saving, and Cancel keeps the form open. This also runs
            // when Close is clicked.
            if (m_presenter == null || !m_presenter.RequiresSave) return;
            DialogResult result = MessageBox.Show("Save changes to the sundries?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes) m_presenter.Save();
            else if (result == DialogResult.Cancel) e.Cancel = true;
        }
    }
}
