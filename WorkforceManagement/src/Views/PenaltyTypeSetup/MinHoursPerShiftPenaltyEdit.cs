/*
 * Shows a two-column grid where column 0 holds fixed labels and column 1 holds the editable values
 * for three minimum-hours options, and passes each committed edit to the shared
 * PenaltyEditPresenter. The presenter fills the grid through the property setters, which write
 * plain text into column 1. BeforeEdit picks the editor for each cell, giving row 3 a Yes/No combo
 * and the hour rows a numeric mask, and it blocks the header row and the label column. AfterEdit
 * then uses the row number to pick which presenter setter gets the new value.
 */
using System.Drawing;
using C1.Win.C1FlexGrid;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public class MinHoursPerShiftPenaltyEdit : global::System.Windows.Forms.UserControl, IMinHoursPerShiftPenaltyEdit
    {
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private PenaltyEditPresenter m_presenter;
        private System.ComponentModel.IContainer components = null;

        public MinHoursPerShiftPenaltyEdit(System.Windows.Forms.Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = System.Windows.Forms.DockStyle.Fill;
            grid = new C1FlexGrid();
            grid.Parent = this;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            SetupGrid();
        }

        public void Print()
        {
            grid.PrintGrid("Min hours per week", C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog);          
        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only the value column matters here, because BeforeEdit cancels every edit outside
            // column 1.
            if (e.Col != 1) return;

            // The row number tells which option changed: row 1 is the first engagement, row 2 is
            // subsequent engagements and row 3 is the public-holiday flag. Row 0 is the header.
            if(e.Row == 1)
            {
                m_presenter.SetHoursInFirstEngagement(grid.RowAsDouble(e.Row, e.Col));
            }
            else if(e.Row == 2)
            {
                m_presenter.SetHoursInSubsequentEngagement(grid.RowAsDouble(e.Row, e.Col));
            }
            else if(e.Row == 3)
            {
                // The combo text is read back through IsPaidAsLeaveOnPublicHoliday, so "Yes"
                // becomes true and "No" becomes false.
                m_presenter.SetIsPaidasLeaveOnPublicHoliday(IsPaidAsLeaveOnPublicHoliday);
            }
          
        }

        /// <summary>
        /// No rows or columns are fixed, so the header row and the label column are ordinary cells.
        /// Their yellow style and the editing rules make them look and act like headers.
        /// </summary>
        void SetupGrid()
        {
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;

            grid.Cols.Count = 2;
            grid.Rows.Count = 4;

            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;

            grid[0, 0] = "Option";
            grid[0, 1] = "Hours";

            grid[1, 0] = "Minimum hours in first engagement for day";
            grid[2, 0] = "Minimum hours in subsequent engagements";
            grid[3, 0] = "Paid as leave on public holiday";

            grid.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);

            grid.GetCellRange(0, 0, 0, 1).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(2, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(3, 0).StyleNew.BackColor = ColourYellow;

            grid.Cols[0].Width = 400;
            grid.Cols[1].Width = 200;
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Both editors are reset before every edit so a setting from the last cell does not
            // carry over. Without this, after the Yes/No combo is used on row 3, the next edit of
            // row 1 would still show the combo.
            grid.EditMask = string.Empty;
            grid.ComboList = string.Empty;
            if(e.Row == 0 || e.Col != 1)
            {
                // This cancels edits to the header row and to the label column.
                e.Cancel = true;
            }
            else if(e.Row == 3 && e.Col == 1)
            {
                grid.ComboList = "Yes|No";
            }
            else
            {
                // A "9" in the mask stands for one digit, so this mask allows one digit before the
                // decimal point. Hours are entered like 7.50, up to 9.99.
                grid.EditMask = "9.99";
            }
        }

        /// <summary>
        /// SetupGrid restores the labels and styling but not the values, so the three value cells
        /// are blanked here.
        /// </summary>
        public void Clear()
        {
            SetupGrid();
            grid[1, 1] = string.Empty;
            grid[2, 1] = string.Empty;
            grid[3, 1] = string.Empty;
        }

        public double MinimumHoursInFirstEngagement
        {
            get
            {
                return 0.0;
            }
            set
            {
                // The number is stored as text, so the value 4 shows as "4".
                grid[1, 1] = value.ToString();
            }
        }

        public double MinimumHoursInSubsequentEngagement
        {
            get
            {
                return 0.0;
            }
            set
            {
                grid[2, 1] = value.ToString();
            }

        }

        public bool IsPaidAsLeaveOnPublicHoliday
        {
            get
            {
                // Only the exact text "Yes" reads as true. "No" or the empty string that Clear
                // writes reads as false.
                return grid[3, 1].ToString() == "Yes";
            }
            set
            {
                if (value == true)
                    grid[3, 1] = "Yes";
                else
                    grid[3, 1] = "No";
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
        /// This background marks the header and label cells.
        /// </summary>
        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");
    }
}
