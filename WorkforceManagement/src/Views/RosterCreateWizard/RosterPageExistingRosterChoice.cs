/*
 * A wizard page for choosing an existing roster to base a new one on. It shows a two-column grid
 * of description and week-ending date, filters for status, start date and end date, and a choice
 * between scheduled and actual times. Each change to a filter or to the time choice is forwarded
 * to the presenter. The presenter's IsRosterVisible decides which rows show, both as each row is
 * added and whenever Filter runs. Filter then reports the selection that remains as the base
 * roster. BeginUpdate and EndUpdate wrap bulk additions so the grid does not redraw for every row.
 */
using System;
using System.Windows.Forms;
using Workforce.Views.Presenters;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    public partial class RosterPageExistingRosterChoice : UserControl
    {
        C1FlexGrid grid;
        RosterCreatePresenter m_presenter;

        public RosterPageExistingRosterChoice(RosterCreatePresenter presenter)
        {
            this.Font = FontHelper.Default;
            this.InitializeComponent();
            this.AttachPresenter(presenter);
            
            label1.Font = FontHelper.Header;
            label2.Font = FontHelper.Header;

            this.grid = new C1FlexGrid();
            pnlGrid.Controls.Add(this.grid);
            this.grid.Dock = DockStyle.Fill;

            this.grid.AllowMerging = AllowMergingEnum.Custom;
            this.grid.AllowEditing = false;
            this.grid.AllowDragging = AllowDraggingEnum.None;
            this.grid.AllowSorting = AllowSortingEnum.None;
            this.grid.AllowResizing = AllowResizingEnum.Columns;

            this.grid.FocusRect = FocusRectEnum.None;
            // Row ranges can be selected, but SelectedRoster reads only RowSel, so a single roster
            // is reported.
            this.grid.SelectionMode = SelectionModeEnum.RowRange;
            this.grid.SelChange += new EventHandler(this.grid_SelChange);

            // FilterRosterStatus's setter searches these items, so only these three statuses can
            // be selected through it.
            cmbRosterStatus.Items.Add(RosterStatus.Demand);
            cmbRosterStatus.Items.Add(RosterStatus.Requestable);
            cmbRosterStatus.Items.Add(RosterStatus.TimeAndAttendance);
            // The first item is selected before the handler is attached, so the initial Demand
            // status is not sent to the presenter.
            cmbRosterStatus.SelectedIndex = 0;
            cmbRosterStatus.SelectedIndexChanged += new EventHandler(cmbRosterStatus_SelectedIndexChanged);
        }

        void cmbRosterStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_presenter.ChangeFilterRosterStatus((RosterStatus)cmbRosterStatus.SelectedItem);
        }

        public void AttachPresenter(RosterCreatePresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");
            this.m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            this.m_presenter = null;
        }

        private void SetupGrid()
        {
            this.grid.Cols.Count = 0;
            this.grid.Rows.Count = 0;

            this.grid.Cols.Count = 2;
            this.grid.AddItem(
                new object[]
                {
                    "Valid Rosters",
                    "Week Ending Date"
                });

            // The first column is fixed at 300 pixels, and ExtendLastCol stretches the date column
            // over the rest of the width.
            this.grid.Cols[0].Width = 300;

            this.grid.Rows.Fixed = 1;

            this.grid.ExtendLastCol = true;
        }

        public void Clear()
        {
            grid.Clear(ClearFlags.All);
            SetupGrid();
        }

        public void AddRoster(Roster roster)
        {
            Row newRow = grid.AddItem(
                new object[]
                {
                    roster.Description,
                    roster.Weekending.ToLongDateString()
                });
            grid.Rows[newRow.Index].UserData = roster;

            // The row is hidden at once if the presenter's current filters exclude it, so added
            // rows follow the filters without a call to Filter.
            newRow.Visible = this.m_presenter.IsRosterVisible(roster);
        }

        public void BeginUpdate()
        {
            // Must be paired with EndUpdate, which turns redrawing back on and ends the init.
            grid.Redraw = false;
            grid.BeginInit();
        }

        public void EndUpdate()
        {
            grid.Redraw = true;
            grid.EndInit();
        }

        private Roster SelectedRoster()
        {
            if (grid.RowSel >= 0)
            {
                return grid.Rows[grid.RowSel].UserData as Roster;
            }
            else
                return null;
        }

        private void grid_SelChange(object sender, EventArgs e)
        {
            this.m_presenter.ChangeBaseRoster(SelectedRoster());
        }

        public CostType BaseCostType
        {
            get
            {
                // Only a checked Actual button gives Actual; every other state counts as Schedule.
                if (rdbActualTimes.Checked)
                    return CostType.Actual;
                else
                    return CostType.Schedule;
            }
            set
            {
                // Any value other than Actual selects scheduled times. Both buttons share one
                // container, so checking one unchecks the other.
                if (value == CostType.Actual)
                    rdbActualTimes.Checked = true;
                else
                    rdbScheduledTimes.Checked = true;
            }
        }

        public RosterStatus FilterRosterStatus
        {
            get
            {
                // With nothing selected, RosterStatus.None is returned.
                if (cmbRosterStatus.SelectedItem != null)
                    return (RosterStatus)cmbRosterStatus.SelectedItem;
                else
                    return RosterStatus.None;
            }
            set
            {
                // A value not among the items leaves the selection as it is. Changing
                // SelectedIndex raises SelectedIndexChanged, which also notifies the presenter.
                for (int i = 0; i < cmbRosterStatus.Items.Count; i++)
                {
                    if ((RosterStatus)cmbRosterStatus.Items[i] == value)
                    {
                        cmbRosterStatus.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only the scheduled button's CheckedChanged is wired. Every switch between the two
        /// buttons changes its Checked state, and BaseCostType then reads the new choice.
        /// </summary>
        private void rdbScheduledTimes_CheckedChanged(object sender, EventArgs e)
        {
            this.m_presenter.ChangeBasedOnCostType(BaseCostType);
        }

        public bool IsRowVisible(Row row)
        {
            return m_presenter.IsRosterVisible(row.UserData as Roster);
        }

        public void Filter()
        {
            this.grid.FilterRowUserData(IsRowVisible);
            // After rows are hidden, the current selection is sent again so the presenter's base
            // roster matches what is still selected.
            this.m_presenter.ChangeBaseRoster(SelectedRoster());
        }

        public int VisibleRows
        {
            get
            {
                int count = 0;
                // Counting starts at Rows.Fixed so the header is skipped; for example, a header
                // with five rosters, two of them hidden, gives 3.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Visible)
                        count++;
                }
                return count;
            }
        }

        private void dtpRosterStart_ValueChanged(object sender, EventArgs e)
        {
            if (dtpRosterStart.Checked)
            {
                // Date drops the time of day, so the filter works on whole days.
                m_presenter.ChangeFilterStartDate(dtpRosterStart.Value.Date);
            }
            else
            {
                // An unchecked start box sends DateTime.MinValue, the earliest possible date, in
                // place of a start date.
                m_presenter.ChangeFilterStartDate(DateTime.MinValue);
            }
        }

        private void dtpRosterEnd_ValueChanged(object sender, EventArgs e)
        {
            if (dtpRosterEnd.Checked)
            {
                m_presenter.ChangeFilterEndDate(dtpRosterEnd.Value.Date);
            }
            else
            {
                // An unchecked end box sends DateTime.MaxValue, the latest possible date, in place
                // of an end date.
                m_presenter.ChangeFilterEndDate(DateTime.MaxValue);
            }
        }
    }
}
