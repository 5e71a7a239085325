/*
 * Edits a general allowance penalty through a two-row grid and a strip of option checkboxes,
 * passing each user change to the shared PenaltyEditPresenter. Column 1 of the grid holds the two
 * editable values: row 0 is the loading type picked from a combo list, and row 1 is the rate.
 * Column 2 of row 1 shows the unit that matches the chosen type. BeforeEdit supplies the combo
 * list only for the type cell, and AfterEdit and ComboCloseUp turn the edited value into presenter
 * calls. The public properties let the presenter push values back in, while each checkbox reports
 * its changes through its CheckedChanged handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using C1.Win.C1FlexGrid;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Core.Penalties;
using System.Drawing;

namespace WorkforceManagement.Views.PenaltyTypeSetup
{
    public partial class GeneralAllowancePenaltyEdit : UserControl, IGeneralAllowancePenaltyEdit
    {
        /// <summary>
        /// Built in code rather than in the designer and placed in panel2, so the checkbox strip
        /// docked in panel1 stays below it.
        /// </summary>
        private C1FlexGrid grid;
        /// <summary>
        /// These four strings are the combo list entries, the text matched in
        /// SetPenaltyAllowanceRate(string) and the text written by the PenaltyAllowanceType setter,
        /// so editing one text affects all three places.
        /// </summary>
        private static readonly string LoadingPerHour = "loading per hour";
        private static readonly string LoadingPerShift = "loading per shift";
        private static readonly string LoadingPerDay = "loading per day";
        private static readonly string LoadingPerWeek = "loading per week";
        /// <summary>
        /// Background for the label cells in columns 0 and 2, applied in SetupGrid.
        /// </summary>
        private static Color ColourYellow = System.Drawing.ColorTranslator.FromHtml("#FFFFC0");

        PenaltyEditPresenter m_presenter;

        /// <summary>
        /// The control attaches itself to parent and fills it. The presenter must not be null,
        /// because every grid and checkbox handler calls it. Events are wired before SetupGrid, and
        /// only user edits raise them.
        /// </summary>
        public GeneralAllowancePenaltyEdit(Control parent, PenaltyEditPresenter presenter)
        {
            InitializeComponent();
            m_presenter = presenter;
            Parent = parent;
            Dock = DockStyle.Fill;

            grid = new C1FlexGrid();
            grid.Parent = panel2;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
            grid.KeyActionTab = KeyActionEnum.MoveAcross;
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            grid.ComboCloseUp += new RowColEventHandler(grid_ComboCloseUp);
            SetupGrid();
        }

        /// <summary>
        /// Reports the chosen type as soon as the dropdown closes. AfterEdit can then report it
        /// again from the committed cell text.
        /// </summary>
        private void grid_ComboCloseUp(object sender, RowColEventArgs e)
        {
            SetPenaltyAllowanceRate();
        }

        public void Print()
        {
            grid.PrintGrid("General Allowance", PrintGridFlags.ScaleToFit);
        }

        /// <summary>
        /// The index order matches the list built in grid_BeforeEdit: hour, shift, day, week. For
        /// example, picking the third entry gives index 2, which maps to PerDay. Any other index,
        /// such as -1 when nothing is selected, sends nothing.
        /// </summary>
        private void SetPenaltyAllowanceRate()
        {
            switch (grid.ComboBoxEditor.SelectedIndex)
            {
                case 0:
                    m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerHour);
                    break;
                case 1:
                    m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerShift);
                    break;
                case 2:
                    m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerDay);
                    break;
                case 3:
                    m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerWeek);
                    break;
            }
        }

        /// <summary>
        /// Maps the committed text back to a type and also rewrites the unit cell (1,2). The
        /// comparison is exact and case-sensitive, so text that matches none of the four strings,
        /// including an empty cell, changes neither the presenter nor the grid.
        /// </summary>
        private void SetPenaltyAllowanceRate(string description)
        {
            if (description == LoadingPerHour)
            {
                m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerHour);
                grid[1, 2] = "per hour";

            }
            else if (description == LoadingPerShift)
            {
                m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerShift);
                grid[1, 2] = "per shift";

            }
            else if (description == LoadingPerWeek)
            {
                m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerWeek);
                grid[1, 2] = "per week";
            }

            // Do a check for PerDay
            else if (description == LoadingPerDay)
            {
                m_presenter.SetPenaltyAllowanceType(PenaltyAllowanceType.PerDay);
                grid[1, 2] = "per day";
            }

        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only column 1 is editable, so only these two value cells reach this handler.
            if (e.Col == 1 && e.Row == 1)
            {
                double rate = 0;
                // Convert.ToString turns a null cell into an empty string, and TryParse uses the
                // current culture. Typing "12.5" sends 12.5, while "abc" or a blank cell sends
                // nothing and leaves the text in the cell.
                if (double.TryParse(Convert.ToString(grid[1, 1]), out rate) )
                {
                    m_presenter.SetGeneralAllowanceRate(rate);
                }
            }
            else if (e.Col == 1 && e.Row == 0)
            {
                SetPenaltyAllowanceRate(Convert.ToString(grid[e.Row, e.Col]));
            }
        }

        void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // ComboList is a column-wide setting, and column 1 holds both the type cell and the
            // rate cell. It is therefore set before each edit and cleared for the rate cell, which
            // keeps the rate a plain text editor.
            if (e.Row == 0 && e.Col == 1)
            {
                StringBuilder list = new StringBuilder();
                list.Append(LoadingPerHour).Append("|").Append(LoadingPerShift).Append("|").Append(LoadingPerDay).Append("|").Append(LoadingPerWeek);
                grid.Cols[1].ComboList = list.ToString();
            }
            else
            {
                grid.Cols[1].ComboList = string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds a 3×2 layout with no fixed rows or columns, labels in column 0 and the unit
        /// text in column 2. It resets the unit to "per week" but leaves the two values in column 1
        /// alone. Clear empties those values afterwards.
        /// </summary>
        private void SetupGrid()
        {

            grid.Cols.Fixed = 0;
            grid.Rows.Fixed = 0;
            grid.Cols.Count = 3;
            grid.Rows.Count = 2;

            grid.Cols[0].AllowEditing = false;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[2].AllowEditing = false;

            grid[0, 0] = "Type of Allowance";
            grid[1, 0] = "Rate";
            grid[0, 2] = string.Empty;
            grid[1, 2] = "per week";


            grid.GetCellRange(0, 0).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 0).StyleNew.BackColor = ColourYellow;

            grid.GetCellRange(0, 2).StyleNew.BackColor = ColourYellow;
            grid.GetCellRange(1, 2).StyleNew.BackColor = ColourYellow;

            grid.Cols[0].Width = 200;
            grid.Cols[1].Width = 250;
            grid.Cols[2].Width = 200;
        }

        public void Clear()
        {
            SetupGrid();
            grid[0, 1] = string.Empty;
            grid[1, 1] = string.Empty;
            grid.RowSel = -1;
            grid.ColSel = -1;
        }

        #region GeneralAllowancePenaltyEdit
        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so these setters also reach
        /// the presenter through the handlers below. Setting the same value raises nothing.
        /// </summary>
        public bool IsApplyTax
        {
            get
            {
                return chkApplyTax.Checked;
            }
            set
            {
                chkApplyTax.Checked = value;
            }
        }

        public bool IsEmployeeDeduction
        {
            get
            {
                return chkEmployeeDeduction.Checked;
            }
            set
            {
                chkEmployeeDeduction.Checked = value;
            }
        }

        public bool IsPaidIfGrossExceeded
        {
            get
            {
                return chkPaidIfGrossExceeded.Checked;
            }
            set
            {
                chkPaidIfGrossExceeded.Checked = value;
            }
        }

        public bool IsSuperGuarentee
        {
            get
            {
                return chkSuperGuarantee.Checked;
            }
            set
            {
                chkSuperGuarantee.Checked = value;
            }
        }
        public bool IsPaidWhenNotRostered
        {
            get
            {
                return chkPaidWhenNotRostered.Checked;
            }
            set
            {
                chkPaidWhenNotRostered.Checked = value;
            }
        }
        public bool IsIsExportedAsUnits
        {
            get
            {
                return chkExportUnits.Checked;
            }
            set
            {
                chkExportUnits.Checked = value;
            }
        }

        public bool IsAutoCalculated
        {
            get
            {
                return chkAutoCalculate.Checked;
            }
            set
            {
                chkAutoCalculate.Checked = value;
            }
        }


        /// <summary>
        /// Write-only. The value is shown through double.ToString with current-culture formatting,
        /// so 12.5 appears as "12.5" on an English-language system.
        /// </summary>
        public double PenaltyAllowanceRate
        {
            set
            {
                grid[1, 1] = value.ToString();
            }
        }

        /// <summary>
        /// Write-only. It writes the same description and unit pair that
        /// SetPenaltyAllowanceRate(string) writes for a user choice. A value outside the four cases
        /// leaves both cells as they are.
        /// </summary>
        public PenaltyAllowanceType PenaltyAllowanceType
        {
            set
            {
                switch (value)
                {
                    case PenaltyAllowanceType.PerShift:
                        grid[0, 1] = LoadingPerShift;
                        grid[1, 2] = "per shift";
                        break;


                    case PenaltyAllowanceType.PerHour:
                        grid[0, 1] = LoadingPerHour;
                        grid[1, 2] = "per hour";
                        break;


                    case PenaltyAllowanceType.PerDay:
                        grid[0, 1] = LoadingPerDay;
                        grid[1, 2] = "per day";
                        break;

                    case PenaltyAllowanceType.PerWeek:
                        grid[0, 1] = LoadingPerWeek;
                        grid[1, 2] = "per week";
                        break;
                }
            }
        }
        #endregion

        #region GeneralAllowancePenaltyEdit Events

        private void chkEmployeeDeduction_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsEmployeeDeduction(chkEmployeeDeduction.Checked);
        }

        private void chkApplyTax_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsApplyTax(chkApplyTax.Checked);
        }

        private void chkPaidIfGrossExceeded_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsGrossPaidIfExceeded(chkPaidIfGrossExceeded.Checked);
        }

        private void chkPaidWhenNotRostered_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsPaidWhenNotRostered(chkPaidWhenNotRostered.Checked);
        }

        /// <summary>
        /// A checked super guarantee also hides the whole grid, so the type and rate cannot be
        /// edited. Unchecking the box shows the grid again with its values intact.
        /// </summary>
        private void chkSuperGuarentee_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsSuperGuarentee(chkSuperGuarantee.Checked);

            if (chkSuperGuarantee.Checked)
            {
                grid.Visible = false;
            }
            else
            {
                grid.Visible = true;
            }
        }

        private void chkExportUnits_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsExportedAsUnits(chkExportUnits.Checked);
        }

        private void chkAutoCalculate_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetIsGeneralAllowanceAutoCalculated(chkAutoCalculate.Checked);
        }
        
        #endregion

        #region Regulated Penalty Type Edit

        /// <summary>
        /// These setters change only whether the user can toggle the box, not its Checked value, so
        /// no CheckedChanged call follows.
        /// </summary>
        public bool IsEmployeeDeductionEnabled
        {
            get { return chkEmployeeDeduction.Enabled; }
            set
            {
                chkEmployeeDeduction.Enabled = value;
            }
        }

        public bool IsPaidIfGrossExceededEnabled
        {
            get { return chkPaidIfGrossExceeded.Enabled; }
            set
            {
                chkPaidIfGrossExceeded.Enabled = value;
            }
        }

        public bool IsPaidWhenNotRosteredEnabled
        {
            get { return chkPaidWhenNotRostered.Enabled; }
            set
            {
                chkPaidWhenNotRostered.Enabled = value;
            }
        }
        public bool IsAutoCalculatedEnabled
        {
            get { return chkAutoCalculate.Enabled; }
            set
            {
                chkAutoCalculate.Enabled = value;
            }
        }

        

        #endregion
    }
}
