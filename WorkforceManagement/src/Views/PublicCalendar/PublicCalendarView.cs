/*
 * Lists the presenter's public calendar days in a read-only, unbound grid. Days are added from a
 * date, a description and a type, and the current row can be removed. Every change goes to the
 * presenter, and then the grid is rebuilt from its Days, so the presenter must be attached before
 * Display. The presenter enables or disables Add and Remove through IsCreateEnabled and
 * IsDeleteEnabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PublicCalendar
{
    /// <summary>
    /// The group's public calendar days in a list, with a date, description and type to add a
    /// day, and Remove (plain form: the program's own design of this screen is not in the
    /// repository).
    /// </summary>
    public class PublicCalendarView : Form, IPublicCalendarView
    {
        private PublicCalendarPresenter m_presenter;
        private readonly DataGridView grid = new DataGridView();
        private readonly DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly TextBox txtDescription = new TextBox { Width = 200 };
        private readonly ComboBox cbxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly Button btnAdd = new Button { Text = "&Add" }, btnRemove = new Button { Text = "&Remove" }, btnClose = new Button { Text = "&Close" };

        public PublicCalendarView()
        {
            Font = FontHelper.Default;
            Text = "Public Calendar";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 700;
            Height = 500;
            // The types appear in the enum's declaration order. The first one is preselected, so
            // the cast in btnAdd_Click always has an item to cast.
            cbxType.Items.AddRange(Enum.GetValues(typeof(PublicDayType)).Cast<object>().ToArray());
            cbxType.SelectedIndex = 0;
            FlowLayoutPanel add = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            add.Controls.AddRange(new Control[] { dtpDate, txtDescription, cbxType, btnAdd, btnRemove, btnClose });
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Setting ColumnCount creates three unbound text columns, which LoadDays fills by
            // hand.
            grid.ColumnCount = 3;
            grid.Columns[0].HeaderText = "Date";
            grid.Columns[1].HeaderText = "Description";
            grid.Columns[2].HeaderText = "Type";
            grid.Columns[1].Width = 250;
            Controls.Add(grid);
            Controls.Add(add);
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnClose.Click += (s, e) => Close();
        }

        public bool IsCreateEnabled { get { return btnAdd.Enabled; } set { btnAdd.Enabled = value; } }
        public bool IsDeleteEnabled { get { return btnRemove.Enabled; } set { btnRemove.Enabled = value; } }

        public void AttachPresenter(PublicCalendarPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display()
        {
            LoadDays();
            ShowDialog();
        }

        private void LoadDays()
        {
            // Each row's Tag keeps its CalendarPublic so Remove can pass the same object back to
            // the presenter.
            grid.Rows.Clear();
            foreach (CalendarPublic day in m_presenter.Days)
            {
                // Rows.Add returns the new row's index, which is used to set its Tag.
                int row = grid.Rows.Add(day.CalendarDate.ToShortDateString(), day.Description, day.DayTypeCode);
                grid.Rows[row].Tag = day;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only an empty description is refused; text of spaces alone passes.
            if (txtDescription.Text.Length == 0)
            {
                MessageBox.Show("Enter a description for the day.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_presenter.AddDay(dtpDate.Value, txtDescription.Text, (PublicDayType)cbxType.SelectedItem);
            LoadDays();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, and then nothing happens.
            if (grid.CurrentRow == null) return;
            m_presenter.RemoveDay((CalendarPublic)grid.CurrentRow.Tag);
            LoadDays();
        }
    }
}
