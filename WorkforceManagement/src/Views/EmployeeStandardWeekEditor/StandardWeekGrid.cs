/*
 * A WinForms control that shows each employee's standard week in a C1FlexGrid, with one row per
 * employee. Column 0 holds the employee's name, column 1 the work-type code, columns 2 to 8 the
 * seven days starting at StartDayOfWeek, and column 9 a tick or cross for calendar status.
 * Choosing a value in a day cell's category combo box sends it to the presenter through
 * SetEmployeeStandardDay and sets that row's status to a cross. Clicking the status column applies
 * the week to the calendar if the presenter accepts it. StartDayOfWeek must be set before rows are
 * added, because the day-to-column map is built only in its setter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Workforce.Views;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Core;
using RENDALOR.Configuration;
using System.Drawing;
using C1.Win.C1FlexGrid;
using WorkforceManagement.Properties;
using WorkforceManagement.Core;
using System.Linq;
using Microsoft.Win32;

namespace WorkforceManagement.Views.EmployeeStandardWeekEditor
{
    public partial class StandardWeekGrid : UserControl
    {
        public delegate void CellChangedEvent();

        #region Constructor
        /// <summary>
        /// The presenter is required, because SetupGrid and SetupStyles ask it for the current week
        /// and the category list. swweek is compared with the presenter's CurrentWeek to decide
        /// whether status column 9 is visible.
        /// </summary>
        public StandardWeekGrid(Control parent, EmployeeStandardWeekPresenter presenter, int swweek)
        {
            this.Font = FontHelper.Default;
            InitializeComponent();
            if (presenter == null)
            {
                throw new ArgumentNullException("presenter");
            }

            m_week = swweek;

            m_presenter = presenter;
            config = Workforce.LorlaTor.Services.IoC.Resolve<IConfiguration>();
            
            Parent = parent;
            Dock = DockStyle.Fill;


            // The grid is built here rather than in the designer; setting Parent to this control
            // places it on the control.
            grid = new C1FlexGrid();
            grid.BeginInit();
            grid.Parent = this;
            grid.Dock = DockStyle.Fill;
            grid.AllowResizing = AllowResizingEnum.Columns;
            grid.AllowSorting = AllowSortingEnum.None;
            grid.AllowMerging = AllowMergingEnum.None;
            grid.KeyActionEnter = KeyActionEnum.None;

            // BeforeEdit refills the category picker for the selected employee before the editor
            // opens.
            grid.BeforeEdit += grid_BeforeEdit;
            grid.Click += grid_Click;

            grid.MouseEnterCell += grid_MouseEnterCell;

            grid.SelectionMode = SelectionModeEnum.Cell;
            grid.FocusRect = FocusRectEnum.None;

            grid.AllowDragging = AllowDraggingEnum.None;

            SetupGrid();

            tt.InitialDelay = 500;
            tt.AutoPopDelay = 2000;

            // Cell styles are named by category Id, so AddEmployeeStandardWeek and
            // UpdateEmployeeStandardWeek can find them with grid.Styles[id.ToString()].
            SetupStyles();

            // DropDownList restricts the user to the categories listed; no free text can be typed.
            workingHourPicker.DropDownStyle = ComboBoxStyle.DropDownList;

            grid.EndInit();
        }

        /// <summary>
        /// The cell being edited is taken from the current selection, and its column is mapped back
        /// to a day through GetDayOfWeek. While BeginUpdate is in effect the handler does nothing,
        /// so bulk loads do not send changes to the presenter.
        /// </summary>
        private void workingHourPicker_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!m_updating)
            {
                int col = grid.ColSel;
                int row = grid.RowSel;

                var emp = SelectedEmployee();
                if (emp != null)
                {
                    var category = workingHourPicker.SelectedItem as WorkingHoursCategory;
                    var dayOfWeek = GetDayOfWeek(col);
                    m_presenter.SetEmployeeStandardDay(emp, category, dayOfWeek);

                    //User has changed some things.  Indicate the calendar hasn't been updated yet
                    grid.SetCellImage(row, 9, Resources.Cross);
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Row 0 is the fixed header row, so the loop starts at 1 and marks every employee row as
        /// applied.
        /// </summary>
        public void TickAll()
        {
            grid.BeginInit();
            grid.Redraw = false;
            for (int i = 1; i < grid.Rows.Count; i++)
            {
                grid.SetCellImage(i, 9, Resources.Tick);
            }
            grid.Redraw = true;
            grid.EndInit();
        }

        int m_week;

        /// <summary>
        /// Style "0" gives a ButtonFace background. Each category then gets a style named by its
        /// Id, with its back colour taken from the ARGB integer in Colour; for example, a category
        /// with Id 5 gets a style named "5".
        /// </summary>
        private void SetupStyles()
        {
            CellStyle style = grid.Styles.Add("0");
            style.BackColor = SystemColors.ButtonFace;

            IEnumerable<WorkingHoursCategory> categories = m_presenter.GetWorkingHoursCatgories();

            foreach (WorkingHoursCategory category in categories)
            {
                CellStyle cellStyle = grid.Styles.Add((category.Id).ToString());
                cellStyle.BackColor = Color.FromArgb(category.Colour);
            }

        }

        ToolTip tt = new ToolTip();

        /// <summary>
        /// Only the name and code columns (0 and 1) produce text. The header row gives a hint, and
        /// employee rows ask the presenter for a description. Any other column sets an empty
        /// description.
        /// </summary>
        private void grid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            string description = string.Empty;

            if (e.Col <= 1)
            {
                if (e.Row == 0)
                {
                    description = "Highlight over the employee name to get tooltip on employee specifics";
                }
                else
                {
                    var employee = SelectedEmployee(e.Row);

                    if (employee != null)
                    {
                        description = m_presenter.GetWorkingHoursDescription(employee);
                    }
                }
            }
            
            tt.Active = true;
            tt.SetToolTip(grid, description);
        }

        DateTime m_date = DateTime.Now;

        public DateTime CurrentDate
        {
            set
            {
                m_date = value;
            }
        }
        /// <summary>
        /// Clicking column 9 does something only when editing is enabled. The row comes from the
        /// current selection, and the status changes to a tick only after the presenter validates
        /// the week and applies it to the calendar.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            if ((IsEditEnabled) && (grid.MouseCol == 9))
            {
                var employee = SelectedEmployee();

                if (employee != null)
                {
                    if (m_presenter.IsStandardWeekValid(employee))
                    {
                        m_presenter.ApplyToCalendar(employee);
                        grid.SetCellImage(grid.RowSel, 9, Resources.Tick);
                    }
                    else
                    {
                        MessageBox.Show("Please check the limits for the employee's standard week.", "Please check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }




        /// <summary>
        /// Column 9 and bulk updates are skipped. The change handler is detached while the items
        /// are cleared and refilled, so rebuilding the list cannot push a value to the presenter.
        /// It is reattached only after the picker becomes the column's editor.
        /// </summary>
        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (!m_updating && e.Col != 9)
            {
                workingHourPicker.SelectedValueChanged -= workingHourPicker_SelectedValueChanged;
                 //using datasource was causing issues with ensuring the value is updated
                //correct which then causes the event to fire.  Manually adding the values was a
                //simpler option
                workingHourPicker.Items.Clear();
                var categories = m_presenter.GetWorkingHoursCatgories(SelectedEmployee());
                foreach (var category in categories)
                {
                    workingHourPicker.Items.Add(category);
                }

                grid.Cols[e.Col].Editor = workingHourPicker;
                workingHourPicker.SelectedValueChanged += workingHourPicker_SelectedValueChanged;
            }
        }

        IConfiguration config;
        #endregion

        System.DayOfWeek m_startDayOfWeek;
        /// <summary>
        /// Maps each day to its grid column, from 2 to 8; it stays empty until StartDayOfWeek is
        /// set.
        /// </summary>
        Dictionary<System.DayOfWeek, int> dayOfWeekColumns = new Dictionary<DayOfWeek, int>();

        public DayOfWeek StartDayOfWeek
        {
            get
            {
                return m_startDayOfWeek;
            }
            // Walks the seven days and wraps Saturday (6) back to Sunday (0). For example, a
            // Wednesday start gives Wed=2, Thu=3, Fri=4, Sat=5, Sun=6, Mon=7 and Tue=8. Header
            // texts do not change here; they are rebuilt only when SetupGrid runs.
            set
            {
                m_startDayOfWeek = value;

                dayOfWeekColumns.Clear();

                System.DayOfWeek currentDayOfWeek = StartDayOfWeek;
                for (int i = 0; i < 7; i++)
                {
                    dayOfWeekColumns.Add(currentDayOfWeek, 2 + i);

                    int temp = (int)currentDayOfWeek + 1;
                    if (temp > 6)
                        temp = 0;

                    currentDayOfWeek = (System.DayOfWeek)temp;
                }
            }
        }

        /// <summary>
        /// Uses the same wrap-around walk as the StartDayOfWeek setter, so each header name lines
        /// up with the column the map gives that day.
        /// </summary>
        string[] DayOfWeekColumns()
        {
            string[] dows = new string[7];

            System.DayOfWeek currentDayOfWeek = StartDayOfWeek;
            for (int i = 0; i < 7; i++)
            {
                dows[i] = currentDayOfWeek.ToString();

                int temp = (int)currentDayOfWeek + 1;
                if (temp > 6)
                    temp = 0;

                currentDayOfWeek = (System.DayOfWeek)temp;
            }

            return dows;
        }

        /// <summary>
        /// An unmapped day, for example before StartDayOfWeek is set, throws KeyNotFoundException.
        /// </summary>
        private int GetColumn(System.DayOfWeek dayOfWeek)
        {
            return dayOfWeekColumns[dayOfWeek];
        }

        /// <summary>
        /// Reverse lookup over the seven entries; any column outside 2 to 8 falls back to Monday.
        /// </summary>
        private System.DayOfWeek GetDayOfWeek(int column)
        {
            foreach (KeyValuePair<System.DayOfWeek, int> kvp in dayOfWeekColumns)
            {
                if (kvp.Value == column)
                    return kvp.Key;
            }

            return System.DayOfWeek.Monday;
        }

        #region UI Setup
        /// <summary>
        /// Resets the grid to empty and then adds the header row with AddItem; Rows.Fixed = 1 turns
        /// it into the fixed header. The headings follow the StartDayOfWeek in effect when this
        /// runs.
        /// </summary>
        private void SetupGrid()
        {
            grid.Cols.Count = 0;
            grid.Rows.Count = 0;

            string[] dows = DayOfWeekColumns();
            
            grid.Cols.Count = 10;
            object[] headings = new object[10];
            headings[0] = string.Empty;
            headings[1] = string.Empty;

            Array.Copy(dows, 0, headings, 2, dows.Length);
            grid.AddItem(headings);

            // The seven day columns share whatever width remains after 190 pixels; for example, a
            // grid width of 944 gives (944 - 190) / 7 = 107.
            int width = (grid.Width - 190) / 7;

            grid.Cols[0].Width = 120;
            grid.Cols[1].Width = 40;
            grid.Cols[2].Width = width;
            grid.Cols[3].Width = width;
            grid.Cols[4].Width = width;
            grid.Cols[5].Width = width;
            grid.Cols[6].Width = width;
            grid.Cols[7].Width = width;
            grid.Cols[8].Width = width;
            grid.Cols[9].Width = 20;
                         
            grid.ExtendLastCol = true;
            grid.Rows.Fixed = 1;
            grid.Cols.Fixed = 2;
            grid.Rows.MinSize = 20;
            // The status column is shown only when this grid's week is the presenter's current
            // week.
            grid.Cols[9].Visible = m_week == m_presenter.CurrentWeek;
            grid.Cols[9].ImageAlign = ImageAlignEnum.CenterCenter;
        }

        /// <summary>
        /// Only the fixed and day columns are resized, and only once the grid has at least nine
        /// columns; column 9 keeps its width, and ExtendLastCol stretches the last column.
        /// </summary>
        private void StandardWeekGrid_Resize(object sender, EventArgs e)
        {
            if ((grid != null) && (grid.Cols.Count >= 9))
            {
                int width = (grid.Width - 190) / 7;

                grid.Cols[0].Width = 120;
                grid.Cols[1].Width = 40;
                grid.Cols[2].Width = width;
                grid.Cols[3].Width = width;
                grid.Cols[4].Width = width;
                grid.Cols[5].Width = width;
                grid.Cols[6].Width = width;
                grid.Cols[7].Width = width;
                grid.Cols[8].Width = width;
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Rebuilding with SetupGrid after clearing refreshes the day headings from the current
        /// StartDayOfWeek.
        /// </summary>
        public void Clear()
        {
            grid.Clear();
            SetupGrid();
        }

        public void AttachPresenter(EmployeeStandardWeekPresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        /// <summary>
        /// After this, handlers that call m_presenter throw until AttachPresenter supplies a new
        /// one.
        /// </summary>
        public void RemovePresenter()
        {
            m_presenter = null;
        }

        /// <summary>
        /// Set between BeginUpdate and EndUpdate to silence the picker handler and the editor
        /// setup; the two calls must be paired, or redraw stays off.
        /// </summary>
        bool m_updating = false;
        public void BeginUpdate()
        {
            m_updating = true;
            grid.Redraw = false;
            grid.BeginInit();
        }

        public void EndUpdate()
        {
            m_updating = false;
            grid.Redraw = true;
            grid.EndInit();
        }

        /// <summary>
        /// Makes two passes over the weeks. The first fills the cell texts before the row exists,
        /// and the second sets style and image once the row index is known. Days with no entry stay
        /// empty. Storing the employee in UserData lets GetRow and SelectedEmployee find the row
        /// later.
        /// </summary>
        public void AddEmployeeStandardWeek(Employee employee, IEnumerable<EmployeeStandardWeek> employeeStandardWeek)
        {
            object[] arr = new object[10];
            arr[0] = employee.ToString();
            arr[1] = employee.WorkType.Code;

            foreach (EmployeeStandardWeek esw in employeeStandardWeek)
            {
                EmployeeStandardWeek standardWeek = esw;

                int col = GetColumn(standardWeek.DayOfWeek);

                arr[col] = standardWeek.Category.Description;
            }

            Row row = grid.AddItem(arr);
            grid.Rows[row.Index].UserData = employee;

            foreach (EmployeeStandardWeek esw in employeeStandardWeek)
            {
                EmployeeStandardWeek standardWeek = esw;

                int col = GetColumn(standardWeek.DayOfWeek);

                grid.SetCellStyle(row.Index, col, grid.Styles[standardWeek.Category.Id.ToString()]);
                grid.SetCellImage(row.Index, col, m_presenter.RetrieveImage(standardWeek.Category.ImageId));
            }

            if (m_presenter.HasConfiguredCalendar(employee))
            {
                grid.SetCellImage(row.Index, 9, Resources.Tick);
            }
            else
            {
                grid.SetCellImage(row.Index, 9, Resources.Cross);
            }
        }

        /// <summary>
        /// Linear scan matching on employee Id; the header row has no UserData and is skipped, and
        /// -1 means the employee is not shown.
        /// </summary>
        private int GetRow(Employee employee)
        {
            foreach (Row row in grid.Rows)
            {
                if ((row.UserData != null) && ((row.UserData as Employee).Id == employee.Id))
                {
                    return row.Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Refreshes the grid display with the updated category for the employee.
        /// </summary>
        public void UpdateEmployeeStandardWeek(Employee employee, WorkingHoursCategory category, System.DayOfWeek dayOfWeek)
        {
            // A row of -1 means the employee is not in the grid, and the update is skipped.
            int col = GetColumn(dayOfWeek);
            int row = GetRow(employee);

            if ((row != -1) && (col != -1))
            {
                grid[row, col] = category.Description;
                grid.SetCellStyle(row, col, grid.Styles[category.Id.ToString()]);
                grid.SetCellImage(row, col, m_presenter.RetrieveImage(category.ImageId));
            }
        }

        ComboBox workingHourPicker = new ComboBox();
        EmployeeStandardWeekPresenter m_presenter;

        /// <summary>
        /// Also controls whether clicks on the status column apply the calendar.
        /// </summary>
        public bool IsEditEnabled
        {
            get
            {
                return grid.AllowEditing;
            }
            set
            {
                grid.AllowEditing = value;
            }
        }

        /// <summary>
        /// A negative row (no selection) returns null, and so does the header row, because it
        /// carries no employee.
        /// </summary>
        private Employee SelectedEmployee(int row)
        {
            if (row >= 0)
            {
                return grid.Rows[row].UserData as Employee;
            }
            else
                return null;
        }

        public Employee SelectedEmployee()
        {
            return SelectedEmployee(grid.RowSel);
        }

        /// <summary>
        /// Prints with a preview dialog and uses the small header font for both header and footer.
        /// </summary>
        public void PrintGrid()
        {
            GridPrinter printer = grid.PrintParameters;
            
            System.Drawing.Font font = FontHelper.HeaderSmall;
            printer.HeaderFont = font;
            printer.FooterFont = font;

            string headerTitle = "WageCategoryList";
            string headerTitle2 = "Wage Categories Listing";

            // The date is formatted as day, full month name, year and 12-hour time with AM/PM.
            // PageNumber is read once, when this string is built.
            string printText = String.Format("\tAs at {0:dd MMMM yyyy hh:mm tt}\tPage {1}", DateTime.Now, printer.PageNumber.ToString());

            grid.PrintGrid(headerTitle, PrintGridFlags.ShowPreviewDialog, headerTitle2, printText);
        }
        #endregion
    }
}
