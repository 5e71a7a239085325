/*
 * Edits the mixed-function allowance in a two-row, three-column grid. Row 0 chooses whether the
 * allowance period counts hours per day or per week, row 1 holds the number of hours after which
 * the higher rate applies, and column 2 shows explanatory text. Only column 1 is editable.
 * BeforeEdit supplies the period combo or a numeric mask that fits the current period, and
 * AfterEdit passes the committed value to the shared PenaltyEditPresenter. The presenter sets the
 * grid through PeriodForAllowance and AfterAllowancePeriod, and the private getter of
 * PeriodForAllowance turns the combo text back into the enum.
 */
using System.Drawing;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public class MixedFunctionPenaltyEdit : global::System.Windows.Forms.UserControl, IMixedFunctionPenaltyEdit
    {
        private PenaltyEditPresenter m_presenter;
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These strings are both the combo items and the text the PeriodForAllowance getter
        /// compares against. Changing one changes both what is shown and how it is read back.
        /// </summary>
        static readonly string HoursPerWeek = "hours per week at higher rate";
        static readonly string HoursPerDay = "hours per day at higher rate";

        public MixedFunctionPenaltyEdit(System.Windows.Forms.Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = System.Windows.Forms.DockStyle.Fill;
            grid = new C1FlexGrid();
            grid.Parent = this;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            SetupGrid();
        }

        public void Print()
        {
            grid.PrintGrid("Mixed function", C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog);
        }

        public void Clear()
        {
        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Row 0 is the period combo. The presenter gets the enum decoded from the new combo
            // text, not the raw text.
            if(e.Row == 0 && e.Col == 1)
            {
                m_presenter.SetPeriodForAllowance(PeriodForAllowance);
                return;
            }

            // Row 1 is the hour threshold, read back from the cell as a double.
            if(e.Row == 1 && e.Col == 1)
            {
                m_presenter.SetAfterAllowancePeriod(grid.RowAsDouble(1, 1));
            }
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Both editors are cleared first so a combo or mask from the previous cell does not
            // carry into this one.
            grid.ComboList = string.Empty;
            grid.EditMask = string.Empty;

            if(e.Row == 0 && e.Col == 1)
            {
                grid.ComboList = HoursPerDay + "|" + HoursPerWeek;
                return;
            }

            if (e.Row == 1 && e.Col == 1)
            {
                // The mask follows the period chosen at this moment. A week allows two digits
                // before the point (up to 99.99 hours), and a day allows one (up to 9.99).
                if(PeriodForAllowance == PeriodForAllowance.Week)
                {
                    grid.EditMask = "99.99";
                    return;
                }
                grid.EditMask = "9.99";
            }
        }

        void SetupGrid()
        {
            // No rows or columns are fixed, so the label cells are ordinary cells kept read-only
            // through column AllowEditing. Row 0 starts as HoursPerDay, so the getter reads Day
            // until the presenter sets a period.
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 3;
            grid.Rows.Count = 2;
             
            grid.AllowEditing = true;
            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[2].AllowEditing = false;
            grid[0, 0] = "Period for allowance";
            grid[0, 1] = HoursPerDay;
            grid[1, 0] = "After";
            grid.GetCellRange(0, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(0, 2).StyleNew.BackColor = SystemColors.ButtonFace;
            grid.Cols[0].Width = 120;
            grid.Cols[1].Width = 180;
            // Column 2 stretches to fill the remaining width so the long explanation in row 1 has
            // room.
            grid.ExtendLastCol = true;
        }

        public PeriodForAllowance PeriodForAllowance
        {
            private get
            {
                // Any text other than exactly HoursPerDay maps to Week.
                return grid[0, 1].ToString() == HoursPerDay ? PeriodForAllowance.Day : PeriodForAllowance.Week;
            }
            set
            {
                // Besides the combo text, the setter rewrites the explanation in row 1, column 2
                // to match the period.
                if (value == PeriodForAllowance.Day)
                {
                    grid[0, 1] = HoursPerDay;
                    grid[1, 2] = "hours in the day at the higher rate, all lower rates will be paid at the higher rate";
                }
                else
                {
                    grid[0, 1] = HoursPerWeek;
                    grid[1, 2] = "hours in the week at the higher rate, all lower rates will be paid at the higher rate";
                }
            }
        }

        public double AfterAllowancePeriod
        {
            set
            {
                grid[1, 1] = value.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// This background marks the label cells.
        /// </summary>
        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");
    }
}
