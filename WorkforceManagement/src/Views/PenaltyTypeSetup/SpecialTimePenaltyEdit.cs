/*
 * A WinForms user control for editing a special-time penalty. It shows a row of day checkboxes and
 * an "add to ordinary times" checkbox above a 7-row by 3-column C1FlexGrid built in code. User
 * edits go to the PenaltyEditPresenter: each grid edit event and checkbox change calls one
 * presenter setter. Values are loaded into the control through the public properties, which write
 * grid cells or tick checkboxes. The isUpdating flag ties the DaysToApply setter to the checkbox
 * handlers, so that ticking boxes in code does not echo back to the presenter. Every accessor and
 * event handler addresses cells by the fixed coordinates laid out in SetupGrid, so changing the
 * layout means updating all of them.
 */
using System.Drawing;
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using WorkforceManagement.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.PenaltyTypeSetup {
    public partial class SpecialTimePenaltyEdit : UserControl, ISpecialTimePenaltyEdit {
        /// <summary>
        /// Background for the caption cells in column 0 and the unit-text cells in column 2.
        /// </summary>
        private static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");

        /// <summary>
        /// These strings serve both as the combo entries and as the stored cell text. The
        /// PaymentMethod getter compares the cell against PaymentMethodDollar exactly, so editing
        /// the text affects both uses.
        /// </summary>
        private static string PaymentMethodDollar = "$ per hour or part thereof";
        private static string PaymentMethodPercent = "% of base hourly rate per hour or part thereof";

        private PenaltyEditPresenter m_presenter;

        /// <summary>
        /// Created in the constructor rather than in the designer, and docked inside pnlMain.
        /// </summary>
        private C1FlexGrid grid;
        /// <summary>
        /// True while DaysToApply is ticking checkboxes in code. The CheckedChanged handlers skip
        /// the presenter while it is set.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// InitializeComponent must run first because pnlMain has to exist before the grid is
        /// parented to it. SetupGrid must follow grid creation. MoveNone keeps the cursor on the
        /// cell just edited when Enter is pressed.
        /// </summary>
        public SpecialTimePenaltyEdit(Control parent, PenaltyEditPresenter presenter) {
            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = DockStyle.Fill;
            this.grid = new C1FlexGrid();
            this.grid.Parent = this.pnlMain;
            this.grid.Dock = DockStyle.Fill;
            this.grid.KeyActionEnter = KeyActionEnum.MoveNone;
            this.grid.KeyActionTab = KeyActionEnum.MoveAcross;
            this.grid.AllowResizing = AllowResizingEnum.None;
            this.grid.AllowSorting = AllowSortingEnum.None;
            this.grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            this.grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            this.grid.ComboCloseUp += new RowColEventHandler(grid_ComboCloseUp);

            SetupGrid();
        }

        /// <summary>
        /// Reports the choice by index as soon as the dropdown closes. Index 0 is the first entry
        /// of the ComboList set in grid_BeforeEdit: Dollar for the payment cell, "Yes" for the
        /// roundup cell. grid_AfterEdit reports the same cells again, so the presenter can receive
        /// the same value twice.
        /// </summary>
        private void grid_ComboCloseUp(object sender, RowColEventArgs e) {
            if (IsPaymentMethodCell(e.Row, e.Col)) {
                if (grid.ComboBoxEditor.SelectedIndex == 0) {
                    m_presenter.SetSpecialTimePaymentMethod(BreakTimeBasedOnMethod.Dollar);
                } else {
                    m_presenter.SetSpecialTimePaymentMethod(BreakTimeBasedOnMethod.Percentage);
                }
            } else if (IsRoundupComboCell(e.Row, e.Col)) {
                m_presenter.SetIsRoundupEnabled(grid.ComboBoxEditor.SelectedIndex == 0);
            }
        }

        /// <summary>
        /// Any text other than the exact dollar string reads as Percentage. This includes the
        /// placeholder "per hour or part thereof" that SetupGrid writes into the cell.
        /// </summary>
        public BreakTimeBasedOnMethod PaymentMethod {
            get {
                if (grid[2, 2].ToString() == PaymentMethodDollar)
                    return BreakTimeBasedOnMethod.Dollar;
                else
                    return BreakTimeBasedOnMethod.Percentage;
            }

            set {
                if (value == BreakTimeBasedOnMethod.Dollar) {
                    grid[2, 2] = PaymentMethodDollar;
                } else {
                    grid[2, 2] = PaymentMethodPercent;
                }
            }
        }

        /// <summary>
        /// Reads and writes cell (6,1), which SetupGrid defaults to "Yes".
        /// </summary>
        public bool IsRoundupEnabled {
            get {
                return grid[6, 1].ToString() == "Yes";
            }

            set {
                if (value)
                    grid[6, 1] = "Yes";
                else
                    grid[6, 1] = "No";
            }
        }

        public void Print() {
            grid.PrintGrid("Special Time", PrintGridFlags.FitToPageWidth);
        }

        /// <summary>
        /// Column 1 holds the values. Rows 0 and 1 are times, row 2 is the rate, rows 4 and 5 are
        /// allowances, and row 6 is the roundup combo. Row 3 never reaches here, because
        /// grid_BeforeEdit cancels it. In column 2 only the payment-method cell is editable.
        /// </summary>
        private void grid_AfterEdit(object sender, RowColEventArgs e) {
            if (e.Col == 1) {
                if (e.Row == 0) {
                    m_presenter.SetSpecialStartTime(grid.RowAsIntTime(e.Row, e.Col));
                } else if (e.Row == 1) {
                    m_presenter.SetSpecialEndTime(grid.RowAsIntTime(e.Row, e.Col));
                } else if (e.Row == 2) {
                    m_presenter.SetSepcialTimeHourlyRate(Convert.ToDecimal(grid.RowAsDouble(e.Row, e.Col)));
                } else if (e.Row == 4) {
                    m_presenter.SetMinimumAllowanceIfShiftWorked((double)grid.RowAsDouble(e.Row, e.Col));
                } else if (e.Row == 5) {
                    m_presenter.SetMinimumAllowanceIfShiftNotWorked((double)grid.RowAsDouble(e.Row, e.Col));
                } else if (IsRoundupComboCell(e.Row, e.Col)) {
                    m_presenter.SetIsRoundupEnabled(this.IsRoundupEnabled);
                }
            } else if (IsPaymentMethodCell(e.Row, e.Col)) {
                m_presenter.SetSpecialTimePaymentMethod(this.PaymentMethod);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch, which resets the roundup cell to "Yes" and the payment
        /// cell to its placeholder. The checkboxes are left as they are.
        /// </summary>
        public void Clear() {
            SetupGrid();
        }

        /// <summary>
        /// ComboList and EditMask are grid-wide, so both are cleared on every edit; otherwise a
        /// mask or list from the previous cell would carry over. Row 3 is a blank separator row.
        /// </summary>
        private void grid_BeforeEdit(object sender, RowColEventArgs e) {
            grid.ComboList = string.Empty;
            if (e.Row == 3)
                e.Cancel = true;

            // Column 2 holds unit text, except row 2, which is the payment-method combo.
            if (e.Col == 2 && e.Row != 2)
                e.Cancel = true;
            grid.EditMask = string.Empty;
            // The mask matches the "hh:mm tt" text the time setters write, for example "02:30 PM".
            if ((e.Row == 0 || e.Row == 1) && e.Col == 1) {
                grid.EditMask = "09:00 LL";
            } else if (IsPaymentMethodCell(e.Row, e.Col)) {
                grid.ComboList = PaymentMethodDollar + "|" + PaymentMethodPercent;
            } else if (IsRoundupComboCell(e.Row, e.Col)) {
                grid.ComboList = "Yes|No";
            }
        }

        private static bool IsPaymentMethodCell(int row, int col) {
            return row == 2 && col == 2;
        }

        private static bool IsRoundupComboCell(int row, int col) {
            return row == 6 && col == 1;
        }

        /// <summary>
        /// Setting both counts to zero first discards the existing cells and styles, so a rebuild
        /// from Clear starts clean. The layout is: rows 0–1 start and end time, row 2 rate and
        /// payment method, row 3 separator, rows 4–5 minimum allowances, row 6 roundup choice.
        /// </summary>
        private void SetupGrid() {
            grid.Cols.Count = 0;
            grid.Rows.Count = 0;
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;

            grid.Cols.Count = 3;
            grid.Rows.Count = 7;
            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[2].AllowEditing = true;
            grid.Cols[0].TextAlign = TextAlignEnum.RightCenter;
            grid.Cols[1].TextAlign = TextAlignEnum.RightCenter;

            //                          col
            //row
            grid[0, 0] = "Allowance applies when working from";
            grid[1, 0] = "to";
            grid[2, 0] = string.Empty;
            grid[3, 0] = string.Empty;
            grid[4, 0] = "Min Allowance if entire shift is worked within these times";
            grid[5, 0] = "Min allowance if entire shift is NOT worked within these times";
            grid[6, 0] = "Rollup Daily Penalty to the Hour";

            //Set Row 6 defaults
            grid[6, 1] = "Yes";

            // Row 3 is skipped here and in column 2 below, and is painted ButtonFace last. Cell
            // (2,2) is left uncoloured because it is the editable payment combo.
            grid.GetCellRange(0, 0, 2, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(4, 0, 6, 0).StyleNew.BackColor = ColourYellow;

            grid[0, 2] = string.Empty;
            grid[1, 2] = string.Empty;
            grid[2, 2] = "per hour or part thereof";
            grid[3, 2] = string.Empty;
            grid[4, 2] = "per shift";
            grid[5, 2] = "per shift";

            grid.GetCellRange(0, 2, 1, 2).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(3, 2, 6, 2).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(3, 0, 3, 2).StyleNew.BackColor = SystemColors.ButtonFace;

            grid.Cols[0].Width = 350;
            grid.Cols[1].Width = 150;
            grid.Cols[2].Width = 200;
        }

        /// <summary>
        /// The getter does not read the grid. The setter formats the time on a 12-hour clock, so
        /// 14:30 becomes "02:30 PM".
        /// </summary>
        public DateTime AppliesFrom {
            get {
                return DateTime.MinValue;
            }

            set {
                grid[0, 1] = value.ToString("hh:mm tt");
            }
        }


        public DateTime AppliesTo {
            get {
                return DateTime.MinValue;
            }

            set {
                grid[1, 1] = value.ToString("hh:mm tt");
            }
        }


        /// <summary>
        /// Written using the current culture's decimal format. The edited value reaches the
        /// presenter through grid_AfterEdit.
        /// </summary>
        public decimal AllowancePerHour {
            get {
                return 0;
            }

            set {
                grid[2, 1] = value.ToString();
            }
        }


        public double MinAllowanceIfEntireShiftWorked {
            get {
                return 0;
            }

            set {
                grid[4, 1] = value.ToString();
            }
        }


        public double MinAllowanceIfEntireShiftNotWorked {
            get {
                return 0;
            }

            set {
                grid[5, 1] = value.ToString();
            }
        }

        /// <summary>
        /// Shared by Monday to Friday. Toggling any one weekday sends that box's own checked state
        /// as the weekday setting, whatever the other weekday boxes show.
        /// </summary>
        private void WorkDay_CheckChanged(object sender, EventArgs e) {
            if (!isUpdating) {
                m_presenter.SetWorkingWeekday((sender as CheckBox).Checked);
            }
        }

        private void chkSaturday_CheckedChanged(object sender, EventArgs e) {
            if (!isUpdating) {
                m_presenter.SetWorkingSaturday((sender as CheckBox).Checked);
            }
        }

        private void chkSunday_CheckedChanged(object sender, EventArgs e) {
            if (!isUpdating) {
                m_presenter.SetWorkingSunday((sender as CheckBox).Checked);
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e) {
            if (!isUpdating) {
                m_presenter.SetWorkingAll((sender as CheckBox).Checked);
            }
        }

        /// <summary>
        /// Sets every checkbox in the top panel, chkAll included, except chkAddToOrdinary.
        /// </summary>
        private void SetCheckState(bool newState) {
            foreach (Control c in panel1.Controls) {
                if (c is CheckBox && !c.Equals(chkAddToOrdinary)) {
                    (c as CheckBox).Checked = newState;
                }
            }
        }

        public bool AddsToOrdinaryTimes {
            get {
                return this.chkAddToOrdinary.Checked;
            }

            set {
                this.chkAddToOrdinary.Checked = value;
            }
        }

        /// <summary>
        /// Always lists the days in Monday-to-Sunday order, whatever order they were set in. chkAll
        /// is not consulted.
        /// </summary>
        public Collection<DayOfWeek> DaysToApply {
            get {
                Collection<DayOfWeek> dAYS = new Collection<DayOfWeek>();
                if (chkMonday.Checked)
                    dAYS.Add(DayOfWeek.Monday);
                if (chkTuesday.Checked)
                    dAYS.Add(DayOfWeek.Tuesday);
                if (chkWednesday.Checked)
                    dAYS.Add(DayOfWeek.Wednesday);
                if (chkThursday.Checked)
                    dAYS.Add(DayOfWeek.Thursday);
                if (chkFriday.Checked)
                    dAYS.Add(DayOfWeek.Friday);
                if (chkSaturday.Checked)
                    dAYS.Add(DayOfWeek.Saturday);
                if (chkSunday.Checked)
                    dAYS.Add(DayOfWeek.Sunday);
                return dAYS;
            }

            // Clears every box, then ticks each listed day. isUpdating stays set throughout, so
            // none of these changes calls the presenter, and the finally block resets it even if
            // an exception is thrown.
            set {
                this.isUpdating = true;
                this.SuspendLayout();
                try {
                    SetCheckState(false);
                    foreach (DayOfWeek day in value) {
                        switch (day) {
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

                        // Count counts entries, not distinct days, so any seven entries tick All.
                        // An empty collection loops zero times and leaves All unchecked.
                        if (value.Count >= 7)
                            chkAll.Checked = true;
                    }
                } finally {
                    this.isUpdating = false;
                    this.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// The AddsToOrdinaryTimes setter does not set isUpdating, so assigning that property
        /// raises this handler and calls the presenter.
        /// </summary>
        private void chkAddToOrdinary_CheckedChanged(object sender, EventArgs e) {
            if (!isUpdating) {
                m_presenter.SetAddsToOrdinaryTimes((sender as CheckBox).Checked);
            }
        }
    }
}
