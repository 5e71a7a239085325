/*
 * Hosts a user control that edits one shift-loading penalty range: a row of day check boxes above
 * a three-column C1FlexGrid whose first two rows are yellow headings and whose third row holds the
 * range start, range end and loading. The presenter pushes values in through the Range1 and
 * DaysToApply setters. User edits flow back out through the grid's AfterEdit handler and the check
 * box handlers, each calling a matching presenter setter. The isUpdating flag keeps the
 * DaysToApply setter's own check box changes from being echoed back to the presenter.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using WorkforceManagement.Core;
using System.Drawing.Design;

namespace WorkforceManagement.Views.PenaltyTypeEditor
{
    public partial class AppliedShiftLoadingPenaltyEdit : UserControl, IAppliedShiftLoadingPenaltyEdit
    {
        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");

        /// <summary>
        /// True while DaysToApply is being written, so the CheckedChanged handlers skip their
        /// presenter calls; it is reset in a finally block so an exception cannot leave the
        /// handlers silenced.
        /// </summary>
        bool isUpdating = false;

        private PenaltyEditPresenter m_presenter;
        /// <summary>
        /// Built in code rather than by the designer, and docked into pnlMain below the strip of
        /// day check boxes.
        /// </summary>
        private C1FlexGrid grid;
        

        /// <summary>
        /// Merging is Custom, so only ranges added to MergedRanges are merged; Enter does nothing
        /// and Tab moves across the row.
        /// </summary>
        public AppliedShiftLoadingPenaltyEdit(Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            this.Parent = parent;
            this.Dock = DockStyle.Fill;
            grid = new C1FlexGrid();
            grid.Parent = pnlMain;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowMerging = AllowMergingEnum.Custom;
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);

            SetupGrid();
        }

        private void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only row 2 carries data; rows 0 and 1 are headings, so edits there are not
            // forwarded. Column 0 is the start time, column 1 the end time and column 2 the
            // percentage loading.
            if (e.Row == 2)
            {
                if (e.Col == 0)
                {
                    m_presenter.SetRangeStart(grid.RowAsIntTime(e.Row, e.Col));
                }
                else if (e.Col == 1)
                {
                    m_presenter.SetRangeEnd(grid.RowAsIntTime(e.Row, e.Col));
                }
                else if (e.Col == 2)
                {
                    m_presenter.SetRangeLoading(grid.RowAsDouble(e.Row, e.Col));
                }
            }
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // The grid holds one ComboList and EditMask for all cells, so both are reset first;
            // otherwise a mask set for a data cell would carry over to the next cell edited.
            grid.ComboList = string.Empty;
            grid.EditMask = string.Empty;
            if (e.Row == 2)
            {
                if (e.Col == 0 || e.Col == 1)
                {
                    // Start and end are typed as times and read back with RowAsIntTime in
                    // grid_AfterEdit.
                    grid.EditMask = "09:00 LL";
                }
                else if (e.Col == 2)
                {
                    grid.EditMask = "999.99";
                }
            }
        }

        private void SetupGrid()
        {
            // With no fixed rows or columns the headings are ordinary cells in rows 0 and 1, so
            // their look and merging are set through cell ranges.
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 3;
            grid.Rows.Count = 3;
            grid.AllowEditing = true;
            grid.SetData(0, 0, "Range of end times that will attract a penalty", true);
            grid[1, 0] = "Range Start";
            grid[1, 1] = "Range End";
            grid[1, 2] = "Penalty % Loading";
            // The title spans columns 0 and 1 only; cell (0,2) stays separate but is still
            // coloured yellow by the next line.
            grid.MergedRanges.Add(grid.GetCellRange(0, 0, 0, 1));
            grid.GetCellRange(0, 0, 0, 2).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 0, 1, 2).StyleNew.BackColor = ColourYellow;
            grid.Cols[0].Width = 200;
            grid.Cols[1].Width = 200;
            grid.Cols[2].Width = 200;
        }

        /// <summary>
        /// SetupGrid does not touch row 2, so the three data cells are blanked here and the
        /// selection extent is reset to -1.
        /// </summary>
        public void Clear()
        {
            SetupGrid();
            grid[2, 0] = string.Empty;
            grid[2, 1] = string.Empty;
            grid[2, 2] = string.Empty;
            grid.ColSel = -1;
            grid.RowSel = -1;
        }

        /// <summary>
        /// Each get builds a new PenaltyLoadingRange from row 2, casting the double loading to
        /// decimal, so changes to the returned object do not reach the grid.
        /// </summary>
        public Workforce.LorlaTor.Core.Penalties.PenaltyLoadingRange Range1
        {
            get
            {
                return new PenaltyLoadingRange()
                {
                    StartTime = grid.RowAsIntTime(2, 0),
                    EndTime = grid.RowAsIntTime(2, 1),
                    Loading = (decimal)grid.RowAsDouble(2, 2)
                };
            }
            set 
            {
                // A start and end that are both zero count as no range and show as blank cells; a
                // zero start with a nonzero end still shows both times.
                if (value.StartTime == value.EndTime && value.StartTime == 0) 
                {
                    grid[2, 0] = string.Empty;
                    grid[2, 1] = string.Empty;
                }
                else
                {
                    // The stored integer times become times on today's date and are shown in the
                    // short time format, so only the time part appears.
                    grid[2, 0] = DateUtilities.EncodeTime(DateTime.Now, value.StartTime).ToShortTimeString();
                    grid[2, 1] = DateUtilities.EncodeTime(DateTime.Now, value.EndTime).ToShortTimeString();
                }
                // The loading is written in every case, even when both times are blank.
                grid[2, 2] = value.Loading.ToString();
            }
        }

        /// <summary>
        /// Visits every check box in panel1, chkAll included; the label is skipped by the type
        /// test.
        /// </summary>
        private void SetCheckState(bool newState)
        {
            foreach (var ctl in panel1.Controls)
            {
                if (ctl is CheckBox)
                {
                    (ctl as CheckBox).Checked = newState;
                }
            }
        }

        /// <summary>
        /// Days come back in Monday-to-Sunday order whatever order they were set in, and an
        /// all-unchecked strip yields an empty collection; chkAll is not read.
        /// </summary>
        public Collection<DayOfWeek> DaysToApply
        {
            get 
            {
                Collection<DayOfWeek> toReturn = new Collection<DayOfWeek>();
                if (chkMonday.Checked) toReturn.Add(DayOfWeek.Monday);
                if (chkTuesday.Checked) toReturn.Add(DayOfWeek.Tuesday);
                if (chkWednesday.Checked) toReturn.Add(DayOfWeek.Wednesday);
                if (chkThursday.Checked) toReturn.Add(DayOfWeek.Thursday);
                if (chkFriday.Checked) toReturn.Add(DayOfWeek.Friday);
                if (chkSaturday.Checked) toReturn.Add(DayOfWeek.Saturday);
                if (chkSunday.Checked) toReturn.Add(DayOfWeek.Sunday);
                return toReturn;
            }
            set 
            {
                // Raised before any Checked change so every CheckedChanged handler fired below
                // skips the presenter.
                isUpdating = true;
                SuspendLayout();
                try
                {
                    // Everything, All included, is unchecked first so days absent from value end
                    // up unchecked.
                    SetCheckState(false);
                    foreach (var item in value)
                    {
                        switch (item)
                        {
                            case DayOfWeek.Monday:
                                chkMonday.Checked = true;
                                break;
                            case DayOfWeek.Tuesday:
                                chkTuesday.Checked = true;
                                break;
                            case DayOfWeek.Wednesday:
                                chkWednesday.Checked = true;
                                break;
                            case DayOfWeek.Thursday:
                                chkThursday.Checked = true;
                                break;
                            case DayOfWeek.Friday:
                                chkFriday.Checked = true;
                                break;
                            case DayOfWeek.Saturday:
                                chkSaturday.Checked = true;
                                break;
                            case DayOfWeek.Sunday:
                                chkSunday.Checked = true;
                                break;
                            default:
                                break;
                        }

                        // All is ticked from the entry count rather than from which days were
                        // seen, and only once value has at least one entry; an empty collection
                        // leaves every box unchecked.
                        if (value.Count >= 7) chkAll.Checked = true;
                    }
                }
                finally
                {
                    isUpdating = false;
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Shared by Monday to Friday: the presenter receives only the new checked state, not which
        /// weekday changed.
        /// </summary>
        private void WorkDay_CheckChanged(object sender, EventArgs e)
        {
            if (!isUpdating)m_presenter.SetWorkingWeekday((sender as CheckBox).Checked);
        }

        private void chkSunday_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)  m_presenter.SetWorkingSunday(chkSunday.Checked);
        }

        private void chkSaturday_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)  m_presenter.SetWorkingSaturday(chkSaturday.Checked);
        }

        /// <summary>
        /// Ticking All only reports the choice to the presenter; this control does not tick the day
        /// boxes itself.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                m_presenter.SetWorkingAll((sender as CheckBox).Checked);
            }
        }

    }
}
