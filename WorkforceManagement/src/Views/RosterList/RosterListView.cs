/*
 * Shows a modal list of rosters that the presenter fills through ShowRosters, filtered by the week
 * ending and status it sets. When the user changes either filter, the presenter's Refresh runs,
 * and it is expected to call ShowRosters again. m_loading separates the presenter's own
 * assignments from user edits, so setting a filter does not trigger a Refresh. Display returns
 * true only once a roster is selected, and Selected then gives that roster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterList
{
    /// <summary>
    /// Find Roster: the week ending and status to list, the site's rosters of them, OK opens the
    /// chosen one (plain form: the program's own design of this screen is not in the repository).
    /// </summary>
    public class RosterListView : Form, IRosterListView
    {
        private RosterListPresenter m_presenter;
        /// <summary>
        /// Set only while the Weekending or Status setter runs, so that Filter_Changed ignores
        /// changes the code makes itself.
        /// </summary>
        private bool m_loading;
        private readonly DateTimePicker dtpWeekending = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly ComboBox cbxStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        /// <summary>
        /// OK has no DialogResult, so clicking it with nothing selected leaves the dialog open.
        /// </summary>
        private readonly Button btnOK = new Button { Text = "&OK" }, btnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };

        public RosterListView()
        {
            Font = FontHelper.Default;
            Text = "Find Roster";
            Width = 600;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            // The combo items are the boxed RosterStatus values, which lets Status cast
            // SelectedItem straight back and select by value.
            cbxStatus.Items.AddRange(Enum.GetValues(typeof(RosterStatus)).Cast<object>().ToArray());
            FlowLayoutPanel filter = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            filter.Controls.AddRange(new Control[] { new Label { Text = "Week ending", AutoSize = true }, dtpWeekending, new Label { Text = "Status", AutoSize = true }, cbxStatus });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            list.Columns.Add("Area", 150);
            list.Columns.Add("Description", 220);
            list.Columns.Add("Week ending", 100);
            list.Columns.Add("Status", 90);
            Controls.Add(list);
            Controls.Add(filter);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
            // A double click on a row takes the same path as OK.
            list.DoubleClick += btnOK_Click;
            dtpWeekending.ValueChanged += Filter_Changed;
            cbxStatus.SelectedIndexChanged += Filter_Changed;
        }

        public DateTime Weekending
        {
            // Only the date part is returned, so any time of day in the picker is dropped.
            get { return dtpWeekending.Value.Date; }
            set { m_loading = true; dtpWeekending.Value = value; m_loading = false; }
        }

        public RosterStatus Status
        {
            // With nothing selected the result is RosterStatus.None rather than an exception.
            get { return cbxStatus.SelectedItem == null ? RosterStatus.None : (RosterStatus)cbxStatus.SelectedItem; }
            set { m_loading = true; cbxStatus.SelectedItem = value; m_loading = false; }
        }

        public Roster Selected
        {
            // Each row's Tag holds its Roster, which ShowRosters sets.
            get { return list.SelectedItems.Count == 0 ? null : (Roster)list.SelectedItems[0].Tag; }
        }

        public void AttachPresenter(RosterListPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void ShowRosters(IEnumerable<Roster> rosters)
        {
            list.Items.Clear();
            foreach (Roster roster in rosters)
            {
                // Null descriptions are shown as empty cells.
                ListViewItem item = list.Items.Add(roster.Area.Description ?? string.Empty);
                item.SubItems.Add(roster.Description ?? string.Empty);
                item.SubItems.Add(roster.Weekending.ToShortDateString());
                item.SubItems.Add(roster.RosterStatus.ToString());
                item.Tag = roster;
            }
            // The first row is preselected, so OK or Enter works at once when any roster is
            // listed.
            if (list.Items.Count > 0) list.Items[0].Selected = true;
        }

        public bool Display()
        {
            return ShowDialog() == DialogResult.OK;
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            // No Refresh happens during programmatic changes or when no presenter is attached.
            if (!m_loading && m_presenter != null) m_presenter.Refresh();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Selected != null) DialogResult = DialogResult.OK;
        }
    }
}
