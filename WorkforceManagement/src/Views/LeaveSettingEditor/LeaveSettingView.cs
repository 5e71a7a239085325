/*
 * Lists leave day types in a grid bound to a BindingList and edits them through the attached
 * presenter. Display fills the list and then shows the form as a modal dialog. Add appends a new
 * day type from the presenter, Delete asks for confirmation before removing, and Save writes each
 * row in turn and then reloads from the presenter's DayTypes. The Add, Delete and Save handlers
 * call m_presenter without a null check, so AttachPresenter must come before the user can click
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.LeaveSettingEditor
{
    /// <summary>
    /// The leave day types in a grid, one a row, with Add, Delete, Save and Close (plain form: the
    /// program's own design of this screen is not in the repository).
    /// </summary>
    public class LeaveSettingView : Form, ILeaveSettingView
    {
        private LeaveSettingPresenter m_presenter;
        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// The grid is bound to this list, so adding, removing or clearing items here shows up in
        /// the rows without rebinding.
        /// </summary>
        private readonly BindingList<DayType> dayTypes = new BindingList<DayType>();
        private readonly Button btnAdd = new Button { Text = "&Add" }, btnDelete = new Button { Text = "&Delete" }, btnSave = new Button { Text = "&Save" }, btnClose = new Button { Text = "&Close" };

        public LeaveSettingView()
        {
            Font = FontHelper.Default;
            Text = "Leave Settings";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 900;
            Height = 500;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnClose, btnSave, btnDelete, btnAdd });
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.DataSource = dayTypes;
            Controls.Add(grid);
            Controls.Add(buttons);
            // Columns are generated from DayType's properties only once binding completes, so Id
            // and UpdateNumber can be hidden only from this event; the Contains check skips a name
            // that produced no column.
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (string hidden in new[] { "Id", "UpdateNumber" })
                    if (grid.Columns.Contains(hidden)) grid.Columns[hidden].Visible = false;
            };
            // The new day type shows as a row at once but is kept only when Save passes it to the
            // presenter.
            btnAdd.Click += (s, e) => dayTypes.Add(m_presenter.NewDayType());
            btnDelete.Click += btnDelete_Click;
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => Close();
        }

        public bool IsCreateEnabled { get { return btnAdd.Enabled; } set { btnAdd.Enabled = value; } }
        /// <summary>
        /// Turning editing off makes the grid read-only and disables Save together, so no edits can
        /// be collected that could not be saved.
        /// </summary>
        public bool IsEditEnabled { get { return !grid.ReadOnly; } set { grid.ReadOnly = !value; btnSave.Enabled = value; } }
        public bool IsDeleteEnabled { get { return btnDelete.Enabled; } set { btnDelete.Enabled = value; } }

        public void AttachPresenter(LeaveSettingPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display(IEnumerable<DayType> list)
        {
            Load(list);
            ShowDialog();
        }

        private void Load(IEnumerable<DayType> list)
        {
            // The same BindingList instance is cleared and refilled, not replaced, so the grid's
            // DataSource stays valid.
            dayTypes.Clear();
            foreach (DayType dayType in list) dayTypes.Add(dayType);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows. AllowUserToAddRows is false, so there
            // is no blank new row and a row index is also an index into dayTypes.
            if (grid.CurrentRow == null) return;
            DayType dayType = dayTypes[grid.CurrentRow.Index];
            if (MessageBox.Show("Delete the leave type " + dayType.Description + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The presenter deletes the item first; only then is the row taken out of the bound
            // list.
            m_presenter.Delete(dayType);
            dayTypes.Remove(dayType);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so its value is in the DayType before it
            // is saved.
            grid.EndEdit();
            foreach (DayType dayType in dayTypes)
            {
                // Stops at the first row the presenter refuses. Rows before it are already saved,
                // and the list is not reloaded, so the unsaved edits stay on screen.
                if (!m_presenter.Save(dayType)) return;
            }
            Load(m_presenter.DayTypes);
        }
    }
}
