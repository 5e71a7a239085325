/*
 * A modal Windows Forms screen for loading generic import data, a passive view for
 * DataImportPresenter: user choices in the combo boxes and the filename box are pushed to the
 * presenter as they change, and the presenter drives the screen back through the IDataImportView
 * members. A presenter must be attached before LoadControls runs, or the combo boxes stay empty
 * and disabled. Employee records are shown as rows in a read-only grid, coloured by style: Error,
 * Terminated, Pending or Normal. The error tooltip reads each row's record back from the row's
 * UserData. Window size and state persist in the current user's registry between sessions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;

using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;

using Workforce.LorlaTor.Services.Imports;
using Workforce.LorlaTor.Services.Imports.Employees;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.DataImport
{
    public partial class DataImportView : Form, IDataImportView
    {
        #region Constants

        /// <summary>
        /// Shared by the date columns and by the preformatted termination date text, so all dates
        /// in the grid read day first.
        /// </summary>
        const string DateFormat = "dd/MM/yyyy";

        /// <summary>
        /// The style names also serve as row keys in the grid's style table; Pending and Terminated
        /// double as the text of the Employment Status column, and Error as a message box caption.
        /// </summary>
        const string NormalStyleName = "Normal";
        const string ErrorStyleName = "Error";
        const string TerminatedStyleName = "Terminated";
        const string PendingStyleName = "Pending";

        #endregion

        #region Fields

        /// <summary>
        /// Registry-backed store under HKEY_CURRENT_USER holding the window height, width and
        /// state.
        /// </summary>
        private IConfiguration formStorage;
        private DataImportPresenter mPresenter;

        #endregion

        public DataImportView()
        {
            // Set before InitializeComponent so the designer layout, which auto-scales by font, is
            // built against this font.
            Font = Core.FontHelper.Default;
            InitializeComponent();

            Icon = Core.IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // configure the standard windows form
            formStorage = new RegistryConfiguration(Registry.CurrentUser, Core.RegistryDefault.DefaultViewStorage("DataImportView"));
            // Runs after InitializeComponent so the stored size and state override the designer's
            // ClientSize.
            LoadFormSettings();

            errorTip = new ToolTip();
            browseButtonTip = new ToolTip();

            // The grid is built in code rather than by the designer; it fills pnlGrid and is
            // read-only, so imported rows can only be viewed.
            grid = new C1FlexGrid();
            grid.Parent = pnlGrid;
            grid.Dock = DockStyle.Fill;
            grid.AllowEditing = false;
            grid.MouseEnterCell += new RowColEventHandler(grid_MouseEnterCell);
        }

        #region IDataImportView Members

        public void Display()
        {
            // Blocks until DialogResult is set by the close button, the Close tool button or
            // Escape, or the form closes.
            ShowDialog();
        }

        public void AttachPresenter(DataImportPresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        public void RemovePresenter()
        {
            mPresenter = null;
        }

        public void BeginUpdate()
        {
            // Must be paired with EndUpdate so the grid repaints once after a batch of rows is
            // added.
            grid.BeginInit();
        }

        public void EndUpdate()
        {
            grid.EndInit();
        }

        public void DisplayMessage(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void DisplayError(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void LoadControls()
        {
            LoadImportRecordTypes();
            LoadImportTypeCodes();
        }

        public void InitialiseEmployeeImportGrid()
        {
            // Resets the grid before the four named styles are added, so they sit on an empty
            // grid.
            ClearGrid();

            CellStyle style = grid.Styles.Add(ErrorStyleName);
            {
                style.BackColor = System.Drawing.Color.Red;
                style.ForeColor = System.Drawing.Color.Black;
            }

            style = grid.Styles.Add(NormalStyleName);
            {
                style.ForeColor = System.Drawing.Color.Black;
                style.BackColor = System.Drawing.Color.White;
            }

            style = grid.Styles.Add(TerminatedStyleName);
            {
                style.ForeColor = System.Drawing.Color.Red;
                style.BackColor = System.Drawing.Color.White;
            }

            style = grid.Styles.Add(PendingStyleName);
            {
                style.BackColor = System.Drawing.Color.Blue;
                style.ForeColor = System.Drawing.Color.White;
            }

            // Dropping to zero columns before setting 34 discards any previous column types,
            // formats and widths.
            grid.Rows.Count = 0;
            grid.Cols.Count = 0;
            grid.Cols.Count = 34;

            // The 34 headings go in as an ordinary first row, which the Rows.Fixed setting below
            // turns into the fixed header.
            grid.AddItem(
                "Payroll Code",
                "Salutation",
                "Given Name",
                "Last Name",
                "Gender",
                "Date of Birth",
                "Salary Weekly Amount",
                "Working Hours",
                "Start Date",
                "Termination Date",
                "Preferred Hours",
                "Payroll Reporting",
                "Employment Status",
                "Employee Type",
                "Wage Rates",
                "Limit by Area",
                "Site Code",
                "Default Area",
                "Address Line 1",
                "Address Line 2",
                "Suburb",
                "Postcode",
                "State",
                "Phone Home",
                "Phone Mobile",
                "Email",
                "Contact Name",
                "Contact Phone",
                "Payroll Cycle",
                "Tax File Number",
                "Superannuation Fund",
                "Member Number",
                "Calendar",
                "Comments"
            );

            grid.Rows.Fixed = 1;
            // Keeps Payroll Code through Last Name in view while scrolling across the wide record.
            grid.Cols.Frozen = 4;

            // data formatting
            grid.Cols[5].DataType = typeof(DateTime);
            grid.Cols[5].Format = DateFormat;

            grid.Cols[6].DataType = typeof(Decimal);

            grid.Cols[8].DataType = typeof(DateTime);
            grid.Cols[8].Format = DateFormat;

            grid.Cols[15].DataType = typeof(Boolean);

            // Set column widths
            grid.Cols[0].Width = 75;
            grid.Cols[1].Width = 60;
            grid.Cols[2].Width = 100;
            grid.Cols[3].Width = 100;
            grid.Cols[4].Width = 50;
            grid.Cols[5].Width = 80;
            grid.Cols[6].Width = 125;
            grid.Cols[7].Width = 90;
            grid.Cols[8].Width = 90;
            grid.Cols[9].Width = 100;
            grid.Cols[10].Width = 90;
            grid.Cols[11].Width = 100;
            grid.Cols[12].Width = 110;
            grid.Cols[13].Width = 100;
            grid.Cols[14].Width = 120;
            grid.Cols[15].Width = 75;
            grid.Cols[16].Width = 90;
            grid.Cols[17].Width = 100;
            grid.Cols[18].Width = 120;
            grid.Cols[19].Width = 120;
            grid.Cols[20].Width = 100;
            grid.Cols[21].Width = 70;
            grid.Cols[22].Width = 50;
            grid.Cols[23].Width = 90;
            grid.Cols[24].Width = 90;
            grid.Cols[25].Width = 110;
            grid.Cols[26].Width = 100;
            grid.Cols[27].Width = 90;
            grid.Cols[28].Width = 100;
            grid.Cols[29].Width = 100;
            grid.Cols[30].Width = 120;
            grid.Cols[31].Width = 100;
            grid.Cols[32].Width = 110;
            grid.Cols[33].Width = 300;
        }

        public void AddEmployeeImportRecord(EmployeeImportRecord record)
        {
            // Each rate is formatted as currency in the current culture and the results are
            // joined, e.g. rates 25.5 and 30 under an Australian culture give "$25.50, $30.00".
            System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>(record.WageRates.Count());
            foreach (decimal rate in record.WageRates)
                strings.Add(rate.ToString("c"));

            string wageRates = string.Join(", ", strings);
            // Values follow the 34 header columns in order. DateTime.MinValue as TerminationDate
            // means not terminated, so column 9 is left blank. Column 12 reads Pending for a
            // future start date, Current for an earlier one, or Terminated when a termination date
            // exists.
            Row newRow = grid.AddItem(
                record.EmployeeCode,
                record.Salutation,
                record.FirstName,
                record.LastName,
                record.Gender,
                record.DateOfBirth,
                record.SalaryWeeklyAmount,
                record.WorkingHoursDescription,
                record.StartDate,
                record.TerminationDate == DateTime.MinValue ? string.Empty : record.TerminationDate.ToString(DateFormat),
                record.PreferredHours,
                record.PayrollReportingDescription,
                record.TerminationDate == DateTime.MinValue ? record.StartDate > DateTime.Today ? PendingStyleName : "Current" : TerminatedStyleName,
                record.EmployeeTypeDescription,
                wageRates,
                record.LimitByArea,
                record.SiteCode,
                record.DefaultAreaDescription,
                record.Address1,
                record.Address2,
                record.Suburb,
                record.PostCode,
                record.StateDescription,
                record.PhoneHome,
                record.PhoneMobile,
                record.Email,
                record.ContactName,
                record.ContactPhone,
                record.PayrollCycleDescription,
                record.TaxFileNumber,
                record.SuperFundDescription,
                record.MemberNumber,
                record.CalendarDescription,
                record.Comments
            );
            // Kept on the row so grid_MouseEnterCell can fetch the record's ErrorMessage for the
            // tooltip.
            newRow.UserData = record;

            // Precedence: any error message wins, then termination, then a start date after today.
            // E.g. no error, no termination, start tomorrow gives the blue Pending style; start
            // today gives Normal.
            if (string.IsNullOrEmpty(record.ErrorMessage))
            {
                if (record.TerminationDate == DateTime.MinValue)
                {
                    if (record.StartDate > DateTime.Today)
                        newRow.Style = grid.Styles[PendingStyleName];
                    else
                        newRow.Style = grid.Styles[NormalStyleName];
                }
                else
                    newRow.Style = grid.Styles[TerminatedStyleName];
            }
            else
                newRow.Style = grid.Styles[ErrorStyleName];
        }

        #endregion

        #region Properties

        public bool RequiresSave
        {
            // Whether unsaved data exists is held only in the Save button's enabled state;
            // FormClosing reads it to decide whether to prompt.
            get { return toolSave.Enabled; }
            set { toolSave.Enabled = value; }
        }

        public string Filename
        {
            get { return edtFilename.Text; }
            set { edtFilename.Text = value; }
        }

        public GenericImportRecordType RecordType
        {
            // Reads the Value of the KeyValuePair selected in the combo box, whose items come from
            // the presenter's data source.
            get { return ((KeyValuePair<string, GenericImportRecordType>)cbxRecordType.SelectedItem).Value; }

            // Selecting the matching pair raises SelectedIndexChanged, which passes the value to
            // the presenter when one is attached. The grid is then rebuilt for Employee or cleared
            // for any other type.
            set
            {
                KeyValuePair<string, GenericImportRecordType> recordType;
                foreach (object obj in cbxRecordType.Items)
                {
                    recordType = (KeyValuePair<string, GenericImportRecordType>)obj;
                    if (recordType.Value == value)
                    {
                        cbxRecordType.SelectedItem = recordType;
                        break;
                    }
                }

                if (value == GenericImportRecordType.Employee)
                    InitialiseEmployeeImportGrid();
                else
                    ClearGrid();
            }
        }

        public GenericImportTypeCode Code
        {
            get { return ((KeyValuePair<string, GenericImportTypeCode>)cbxImportType.SelectedItem).Value; }

            // Selects the matching import type, then relabels the path box. Database imports take
            // a connection string and the "..." button prompts for SQL; the other types take a
            // file path and the button browses for it.
            set
            {
                KeyValuePair<string, GenericImportTypeCode> importType;
                foreach (object obj in cbxImportType.Items)
                {
                    importType = (KeyValuePair<string, GenericImportTypeCode>)obj;
                    if (importType.Value == value)
                    {
                        cbxImportType.SelectedItem = importType;
                        break;
                    }
                }

                if (value == GenericImportTypeCode.Database)
                {
                    lblFilename.Text = "Connection String:";
                    browseButtonTip.SetToolTip(btnBrowse, "Enter SQL");
                }
                else
                {
                    lblFilename.Text = "Filename:";
                    browseButtonTip.SetToolTip(btnBrowse, "Browse...");
                }
            }
        }

        #endregion

        #region Private Methods

        // grid management
        private void ClearGrid()
        {
            grid.Clear(ClearFlags.All);
        }

        private void LoadImportRecordTypes()
        {
            // Without a presenter the list is left as is and only the Enabled rule below applies.
            if (mPresenter != null)
            {
                cbxRecordType.DataSource = mPresenter.RetrieveImportRecordTypes();
                cbxRecordType.DisplayMember = "Key";
                cbxRecordType.ValueMember = "Value";
                if (cbxRecordType.Items.Count > 0)
                    cbxRecordType.SelectedIndex = 0;
            }

            // With one choice or none the box is disabled, so a single record type is shown but
            // cannot be changed.
            cbxRecordType.Enabled = cbxRecordType.Items.Count > 1;
        }

        private void LoadImportTypeCodes()
        {
            if (mPresenter != null)
            {
                cbxImportType.DataSource = mPresenter.RetrieveImportTypeCodes();
                cbxImportType.DisplayMember = "Key";
                cbxImportType.ValueMember = "Value";
                if (cbxImportType.Items.Count > 0)
                    cbxImportType.SelectedIndex = 0;
            }

            // As with record types, one choice or none leaves the box disabled.
            cbxImportType.Enabled = cbxImportType.Items.Count > 1;
        }

        #endregion

        #region Methods

        private void LoadFormSettings()
        {
            // Defaults of 600 by 800 in the normal state apply when nothing was stored yet.
            Height = formStorage.GetInt("Height", 600);
            Width = formStorage.GetInt("Width", 800);
            WindowState = (FormWindowState)formStorage.GetInt("WindowState", (Int32)FormWindowState.Normal);
        }

        private void SaveFormSettings()
        {
            // Minimised sizes are not stored, so the form never reopens at its minimised size or
            // minimised state.
            if (WindowState != FormWindowState.Minimized)
            {
                formStorage.SetProperty("Height", Height);
                formStorage.SetProperty("Width", Width);
                formStorage.SetProperty("WindowState", (Int32)WindowState);
            }
        }

        private void PromptForFilename()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.CheckFileExists = true;
            dialog.Multiselect = false;
            dialog.Title = "Please select the file to import...";

            // The type-specific filter comes first so FilterIndex 1 picks it for CSV or XML. For
            // other codes only All Files is listed and index 1 selects it.
            string filter = string.Empty;
            if (Code == GenericImportTypeCode.CSV)
                filter = "Comma-Separated Values Files (*.csv)|*.csv|";
            else if (Code == GenericImportTypeCode.XML)
                filter = "Extensible Markup Language Files (*.xml)|*.xml|";
            filter += "All Files (*.*)|*.*";

            dialog.Filter = filter;
            dialog.FilterIndex = 1;

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Writing the text raises TextChanged, which forwards the new path to the
                // presenter.
                if (!string.IsNullOrEmpty(dialog.FileName))
                    edtFilename.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: record type, import type, filename or connection string,
        /// then SQL for database imports. The first failure shows a message, moves focus to the
        /// control that needs input and stops.
        /// </summary>
        private bool ValidateForm()
        {
            if (mPresenter == null)
                return false;

            if (RecordType == GenericImportRecordType.None)
            {
                DisplayError("Please select the record type for the import.", ErrorStyleName);
                cbxRecordType.Focus();
                return false;
            }

            if (Code == GenericImportTypeCode.None)
            {
                DisplayError("Please select the type of import being performed.", ErrorStyleName);
                cbxImportType.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(Filename))
            {
                if (Code == GenericImportTypeCode.Database)
                    DisplayError("Please enter the database connection string.", ErrorStyleName);
                else
                    DisplayError("Please enter / browse for a filename to import.", ErrorStyleName);
                edtFilename.Focus();
                return false;
            }

            // The SQL lives only on the presenter, set through its PromptForSql from the "..."
            // button, so that button receives focus here.
            if (Code == GenericImportTypeCode.Database && string.IsNullOrEmpty(mPresenter.SQL))
            {
                DisplayError("Please enter the SQL for the direct database import.", ErrorStyleName);
                btnBrowse.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Event Handlers

        private void DataImportView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog with the same OK result as the Close buttons.
            if (e.KeyCode == Keys.Escape)
                DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void toolClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // Called without a null check, so the presenter must be attached while the form is
            // shown.
            mPresenter.Save();
        }

        private void grid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Cleared on every cell entry so a tooltip from an earlier error row does not linger
            // over rows without errors.
            errorTip.SetToolTip(grid, string.Empty);

            // Rows without a style of their own have none to inspect, so no tooltip is shown for
            // them.
            CellStyle style = grid.Rows[e.Row].Style;
            if (style != null)
            {
                switch (style.Name)
                {
                    case ErrorStyleName:
                        // Only employee rows carry an EmployeeImportRecord in UserData, so the
                        // cast is limited to that record type.
                        if (RecordType == GenericImportRecordType.Employee)
                        {
                            EmployeeImportRecord record = (EmployeeImportRecord)grid.Rows[e.Row].UserData;
                            if (record != null)
                                errorTip.SetToolTip(grid, record.ErrorMessage);
                        }
                        break;
                }
            }
        }

        private void cbxRecordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the KeyValuePair from the combo box and forwards its Value to the presenter.
            KeyValuePair<string, GenericImportRecordType> recordType = (KeyValuePair<string, GenericImportRecordType>)cbxRecordType.SelectedItem;
            if (mPresenter != null)
                mPresenter.SetRecordType(recordType.Value);
        }

        private void cbxImportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePair<string, GenericImportTypeCode> importType = (KeyValuePair<string, GenericImportTypeCode>)cbxImportType.SelectedItem;
            if (mPresenter != null)
                mPresenter.SetImportTypeCode(importType.Value);
        }

        private void edtFilename_TextChanged(object sender, EventArgs e)
        {
            // Forwards every keystroke, so the presenter always holds the current text as the
            // filename or connection string.
            if(mPresenter != null)
                mPresenter.SetFilename(edtFilename.Text);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (mPresenter != null)
            {
                // In database mode the presenter prompts for SQL, which it keeps itself; otherwise
                // the file dialog fills the filename box.
                if (Code == GenericImportTypeCode.Database)
                    mPresenter.PromptForSql();
                else
                    PromptForFilename();
            }
        }

        private void DataImportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then closes, No closes and drops the unsaved list, and Cancel keeps
            // the form open.
            if (RequiresSave)
            {
                DialogResult result = MessageBox.Show(
                    "Do you wish to save the current import list to the database?",
                    "Save Changes?",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question
                );

                if (result == DialogResult.Yes)
                    mPresenter.Save();
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }

            // Window settings are stored only when the close goes ahead, so a cancelled close
            // writes nothing.
            if (!e.Cancel)
                SaveFormSettings();
        }

        private void toolLoad_Click(object sender, EventArgs e)
        {
            // The presenter loads only after every selection and input has passed ValidateForm.
            if (ValidateForm())
                mPresenter.Load();
        }

        #endregion
    }
}
