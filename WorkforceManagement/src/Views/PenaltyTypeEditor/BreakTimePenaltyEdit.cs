/*
 * Hosts a user control that edits a break-time penalty in a three-by-three C1FlexGrid laid out as
 * sentence-like rows: column 0 holds yellow labels, column 1 a number and column 2 a unit or
 * method picked from a drop-down. Row 0 is the hours threshold, row 1 the amount and its basis,
 * and row 2 the duration and its method. The presenter writes values through the public
 * properties, and user input returns through grid_AfterEdit for numbers and grid_ComboCloseUp for
 * choices. The named cell styles created in the constructor must exist before SetEditMode looks
 * them up.
 */
using System.Drawing;
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.PenaltyTypeEditor
{
    public partial class BreakTimePenaltyEdit : UserControl, IBreakTimePenaltyEdit
    {
        static Color ColourYellow = ColorTranslator.FromHtml("#FFFFC0");

        private PenaltyEditPresenter m_presenter;
        /// <summary>
        /// Created in code and docked straight into this control, which has no designer-made
        /// children.
        /// </summary>
        private C1FlexGrid grid;

        public BreakTimePenaltyEdit(Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            this.Parent = parent;
            this.Dock = DockStyle.Fill;
            grid = new C1FlexGrid();

            grid.Parent = this;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowMerging = AllowMergingEnum.Custom;
            grid.KeyActionEnter = KeyActionEnum.None;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            grid.ComboCloseUp += new RowColEventHandler(grid_ComboCloseUp);
            // Named styles later fetched by name in SetEditMode; they are added before SetupGrid
            // and before any property setter can run.
            CellStyle NonEditStyle = grid.Styles.Add("read-only");
            NonEditStyle.BackColor = SystemColors.ButtonFace;
            CellStyle EditStyle = grid.Styles.Add("editable");
            EditStyle.BackColor = SystemColors.Window;

            SetupGrid();
        }

        /// <summary>
        /// Acts only on column 2 when an item is selected, so a drop-down closed with nothing
        /// picked sends nothing. Choices are mapped by position in the ComboList set in
        /// grid_BeforeEdit, so reordering those strings changes which enum value is sent.
        /// </summary>
        void grid_ComboCloseUp(object sender, RowColEventArgs e)
        {
            if (e.Col == 2 && grid.ComboBoxEditor.SelectedItem != null)
            {
                if (e.Row == 1)
                {
                    // Index 0 is dollar amount, 1 is percentage of wage, and any other index falls
                    // through to fixed amount.
                    if (grid.ComboBoxEditor.SelectedIndex == 0)
                        m_presenter.SetBasedOn(BreakTimeBasedOnMethod.DollarAmount);
                    else if (grid.ComboBoxEditor.SelectedIndex == 1)
                        m_presenter.SetBasedOn(BreakTimeBasedOnMethod.PercentageOfWage);
                    else
                        m_presenter.SetBasedOn(BreakTimeBasedOnMethod.FixedAmount);
                }
                else if (e.Row == 2)
                {
                    // Index 0 (Mins) is a timed duration; any other index means until end of
                    // shift, which also greys the value cell.
                    if (grid.ComboBoxEditor.SelectedIndex == 0)
                    {
                        m_presenter.SetForMethod(BreakTimeForMethod.Time);
                        SetEditMode(BreakTimeForMethod.Time);
                    }
                    else
                    {
                        m_presenter.SetForMethod(BreakTimeForMethod.UntilEndOfShift);
                        SetEditMode(BreakTimeForMethod.UntilEndOfShift);
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the colour of cell (2,1): read-only uses the button face colour and
        /// editable the window colour. grid_BeforeEdit does not consult this style.
        /// </summary>
        private void SetEditMode(BreakTimeForMethod method)
        {
            CellRange rng = grid.GetCellRange(2, 1);
            if (method == BreakTimeForMethod.UntilEndOfShift)
            {
                rng.Style = grid.Styles["read-only"];
            }
            else
            {
                rng.Style = grid.Styles["editable"];
            }
        }

        /// <summary>
        /// Only the numeric column is handled here; column 2 choices arrive through
        /// grid_ComboCloseUp instead.
        /// </summary>
        private void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == 1)
            {
                if (e.Row == 0)
                {
                    m_presenter.SetBreakTimeAllowanceAppliesAfter(grid.RowAsDouble(e.Row, e.Col));
                }
                else if (e.Row == 1)
                {
                    m_presenter.SetBasedOnValue(grid.RowAsDouble(e.Row, e.Col));
                }
                else if (e.Row == 2)
                {
                    m_presenter.SetForValue(grid.RowAsDouble(e.Row, e.Col));
                }
            }
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            grid.ComboList = string.Empty;
            grid.EditMask = string.Empty;
            // Labels in column 0 and the fixed text in cell (0,2) cannot be edited; every other
            // cell gets a mask or a drop-down list.
            if (e.Col == 0 || (e.Col == 2 && e.Row == 0))
                e.Cancel = true;
            else if (e.Col == 1)
            {
                // Rows 0 and 2 allow two integer digits, while the amount in row 1 allows three.
                if (e.Row == 0 || e.Row == 2)
                    grid.EditMask = "99.99";
                else if (e.Row == 1)
                    grid.EditMask = "999.99";
            }
            else if (e.Col == 2)
            {
                if (e.Row == 1)
                {
                    grid.ComboList = "$ per hour or part thereof|% of base hourly rate per hour or part thereof|fixed amount";
                }
                else if (e.Row == 2)
                {
                    grid.ComboList = "Mins|Time until break starts or end of shift";
                }
            }
        }

        public void Clear()
        {
            // grid.Clear wipes the contents, then SetupGrid writes the labels, colours and widths
            // back.
            grid.Clear();
            SetupGrid();
        }

        private void SetupGrid()
        {
            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 3;
            grid.Rows.Count = 3;
            grid.AllowEditing = true;
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid[0, 0] = "Allowance applies when more than";
            grid[0, 2] = "hours if worked without a break";
            grid[1, 0] = "Based On";
            grid[2, 0] = "For";
            grid.GetCellRange(0, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(0, 2).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(2, 0).StyleNew.BackColor = ColourYellow;
            grid.Cols[0].Width = 200;
            grid.Cols[1].Width = 200;
            grid.Cols[2].Width = 200;
            // Stretches column 2 to fill whatever width is left beyond the first two columns.
            grid.ExtendLastCol = true;

        }

        public double AllowanceAppliesAfterHours
        {
            get 
            {
                return grid.RowAsDouble(0, 1);
            }
            set 
            {
                // The format rounds to two decimals and drops trailing zeros: 7.5 shows as 7.5,
                // 2.126 as 2.13, and zero shows as an empty cell.
                grid[0, 1] = value.ToString("##.##");
            }
        }

        public double BasedOn
        {
            get
            {
                return grid.RowAsDouble(1, 1);
            }
            set
            {
                grid[1, 1] = value.ToString("###.##");
            }
        }

        public Workforce.LorlaTor.Core.Penalties.BreakTimeBasedOnMethod BasedOnMethod
        {
            get
            {
                return BreakTimeBasedOnMethod.DollarAmount;
            }
            // Writes the label matching the method; any value other than dollar amount or
            // percentage of wage shows as fixed amount.
            set
            {
                if(value == BreakTimeBasedOnMethod.DollarAmount)
                {
                    grid[1, 2] = "$ per hour or part thereof";
                }
                else if (value == BreakTimeBasedOnMethod.PercentageOfWage)
                {
                    grid[1, 2] = "% of base hourly rate per hour or part thereof";
                }
                else
                {
                    grid[1, 2] = "Fixed amount";
                }
            }
        }

        public Workforce.LorlaTor.Core.Penalties.BreakTimeForMethod ForMethod
        {
            get
            {
                return BreakTimeForMethod.Time;
            }
            set
            {
                if (value == BreakTimeForMethod.Time)
                {
                    grid[2, 2] = "Mins";
                }
                else
                {
                    // Until end of shift has no duration, so the value cell is blanked as well.
                    grid[2, 2] = "Time until break starts or end of shift";
                    grid[2, 1] = string.Empty;
                }

                // Runs for both methods so a cell greyed by an earlier value is set back to the
                // editable colour.
                SetEditMode(value);
            }
        }

        public double For
        {
            get
            {
                return grid.RowAsDouble(2, 1);
            }
            set
            {
                // Uses the same format as the threshold, so a zero duration shows as an empty
                // cell.
                grid[2, 1] = value.ToString("##.##");
            }
        }

    }
}
