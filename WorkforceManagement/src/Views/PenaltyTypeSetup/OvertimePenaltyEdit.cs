/*
 * Shows one overtime penalty as an editable nine-row, four-column grid above a strip of weekday
 * check boxes, and passes each user change to the presenter given in the constructor. The
 * presenter pushes values in through the write-only properties (day type, three rules, break
 * times, spread, payment type and days), which fill grid cells or tick boxes. User edits flow back
 * through the grid's BeforeEdit, ComboCloseUp and AfterEdit handlers and the CheckedChanged
 * handlers. Whether a cell can be edited is decided by its background colour: BeforeEdit cancels
 * any edit on a cell not shown in SystemColors.Window. The isUpdating flag stops check box changes
 * made by DaysToApply from being echoed back to the presenter.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using C1.Win.C1FlexGrid;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public partial class OvertimePenaltyEdit : UserControl, IOvertimePenaltyEdit
    {
        /// <summary>
        /// Background for label cells; because it differs from SystemColors.Window, BeforeEdit
        /// refuses edits on any cell painted with it.
        /// </summary>
        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");
        /// <summary>
        /// These texts are both the combo items and the keys that GetDayType, GetInstruction and
        /// GetIsFixedRateLoading compare against, so changing one changes what the grid reads back.
        /// </summary>
        private static readonly string NormalDayType = "normal day (ie not public holiday or RDO";
        private static readonly string RosterDayOffDayType = "RDO";
        private static readonly string PublicHoliday1DayType = "General Public Holiday";
        private static readonly string PublicHoliday2DayType = "Limited Public Holiday";
        private static readonly string FixedLoadingType = "Fixed";
        private static readonly string PercentageLoadingType = "Percentage";
        private static readonly string WorkingNormalHours = "working normal hours";
        private static readonly string Next = "next";
        private static readonly string Then = "then";

        private C1FlexGrid grid;
        private PenaltyEditPresenter m_presenter;
        /// <summary>
        /// True only while the DaysToApply setter is ticking boxes; the CheckedChanged handlers
        /// skip the presenter while it is set.
        /// </summary>
        bool isUpdating;

        public OvertimePenaltyEdit(Control parent, PenaltyEditPresenter presenter)
        {
            // Set before InitializeComponent; the check boxes are switched to the emphasised font
            // afterwards.
            Font = FontHelper.Default;
            InitializeComponent();

            chkMonday.Font = FontHelper.Emphasised;
            chkTuesday.Font = FontHelper.Emphasised;
            chkWednesday.Font = FontHelper.Emphasised;
            chkThursday.Font = FontHelper.Emphasised;
            chkFriday.Font = FontHelper.Emphasised;
            chkSaturday.Font = FontHelper.Emphasised;
            chkSunday.Font = FontHelper.Emphasised;
            chkAll.Font = FontHelper.Emphasised;

            m_presenter = presenter;

            Parent = parent;
            Dock = DockStyle.Fill;

            // The grid is built in code and docked to fill panel2, beneath the day check boxes in
            // panel1.
            grid = new C1FlexGrid();
            grid.Parent = panel2;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            // Custom merging is what lets the MergedRanges added in SetupGrid take effect.
            grid.AllowMerging = AllowMergingEnum.Custom;

            grid.BeforeEdit += grid_BeforeEdit;
            grid.AfterEdit += grid_AfterEdit;
            grid.ComboCloseUp += grid_ComboCloseUp;

            // Enter does nothing, and Tab moves to the next cell across.
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;

            // SetEditMode looks these two styles up by name; their ButtonFace and Window back
            // colours are exactly what BeforeEdit tests, so "read-only" cells cannot be edited.
            CellStyle styleReadOnly = grid.Styles.Add("read-only");
            styleReadOnly.BackColor = SystemColors.ButtonFace;

            CellStyle styleEditable = grid.Styles.Add("editable");
            styleEditable.BackColor = SystemColors.Window;

            SetupGrid();
        }

        #region IExportable Members

        public void Print()
        {
            grid.PrintGrid("Overtime", PrintGridFlags.ShowPreviewDialog);
        }

        #endregion

        /// <summary>
        /// Sends a combo choice as soon as the drop-down closes; nothing is sent if it closes with
        /// no item selected. The day-type test must come first, because cell (0,1) also satisfies
        /// IsProcessingInstructionCombo.
        /// </summary>
        private void grid_ComboCloseUp(object sender, RowColEventArgs e)
        {
            if (grid.ComboBoxEditor.SelectedItem != null)
            {
                if (IsDayTypeCombo(e.Row, e.Col))
                {
                    m_presenter.SetPenaltyDayType(GetDayType(grid.ComboBoxEditor.SelectedItem.ToString()));
                }
                else if (IsProcessingInstructionCombo(e.Row, e.Col))
                {
                    // Grid rows 2 to 4 hold rules 1 to 3, so e.Row - 1 is the rule index the
                    // presenter receives; for example, row 3 gives index 2.
                    m_presenter.SetWorkingInstruction(e.Row - 1, GetInstruction(grid.ComboBoxEditor.SelectedItem.ToString()));
                }
            }
        }

        private static bool IsDayTypeCombo(int row, int column)
        {
            return row == 0 && column == 1;
        }

        private static bool IsProcessingInstructionCombo(int row, int column)
        {
            // True for every column-1 cell except row 1; callers test the day-type cell (0,1)
            // first, so that cell never reaches this branch.
            return column == 1 && row != 1;
        }

        private static bool IsPaymentRateCombo(int row, int column)
        {
            // The payment type choice sits in column 3 of row 7; column 2 of that row is greyed in
            // SetupGrid.
            return row == 7 && column == 3;
        }

        /// <summary>
        /// Commits typed or chosen values. Rows 0 and 1 are ignored here, since the day type is
        /// sent from grid_ComboCloseUp. Rows 5 to 8 are dispatched by row alone, whatever the
        /// column. Rows 2 to 4 are dispatched by column: instruction, hours, then loading.
        /// </summary>
        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= 2)
            {
                // The same row-to-rule-index shift as in grid_ComboCloseUp.
                int rowIndex = e.Row - 1;

                if (e.Row >= 5)
                {
                    if (e.Row == 5)
                    {
                        m_presenter.SetMinimimumBreakTimeBetweenShifts(grid.RowAsDouble(e.Row, e.Col));
                    }
                    else if (e.Row == 6)
                    {
                        m_presenter.SetMinimimumBreakTimeBetweenShiftsNewRoster(grid.RowAsDouble(e.Row, e.Col));
                    }
                    else if (e.Row == 7)
                    {
                        // Turns the cell text back into a flag; GetIsFixedRateLoading treats any
                        // unmatched text as fixed.
                        m_presenter.SetIsFixedRateLoading(GetIsFixedRateLoading(Convert.ToString(grid[e.Row, e.Col])));
                    }
                    else if (e.Row == 8)
                    {
                        m_presenter.SetSpread(grid.RowAsDouble(e.Row, e.Col));
                    }
                }
                else
                {
                    if (e.Col == 1)
                    {
                        // Column-1 changes are also sent from grid_ComboCloseUp when the list
                        // closes.
                        m_presenter.SetWorkingInstruction(rowIndex, GetInstruction(Convert.ToString(grid[e.Row, e.Col])));
                    }
                    else if (e.Col == 2)
                    {
                        m_presenter.SetWorkingDuration(rowIndex, grid.RowAsDouble(e.Row, e.Col));
                    }
                    else if (e.Col == 3)
                    {
                        m_presenter.SetWorkingLoading(rowIndex, grid.RowAsDouble(e.Row, e.Col));

                    }
                }
            }
        }

        /// <summary>
        /// Only the exact text "Percentage" means a percentage loading; any other value, including
        /// an empty cell, counts as fixed rate.
        /// </summary>
        private bool GetIsFixedRateLoading(string loadingType)
        {
            if (loadingType == PercentageLoadingType)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// When false, the instruction list built in BeforeEdit leaves out "working normal hours".
        /// </summary>
        public bool AllowWorkingNormalHours { get; set; }

        /// <summary>
        /// Prepares the editor for the cell about to be edited, then vetoes the edit by colour.
        /// ComboList and EditMask are cleared first, so a list or mask from the previous cell does
        /// not carry over. Items are joined with "|", the separator C1FlexGrid uses for ComboList.
        /// </summary>
        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            grid.ComboList = string.Empty;
            grid.EditMask = string.Empty;

            StringBuilder sb = new StringBuilder();

            if (IsDayTypeCombo(e.Row, e.Col))
            {
                sb.Append(NormalDayType).Append("|").Append(RosterDayOffDayType).Append("|");
                sb.Append(PublicHoliday1DayType).Append("|").Append(PublicHoliday2DayType);
                grid.ComboList = sb.ToString();
            }
            else if (IsProcessingInstructionCombo(e.Row, e.Col))
            {
                if (AllowWorkingNormalHours) sb.Append(WorkingNormalHours).Append("|");
                sb.Append(Next).Append("|").Append(Then);
                grid.ComboList = sb.ToString();
            }
            else if (IsPaymentRateCombo(e.Row, e.Col))
            {
                sb.Append(PercentageLoadingType).Append("|").Append(FixedLoadingType);
                grid.ComboList = sb.ToString();
            }
            else if (e.Col == 3)
            {
                // Remaining column-3 cells, which are the rule loadings in rows 2 to 4, take the
                // 999.99 mask, for example 125.50.
                grid.EditMask = "999.99";
            }

            // The editability rule: a cell whose displayed back colour is not SystemColors.Window,
            // such as a yellow label or a ButtonFace read-only cell, has its edit cancelled even
            // though its column allows editing.
            CellRange range = grid.GetCellRange(e.Row, e.Col);

            if (range.StyleDisplay != null)
            {
                if (range.StyleDisplay.BackColor != SystemColors.Window)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Lays out the grid. Row 0 holds the day type and headers, row 1 standard hours, rows 2 to
        /// 4 the rules, rows 5 and 6 break times, row 7 payment type and row 8 spread. Columns 1 to
        /// 3 are editable by flag, so colour decides what is actually locked. Rows 5, 6 and 8 take
        /// their value in column 2, and row 7 takes it in column 3.
        /// </summary>
        private void SetupGrid()
        {
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 4;
            grid.Rows.Count = 9;

            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[2].AllowEditing = true;
            grid.Cols[3].AllowEditing = true;

            grid[0, 0] = "Day Type";
            grid[1, 0] = "Normal hours";
            grid[2, 0] = "Working?";
            grid[3, 0] = "Working?";
            grid[4, 0] = "Working?";
            grid.GetCellRange(0, 0, 4, 0).StyleNew.BackColor = ColourYellow;

            grid[0, 2] = "Hours";
            grid[0, 3] = "Penalty Loading";
            grid.GetCellRange(0, 2, 0, 3).StyleNew.BackColor = ColourYellow;

            grid[1, 1] = "Daily Standard Hours";
            grid.GetCellRange(1, 1).StyleNew.BackColor = ColourYellow;
            // Together with the yellow (1,1) cell, this greys out the whole standard-hours row, so
            // none of it can be edited.
            grid.GetCellRange(1, 2, 1, 3).StyleNew.BackColor = SystemColors.ButtonFace;

            grid[5, 0] = "Minimum Time between shifts";
            grid[6, 0] = "Minimum Time between shifts (new roster)";
            // For rows 5 to 8, the label spans columns 0 and 1 as a merged yellow range, leaving
            // columns 2 and 3, one of which is greyed.
            CellRange range = grid.GetCellRange(5, 0, 5, 1);
            range.StyleNew.BackColor = ColourYellow;
            grid.MergedRanges.Add(range);
            range = grid.GetCellRange(6, 0, 6, 1);
            range.StyleNew.BackColor = ColourYellow;
            grid.MergedRanges.Add(range);
            grid.GetCellRange(5, 3).StyleNew.BackColor = SystemColors.ButtonFace;
            grid.GetCellRange(6, 3).StyleNew.BackColor = SystemColors.ButtonFace;

            grid[7, 0] = "Payment Type";
            range = grid.GetCellRange(7, 0, 7, 1);
            range.StyleNew.BackColor = ColourYellow;
            grid.MergedRanges.Add(range);
            grid.GetCellRange(7, 2).StyleNew.BackColor = SystemColors.ButtonFace;

            grid[8, 0] = "Spread";
            range = grid.GetCellRange(8, 0, 8, 1);
            range.StyleNew.BackColor = ColourYellow;
            grid.MergedRanges.Add(range);
            grid.GetCellRange(8, 3).StyleNew.BackColor = SystemColors.ButtonFace;

            grid.Cols[0].Width = 100;
            grid.Cols[1].Width = 230;
            grid.Cols[2].Width = 100;
            grid.Cols[3].Width = 150;
        }

        /// <summary>
        /// Unticks every box, including All. isUpdating is not set here, so each box that actually
        /// changes raises CheckedChanged and is reported to the presenter.
        /// </summary>
        public void Clear()
        {
            SetCheckState(false);
        }

        /// <summary>
        /// Maps an instruction to its combo text; None and any unlisted value give an empty cell.
        /// </summary>
        private string ProcessingInstruction(PenaltyRuleProcessingInstruction instruction)
        {
            switch (instruction)
            {
                case PenaltyRuleProcessingInstruction.Then:
                    return Then;
                case PenaltyRuleProcessingInstruction.WorkingNormalTime:
                    return WorkingNormalHours;
                case PenaltyRuleProcessingInstruction.Next:
                    return Next;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Any text other than "then" or "next", including an empty string, maps to
        /// WorkingNormalTime.
        /// </summary>
        private PenaltyRuleProcessingInstruction GetInstruction(string value)
        {
            if (value == Then) return PenaltyRuleProcessingInstruction.Then;
            else if (value == Next) return PenaltyRuleProcessingInstruction.Next;
            else return PenaltyRuleProcessingInstruction.WorkingNormalTime;
        }

        /// <summary>
        /// Unmatched text, including the normal-day text, falls back to Normal.
        /// </summary>
        private PenaltyDayType GetDayType(string value)
        {
            if (value == RosterDayOffDayType)
            {
                return PenaltyDayType.RosterDayOff;
            }
            else if (value == PublicHoliday1DayType)
            {
                return PenaltyDayType.PublicHoliday1;
            }
            else if (value == PublicHoliday2DayType)
            {
                return PenaltyDayType.PublicHoliday2;
            }
            else
            {
                return PenaltyDayType.Normal;
            }
        }

        /// <summary>
        /// A null value leaves row 2 as it was. Values are written first and SetEditMode runs last,
        /// so its blanking wins. For example, a Then rule with Duration 3 and Loading 50 ends with
        /// the hours cell empty and read-only, and the loading cell showing 50.
        /// </summary>
        public PenaltyRule Rule1
        {
            set
            {
                if (value != null)
                {
                    grid[2, 1] = ProcessingInstruction(value.ProcessingInstruction);
                    grid[2, 2] = value.Duration.ToString();
                    grid[2, 3] = value.Loading.ToString();
                    SetEditMode(2, value.ProcessingInstruction);
                }
            }
        }

        /// <summary>
        /// The same as Rule1, for grid row 3.
        /// </summary>
        public PenaltyRule Rule2
        {
            set
            {
                if (value != null)
                {
                    grid[3, 1] = ProcessingInstruction(value.ProcessingInstruction);
                    grid[3, 2] = value.Duration.ToString();
                    grid[3, 3] = value.Loading.ToString();
                    SetEditMode(3, value.ProcessingInstruction);
                }
            }
        }

        /// <summary>
        /// The same as Rule1, for grid row 4.
        /// </summary>
        public PenaltyRule Rule3
        {
            set
            {
                if (value != null)
                {
                    grid[4, 1] = ProcessingInstruction(value.ProcessingInstruction);
                    grid[4, 2] = value.Duration.ToString();
                    grid[4, 3] = value.Loading.ToString();
                    SetEditMode(4, value.ProcessingInstruction);
                }
            }
        }

        /// <summary>
        /// Shown in column 2 of row 5; grid_AfterEdit sends edits of that row back to the
        /// presenter.
        /// </summary>
        public double MinimimumBreakTimeBetweenShifts
        {
            set
            {
                grid[5, 2] = value.ToString();
            }
        }

        public double MinimimumBreakTimeBetweenShiftsNewRoster
        {
            set
            {
                grid[6, 2] = value.ToString();
            }
        }

        public double Spread
        {
            set
            {
                grid[8, 2] = value.ToString();
            }
        }

        /// <summary>
        /// True shows "Fixed" and false shows "Percentage" in cell (7,3), the texts
        /// GetIsFixedRateLoading reads back.
        /// </summary>
        public bool IsFixedRateLoading
        {
            set
            {
                if (value) grid[7, 3] = FixedLoadingType;
                else grid[7, 3] = PercentageLoadingType;
            }
        }

        /// <summary>
        /// Styles a rule row's hours cell (column 2) and loading cell (column 3) by instruction;
        /// through BeforeEdit's colour test, this decides what can be edited. None locks and clears
        /// both cells. WorkingNormalTime and Then lock and clear the hours and leave the loading
        /// editable. Next makes both editable and keeps their contents. Any other value leaves the
        /// row unchanged.
        /// </summary>
        private void SetEditMode(int row, PenaltyRuleProcessingInstruction instruction)
        {
            CellRange c, l;

            switch (instruction)
            {
                case PenaltyRuleProcessingInstruction.None:
                    c = grid.GetCellRange(row, 2);
                    c.Style = grid.Styles["read-only"];

                    l = grid.GetCellRange(row, 3);
                    l.Style = grid.Styles["read-only"];
                    grid[row, 2] = string.Empty;
                    grid[row, 3] = string.Empty;
                    break;

                case PenaltyRuleProcessingInstruction.WorkingNormalTime:
                case PenaltyRuleProcessingInstruction.Then:
                    c = grid.GetCellRange(row, 2);
                    c.Style = grid.Styles["read-only"];

                    l = grid.GetCellRange(row, 3);
                    l.Style = grid.Styles["editable"];
                    grid[row, 2] = string.Empty;
                    break;

                case PenaltyRuleProcessingInstruction.Next:
                    c = grid.GetCellRange(row, 2);
                    c.Style = grid.Styles["editable"];

                    l = grid.GetCellRange(row, 3);
                    l.Style = grid.Styles["editable"];

                    break;
            }
        }

        public PenaltyDayType PenaltyDayType
        {
            set
            {
                // The text is reset first, so switching away from RDO removes the RDO note.
                // Unlisted values leave the day type cell unchanged.
                grid[1, 1] = "Daily Standard Hours";
                switch (value)
                {
                    case PenaltyDayType.Normal:
                        grid[0, 1] = NormalDayType;
                        break;
                    case PenaltyDayType.PublicHoliday1:
                        grid[0, 1] = PublicHoliday1DayType;
                        break;
                    case PenaltyDayType.PublicHoliday2:
                        grid[0, 1] = PublicHoliday2DayType;
                        break;
                    case PenaltyDayType.RosterDayOff:
                        grid[0, 1] = RosterDayOffDayType;
                        grid[1, 1] = "No hours are normal on RDO's";
                        break;
                }
            }
        }

        /// <summary>
        /// Walks panel1's controls, so the All box is set too; the label is skipped by the type
        /// test.
        /// </summary>
        private void SetCheckState(bool newState)
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is CheckBox)
                {
                    (c as CheckBox).Checked = newState;
                }
            }
        }

        /// <summary>
        /// The getter reads the seven day boxes in Monday-to-Sunday order and ignores All.
        /// </summary>
        public Collection<DayOfWeek> DaysToApply
        {
            get
            {
                Collection<DayOfWeek> result = new Collection<DayOfWeek>();
                if (chkMonday.Checked) result.Add(DayOfWeek.Monday);
                if (chkTuesday.Checked) result.Add(DayOfWeek.Tuesday);
                if (chkWednesday.Checked) result.Add(DayOfWeek.Wednesday);
                if (chkThursday.Checked) result.Add(DayOfWeek.Thursday);
                if (chkFriday.Checked) result.Add(DayOfWeek.Friday);
                if (chkSaturday.Checked) result.Add(DayOfWeek.Saturday);
                if (chkSunday.Checked) result.Add(DayOfWeek.Sunday);
                return result;
            }
            set
            {
                // isUpdating is raised before any box changes, so none of these changes reach the
                // presenter. The finally block lowers it even if enumerating value throws, for
                // example when value is null.
                isUpdating = true;
                SuspendLayout();
                try
                {
                    // Cleared first so that days absent from value end up unticked.
                    SetCheckState(false);
                    foreach (DayOfWeek d in value)
                    {
                        switch (d)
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
                        }
                        // The test sits inside the loop, so an empty collection leaves All
                        // unticked; a collection of seven days ticks it.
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
        /// Shared by the Monday-to-Friday boxes; the presenter gets only the new state of the box
        /// that changed, not which day it was.
        /// </summary>
        private void workDay_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                m_presenter.SetWorkingWeekday((sender as CheckBox).Checked);
            }
        }

        /// <summary>
        /// Forwards the All box's state; the other boxes are not changed here.
        /// </summary>
        private void workAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                m_presenter.SetWorkingAll((sender as CheckBox).Checked);
            }
        }

        /// <summary>
        /// Saturday and Sunday each have their own handler and presenter call.
        /// </summary>
        private void chkSaturday_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                m_presenter.SetWorkingSaturday(chkSaturday.Checked);
            }
        }

        private void chkSunday_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                m_presenter.SetWorkingSunday(chkSunday.Checked);
            }
        }
    }
}
