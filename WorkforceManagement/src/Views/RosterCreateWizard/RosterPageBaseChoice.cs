/*
 * A user control that lists rosters in a one-column C1FlexGrid so one can be picked as the base
 * for a new roster. The presenter fills it by calling Clear, which rebuilds the heading from
 * AreaDescription and IsShiftRosters, and then AddRoster for each roster. Filter hides the rows
 * the presenter reports as not visible. Each selection change hands the selected Roster back to
 * the presenter.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    public partial class RosterPageBaseChoice : UserControl
    {
        C1FlexGrid grid;
        RosterCreatePresenter m_presenter;

        public RosterPageBaseChoice(RosterCreatePresenter presenter)
        {
            this.Font = FontHelper.Default;
            this.InitializeComponent();
            
            this.label2.Font = FontHelper.Header;

            // The presenter is attached before the SelChange handler is wired, because that
            // handler calls it.
            this.AttachPresenter(presenter);

            this.grid = new C1FlexGrid();
            pnlGrid.Controls.Add(this.grid);
            this.grid.Dock = DockStyle.Fill;

            this.grid.AllowMerging = AllowMergingEnum.Custom;
            this.grid.AllowEditing = false;
            this.grid.AllowDragging = AllowDraggingEnum.None;
            this.grid.AllowSorting = AllowSortingEnum.None;
            this.grid.AllowResizing = AllowResizingEnum.Columns;

            this.grid.FocusRect = FocusRectEnum.None;
            this.grid.SelectionMode = SelectionModeEnum.Cell;
            this.grid.SelChange += new EventHandler(this.grid_SelChange);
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

        /// <summary>
        /// Gives the Roster stored in the selected row's UserData, or null when no row is selected;
        /// a row without a Roster in UserData also gives null.
        /// </summary>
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

        public void Clear()
        {
            grid.Clear(ClearFlags.All);
            SetupGrid();
        }

        /// <summary>
        /// The heading is added as the first item, and Rows.Fixed = 1 turns it into the fixed
        /// header row, so rosters added later become data rows.
        /// </summary>
        private void SetupGrid()
        {
            this.grid.Cols.Count = 0;
            this.grid.Rows.Count = 0;

            this.grid.Cols.Count = 1;
            // AreaDescription and IsShiftRosters must be set before Clear, because the heading
            // text is built from them here; when IsShiftRosters is false the template heading is
            // used.
            if (IsShiftRosters)
                this.grid.AddItem(
                    new object[]
                    {
                        string.Format("Shifts for {0}", AreaDescription),
                    });
            else
                this.grid.AddItem(
                    new object[]
                    {
                        string.Format("Roster Templates for {0}", AreaDescription),
                    });

            this.grid.Rows.Fixed = 1;

            this.grid.ExtendLastCol = true;
        }

        private bool IsRowVisible(Row row)
        {
            return m_presenter.IsRosterVisible(row.UserData as Roster);
        }

        /// <summary>
        /// Passes IsRowVisible to the grid's FilterRowUserData, so the presenter decides each row's
        /// visibility from that row's Roster.
        /// </summary>
        public void Filter()
        {
            this.grid.FilterRowUserData(IsRowVisible);
        }

        public string AreaDescription { get; set; }
        public bool IsShiftRosters { get; set; }
        public bool IsTemplateRosters { get; set; }

        public void AddRoster(Roster roster)
        {
            Row newRow = grid.AddItem(
                new object[]
                {
                    roster.Description,
                });
            // SelectedRoster and IsRowVisible read this Roster back. Rows are not hidden when
            // added; visibility is applied only when Filter is called.
            newRow.UserData = roster;
        }
    }
}
