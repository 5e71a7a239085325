/*
 * Shows recurring allowances and deductions as rows of a C1FlexGrid, filtered by an employee box
 * and a penalty box, and passes every change to a presenter. The presenter is attached first,
 * fills the filter boxes through AddEmployee and AddPenalty, and fills the grid through SetupGrid
 * and AddRecurringPenalty. Each data row keeps its RecurringPenalty in UserData. Grid edits, adds
 * and deletes change that object and hand it to the presenter's RecurringPenalty property. A
 * running total in m_penaltyAmount is moved by differences as rows change and is summed again from
 * the visible rows whenever the penalty filter is applied. Window size and state are read from the
 * registry on construction and written back when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using Microsoft.Win32;
using WorkforceManagement.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.RecurringAllowancesDeduction {
    public partial class RecurringAllowancesDeductionsView : Form, IRecurringAllowancesDeductionsView {
        /// <summary>
        /// Stays null until AttachPresenter runs, and every grid, button and filter handler calls
        /// through it.
        /// </summary>
        private RecurringAllowancesDeductionsPresenter m_presenter;
        /// <summary>
        /// Built in code and docked into panel5. Row 0 is the fixed header with no UserData, and
        /// each data row's UserData is the RecurringPenalty it shows.
        /// </summary>
        private C1FlexGrid grid;
        /// <summary>
        /// Backing value for PenaltyTypeTotal. Add, edit and delete only shift it by differences,
        /// so it matches the visible rows again only after FilterByPenalty recomputes it.
        /// </summary>
        private decimal m_penaltyAmount = 0;
        /// <summary>
        /// Backing value for RequiresSave, whose setter also turns both save buttons on or off.
        /// </summary>
        private bool requiresSave;

        /// <summary>
        /// Per-view registry store under the current user, holding Width, Height and WindowState
        /// between sessions.
        /// </summary>
        private RENDALOR.Configuration.IConfiguration formSettings;

        /// <summary>
        /// Every Employee passed to AddEmployee. It is kept apart from cboEmployee because that box
        /// also holds a placeholder string at index 0, and it is copied into the grid's column-0
        /// editor on Load.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Employee> employeeList =
            new System.Collections.ObjectModel.Collection<Employee>();

        /// <summary>
        /// Every Penalty passed to AddPenalty, kept apart from cboPenalty's placeholder and copied
        /// into the column-1 editor on Load.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Penalty> penaltyList =
            new System.Collections.ObjectModel.Collection<Penalty>();

        /// <summary>
        /// Set by btnClose_Click so that FormClosing does not ask the save question a second time.
        /// It is reset on Load and when a save fails during closing.
        /// </summary>
        private bool btnClosed = false;
        /// <summary>
        /// In-cell editor for the grid's Employee column. This is separate from the cboEmployee
        /// filter at the top.
        /// </summary>
        private ComboBox employeeComboBox = new ComboBox();
        /// <summary>
        /// In-cell editor for the grid's Penalty column, separate from the cboPenalty filter.
        /// </summary>
        private ComboBox penaltyComboBox = new ComboBox();

        public RecurringAllowancesDeductionsView() {
            Font = FontHelper.Default;

            InitializeComponent();

            Icon = IconHandler.ExtractSmallIconFromLibrary(System.Windows.Forms.Application.ExecutablePath);

            formSettings =
                new RegistryConfiguration(Registry.CurrentUser,
                                          RegistryDefault.DefaultViewStorage("RecurringAllowancesDeductionsView"));

            // The defaults of 800 by 600 and Normal apply when nothing has been stored yet for
            // this view.
            Width = formSettings.GetInt("Width", 800);
            Height = formSettings.GetInt("Height", 600);
            WindowState = (FormWindowState)(formSettings.GetInt("WindowState", (int)FormWindowState.Normal));

            grid = new C1FlexGrid();
            grid.Parent = panel5;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.None;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowEditing = true;
            grid.ExtendLastCol = true;
            grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);

            // Lets the form's KeyDown handler see Escape even while the grid or a combo box has
            // focus.
            this.KeyPreview = true;

            // These are hooked to SelectedIndexChanged, so they run on any index change, including
            // changes made in code. Each handler writes into the row at grid.RowSel.
            employeeComboBox.SelectedIndexChanged += new EventHandler(employeeComboBox_SelectionChangeCommitted);
            penaltyComboBox.SelectedIndexChanged += new EventHandler(penaltyComboBox_SelectionChangeCommitted);

            // Goes through the property rather than the field, so both save buttons start
            // disabled.
            RequiresSave = false;

            penaltyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            employeeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #region IRecurringAllowancesDeductionsView Members

        /// <summary>
        /// Switches editing for the whole grid. The per-column flags set in SetupGrid still decide
        /// which columns can be edited.
        /// </summary>
        public bool IsEditEnabled {
            get { return grid.AllowEditing; }
            set { grid.AllowEditing = value; }
        }

        /// <summary>
        /// The setter shows or hides both the bottom button and the toolbar button together. The
        /// getter reads only the bottom one.
        /// </summary>
        public bool IsAddEnabled {
            get { return btnAdd.Visible; }
            set {
                btnAdd.Visible = value;
                btnAddTop.Visible = value;
            }
        }

        public bool IsDeleteEnabled {
            get { return btnDelete.Visible; }
            set {
                btnDelete.Visible = value;
                btnDeleteTop.Visible = value;
            }
        }

        /// <summary>
        /// Puts the chosen employee on the selected row's RecurringPenalty and hands that row's
        /// object to the presenter.
        /// </summary>
        private void employeeComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
            (grid.Rows[grid.RowSel].UserData as RecurringPenalty).Employee = employeeComboBox.SelectedItem as Employee;
            m_presenter.RecurringPenalty = grid.Rows[grid.RowSel].UserData as RecurringPenalty;
        }

        private void penaltyComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
            // Picking a penalty sets the row's amount (and its cell) to the penalty's Field2, moves
            // the total by the change and rewrites the three Yes/No columns from its flags.
            Penalty p = penaltyComboBox.SelectedItem as Penalty;
            (grid.Rows[grid.RowSel].UserData as RecurringPenalty).Penalty = p;
            // The difference is taken before Amount is overwritten on the next line. For example,
            // if the row held 10 and the new penalty's Field2 is 25, the total rises by 15.
            this.PenaltyTypeTotal += (decimal)(p.Field2 - (grid.Rows[grid.RowSel].UserData as RecurringPenalty).Amount);
            (grid.Rows[grid.RowSel].UserData as RecurringPenalty).Amount = p.Field2;
            // Columns 5 to 7 are read-only mirrors of the penalty's flags. Only this handler and
            // AddRecurringPenalty write them.
            grid[grid.RowSel, 2] = p.Field2.ToString("0.00");
            if (p.IsProRataTax) {
                grid[grid.RowSel, 5] = "Yes";
            }
            else {
                grid[grid.RowSel, 5] = "No";
            }
            if (p.IsDeduction) {
                grid[grid.RowSel, 6] = "Yes";
            }
            else {
                grid[grid.RowSel, 6] = "No";
            }
            if (p.IsUnitsExportedAsDollarAmount) {
                grid[grid.RowSel, 7] = "Yes";
            }
            else {
                grid[grid.RowSel, 7] = "No";
            }
            m_presenter.RecurringPenalty = grid.Rows[grid.RowSel].UserData as RecurringPenalty;
        }

        /// <summary>
        /// Writes the given id onto the Employee currently selected in the filter box. While
        /// nothing is selected, the value is dropped.
        /// </summary>
        public Guid EmployeeId {
            set {
                if (cboEmployee.SelectedItem != null) {
                    (cboEmployee.SelectedItem as Employee).Id = value;
                }
            }
        }

        /// <summary>
        /// Setting this value also enables or disables both save buttons, which is what the close
        /// prompts rely on.
        /// </summary>
        public bool RequiresSave {
            get { return requiresSave; }
            set {
                requiresSave = value;
                btnSave.Enabled = value;
                btnSaveTop.Enabled = value;
            }
        }

        #endregion

        /// <summary>
        /// Copies an edited cell back into the row's RecurringPenalty, then passes that object to
        /// the presenter.
        /// </summary>
        private void grid_AfterEdit(object sender, RowColEventArgs e) {
            switch (e.Col) {
                case 2:
                    RecurringPenalty p = grid.Rows[e.Row].UserData as RecurringPenalty;
                    double currentAmount = grid.RowAsDouble(e.Row, e.Col);
                    // A deduction must not be positive and an allowance must not be negative, and
                    // zero passes both checks. If the row has no Penalty, no sign check is made.
                    // For example, a deduction holding -5 that is edited to 3 is put back to -5,
                    // while an edit to -8 moves the total by -3.
                    if (p.Penalty != null && p.Penalty.IsDeduction && currentAmount > 0) {
                        MessageBox.Show("You must enter a negative value for an Employee Deduction",
                                        "Recurring Employee Allowances and Deductions", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        // Restores the cell from the stored Amount, so the running total is left
                        // unchanged.
                        grid[e.Row, e.Col] = p.Amount;
                        return;
                    }
                    else if (p.Penalty != null && !p.Penalty.IsDeduction && currentAmount < 0) {
                        MessageBox.Show("You must enter a positive value for an Employee Allowance",
                                        "Recurring Employee Allowances and Deductions", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        grid[e.Row, e.Col] = p.Amount;
                    }
                    else {
                        this.PenaltyTypeTotal += (decimal)(currentAmount - p.Amount);
                        p.Amount = currentAmount;
                    }
                    break;
                // Columns 3 and 4 are bool columns, so the check state maps straight onto the two
                // flags.
                case 3:
                    if (grid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked) {
                        (grid.Rows[e.Row].UserData as RecurringPenalty).PaidIfExceedsGross = true;
                    }
                    else {
                        (grid.Rows[e.Row].UserData as RecurringPenalty).PaidIfExceedsGross = false;
                    }
                    break;
                case 4:
                    if (grid.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked) {
                        (grid.Rows[e.Row].UserData as RecurringPenalty).PaidIfNotRostered = true;
                    }
                    else {
                        (grid.Rows[e.Row].UserData as RecurringPenalty).PaidIfNotRostered = false;
                    }
                    break;
            }
            m_presenter.RecurringPenalty = grid.Rows[e.Row].UserData as RecurringPenalty;
        }

        #region IRecurringAllowancesDeductionsView Members

        /// <summary>
        /// Opens modally and returns only when the form has closed.
        /// </summary>
        public void Display() {
            ShowDialog();
        }

        public void AttachPresenter(RecurringAllowancesDeductionsPresenter presenter) {
            if (presenter == null) {
                throw new ArgumentNullException("Valid presenter required");
            }
            m_presenter = presenter;
        }

        /// <summary>
        /// The header is added as an ordinary row and then marked fixed, so data rows start at
        /// index 1. Column 7 gets no width and is stretched by ExtendLastCol.
        /// </summary>
        public void SetupGrid() {
            grid.Rows.Count = 0;
            grid.Cols.Count = 8;
            grid.AddItem(new object[]
                         {"Employee", "Penalty", "Amount", "Process When\nGross Exceeded",
                             "Process If\nNot Rostered", "Apply Tax", "Employee\nDeduction", "Export Dollar as Units"});
            grid.Rows[0].Height = 30;
            grid.Rows.Fixed = 1;
            grid.Cols.Fixed = 0;
            grid.Cols[0].Width = 180;
            grid.Cols[1].Width = 150;
            grid.Cols[2].Width = 92;
            grid.Cols[3].Width = 92;
            grid.Cols[4].Width = 92;
            grid.Cols[5].Width = 70;
            grid.Cols[6].Width = 70;
            grid.Cols[0].AllowEditing = true;
            grid.Cols[1].AllowEditing = true;
            grid.Cols[2].AllowEditing = true;
            grid.Cols[3].AllowEditing = true;
            grid.Cols[3].DataType = typeof (bool);
            grid.Cols[4].AllowEditing = true;
            grid.Cols[4].DataType = typeof(bool);
            grid.Cols[5].AllowEditing = false;
            grid.Cols[6].AllowEditing = false;
            grid.Cols[7].AllowEditing = false;
            grid.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[5].TextAlign = TextAlignEnum.CenterCenter;
            grid.Cols[6].TextAlign = TextAlignEnum.CenterCenter;

            // Columns 0 and 1 are edited through the form's own combo boxes, which
            // PopulateGridCombos fills on Load.
            grid.Cols[0].Editor = employeeComboBox;
            grid.Cols[1].Editor = penaltyComboBox;
        }

        /// <summary>
        /// The cells follow the header order from SetupGrid. A missing Employee or Penalty leaves
        /// that cell and the three flag cells empty.
        /// </summary>
        public void AddRecurringPenalty(RecurringPenalty p) {
            object[] cols = new object[8];
            if ( p.Employee != null ) {
                cols[0] = p.Employee.ToString();
            }
            if (p.Penalty != null) {
                cols[1] = p.Penalty.Description;
                if (p.Penalty.IsProRataTax) {
                    cols[5] = "Yes";
                }
                else {
                    cols[5] = "No";
                }
                if (p.Penalty.IsDeduction) {
                    cols[6] = "Yes";
                }
                else {
                    cols[6] = "No";
                }
                if (p.Penalty.IsUnitsExportedAsDollarAmount) {
                    cols[7] = "Yes";
                }
                else {
                    cols[7] = "No";
                }
            }
            cols[2] = p.Amount;
            cols[3] = p.PaidIfExceedsGross;
            cols[4] = p.PaidIfNotRostered;
            grid.AddItem(cols);
            // The object is attached to the newly appended last row, which is where every handler
            // looks it up.
            grid.Rows[grid.Rows.Count - 1].UserData = p;
        }

        /// <summary>
        /// The first real employee also inserts the "&lt;All Employees&gt;" placeholder at index 0
        /// and selects it. That is why other handlers treat index 0 as no specific employee. A null
        /// employee is ignored.
        /// </summary>
        public void AddEmployee(Employee e, bool isSelected) {
            if( e != null ) {
                employeeList.Add(e);
                if( cboEmployee.Items.Count == 0 ) {
                    cboEmployee.Items.Add("<All Employees>");
                    cboEmployee.SelectedIndex = 0;
                }
                cboEmployee.Items.Add(e);
                if( isSelected ) {
                    cboEmployee.SelectedIndex = cboEmployee.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Works like AddEmployee: the first penalty inserts "&lt;All Penalties&gt;" at index 0 and
        /// selects it. A null penalty is ignored.
        /// </summary>
        public void AddPenalty(Penalty p) {
            if (p != null) {
                penaltyList.Add(p);
                if (cboPenalty.Items.Count == 0) {
                    cboPenalty.Items.Add("<All Penalties>");
                    cboPenalty.SelectedIndex = 0;
                }
                cboPenalty.Items.Add(p);
            }
        }

        /// <summary>
        /// This also removes the placeholder, so the next AddPenalty inserts it again.
        /// </summary>
        public void ClearPenalties() {
            cboPenalty.Items.Clear();
        }

        public void ClearEmployees() {
            cboEmployee.Items.Clear();
        }

        /// <summary>
        /// Removes all rows and rebuilds the header. The running total is not reset here.
        /// </summary>
        public void Clear() {
            grid.Clear();
            SetupGrid();
        }

        #endregion

        /// <summary>
        /// Empties the grid, tells the presenter which employee is chosen, asks it to load
        /// penalties again, and then reapplies the penalty filter.
        /// </summary>
        private void cboEmployee_SelectionChangeCommitted(object sender, EventArgs e) {
            Clear();
            // Index 0 is the placeholder string, which has no Employee to read an id from.
            if( cboEmployee.SelectedIndex != 0 ) {
                m_presenter.CurrentEmployee = (cboEmployee.SelectedItem as Employee).Id;
            } else {
                m_presenter.CurrentEmployee = Guid.Empty;
            }
            m_presenter.LoadPenalties();
            FilterByPenalty();
        }

        /// <summary>
        /// The editors are filled once, from the lists as they are at this point.
        /// </summary>
        private void PopulateGridCombos() {
            foreach( Employee emp in employeeList) {
                employeeComboBox.Items.Add(emp);
                grid.Cols[0].Editor = employeeComboBox;
            }
            foreach( Penalty p in penaltyList) {
                penaltyComboBox.Items.Add(p);
                grid.Cols[1].Editor = penaltyComboBox;
            }
        }

        /// <summary>
        /// Fills the in-cell editors from the collected lists, so AddEmployee and AddPenalty calls
        /// must come before the form is shown.
        /// </summary>
        private void RecurringAllowancesDeductionsView_Load(object sender, EventArgs e) {
            btnClosed = false;
            RequiresSave = false;
            PopulateGridCombos();
        }

        /// <summary>
        /// Returns the presenter's result. On failure it warns the user, and the callers use the
        /// false result to keep the form open.
        /// </summary>
        private bool Save() {
            if ( !m_presenter.Save() ) {
                MessageBox.Show(
                    "Not all data was saved. Please ensure a valid employee and penalty is selected before saving",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e) {
            Save();
        }

        /// <summary>
        /// The header row has no UserData, so the `as` cast gives null and nothing happens. After
        /// confirmation the record is deleted through the presenter, its amount is taken off the
        /// total, and the row is removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            RecurringPenalty p = grid.Rows[grid.RowSel].UserData as RecurringPenalty;
            if (p != null) {
                if (MessageBox.Show("Delete this record?","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
                    m_presenter.Delete(p.Id);
                    this.PenaltyTypeTotal -= (decimal)p.Amount;
                    grid.Rows.Remove(grid.RowSel);
                }
            }
        }

        /// <summary>
        /// Creates a new row seeded from the filters. A specific employee is copied field by field
        /// into a new Employee, and a specific penalty is cloned and supplies the amount and both
        /// flags. When a placeholder is selected, those fields keep their defaults.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            RecurringPenalty pen = new RecurringPenalty();
            if (cboEmployee.SelectedIndex > 0) {
                Employee emp = cboEmployee.SelectedItem as Employee;
                pen.Employee = new Employee();
                pen.Employee.Id = emp.Id;
                pen.Employee.FirstName = emp.FirstName;
                pen.Employee.LastName = emp.LastName;
            }
            if (cboPenalty.SelectedIndex > 0) {
                pen.Penalty = (cboPenalty.SelectedItem as Penalty).Clone() as Penalty;
                pen.Amount = pen.Penalty.Field2;
                pen.PaidIfNotRostered = pen.Penalty.IsPaidIfNotRostered;
                pen.PaidIfExceedsGross = pen.Penalty.IsPaidIfGrossExceeded;
            }
            m_presenter.RecurringPenalty = pen;
            this.PenaltyTypeTotal += (decimal)pen.Amount;
            AddRecurringPenalty(pen);
            // Selects column 0 of the appended row so the Employee editor is ready for input.
            this.grid.Select( grid.Rows.Count - 1, 0);
        }

        /// <summary>
        /// btnClosed is set before Close so FormClosing skips its own prompt. If a save fails, it
        /// is cleared again and the form stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            btnClosed = true;
            if (RequiresSave) {
                DialogResult res = MessageBox.Show("Save changes to employee penalties?", "Attention",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes) {
                    if (Save()) {
                        this.Close();
                    } else {
                        btnClosed = false;
                    }
                } else {
                    this.Close();
                }
            } else {
                this.Close();
            }
        }

        /// <summary>
        /// Escape closes without setting btnClosed, so FormClosing asks the Yes/No/Cancel question.
        /// </summary>
        private void RecurringAllowancesDeductionsView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Escape) {
                this.Close();
            }
        }

        /// <summary>
        /// The prompt appears only when closing did not come from the close buttons. Yes saves and
        /// cancels the close if saving fails, No closes without saving, and Cancel keeps the form
        /// open.
        /// </summary>
        private void RecurringAllowancesDeductionsView_FormClosing(object sender, FormClosingEventArgs e) {
            if (!btnClosed) {
                if (RequiresSave) {
                    DialogResult res = MessageBox.Show("Save changes to employee penalties?", "Attention",
                                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes) {
                        if (!Save())
                            e.Cancel = true;
                    } else if (res == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }

            // Window size and state are stored only when the close actually goes ahead.
            if (!e.Cancel) {
                formSettings.SetProperty("Height", Height);
                formSettings.SetProperty("Width", Width);
                formSettings.SetProperty("WindowState", (int)WindowState);
            }
        }

        private void cboPenalty_SelectionChangeCommitted(object sender, EventArgs e) {
            FilterByPenalty();
        }

        /// <summary>
        /// With the placeholder selected, every row is shown and the total label is hidden.
        /// Otherwise only rows of the chosen penalty stay visible and the total is summed from
        /// them. For example, visible amounts of 10 and 15 give 25.
        /// </summary>
        private void FilterByPenalty() {
            if (cboPenalty.SelectedIndex == 0) {
                grid.FilterRowUserData(SetAllRowsVisible);
                IsPenaltyTypeTotalVisible = false;
            } else {
                grid.FilterRowUserData(IsRowVisible);
                double total = 0;
                foreach (Row r in grid.Rows) {
                    // Skips the header row, which has no UserData.
                    if (r.UserData != null) {
                        if (r.Visible) {
                            total += ((r.UserData as RecurringPenalty).Amount);
                        }
                    }
                }
                IsPenaltyTypeTotalVisible = true;
                PenaltyTypeTotal = (decimal)total;
            }
        }

        /// <summary>
        /// Matches rows by penalty Id. A row with no Penalty is hidden whenever a specific penalty
        /// is chosen.
        /// </summary>
        private bool IsRowVisible(Row r) {
            if ((r.UserData as RecurringPenalty).Penalty == null || (r.UserData as RecurringPenalty).Penalty.Id != (cboPenalty.SelectedItem as Penalty).Id) {
                return false;
            }
            return true;
        }

        private bool SetAllRowsVisible(Row r) {
            return true;
        }

        public bool IsPenaltyTypeTotalVisible {
            get {
                return lblPenaltyTypeTotal.Visible;
            }
            set {
                lblPenaltyTypeTotal.Visible = value;
            }
        }

        /// <summary>
        /// The label text is rebuilt only while a specific penalty is selected. It uses that
        /// penalty's Description and the currency format of the current culture.
        /// </summary>
        public decimal PenaltyTypeTotal {
            get {
                return m_penaltyAmount;
            }
            set {
                m_penaltyAmount = value;
                if (cboPenalty.SelectedItem != null && cboPenalty.SelectedIndex != 0) {
                    lblPenaltyTypeTotal.Text = string.Format("Total for {0} : {1:C}",
                                                             (cboPenalty.SelectedItem as Penalty).Description, value);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e) {
            PrintGrid();
        }

        /// <summary>
        /// Sets a bold 10-point Tahoma font for the header and footer, then opens a print preview
        /// of the grid.
        /// </summary>
        private void PrintGrid() {
            GridPrinter gp = grid.PrintParameters;
            Font font = new Font("Tahoma", 10, FontStyle.Bold);
            gp.HeaderFont = font;
            gp.FooterFont = font;

            string gridName = "RecurringPenalties";
            string Header = "Recurring Employee Penalties and Allowances";
            string Footer = string.Format("\tAs at {0:dd MMMM yyyy hh:mm tt}\tPage {1}", DateTime.Now, gp.PageNumber.ToString());
            grid.PrintGrid(gridName, PrintGridFlags.ShowPreviewDialog, Header, Footer);
        }
    }
}
