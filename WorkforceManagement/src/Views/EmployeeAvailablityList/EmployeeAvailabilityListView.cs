/*
 * Shows a modal, read-only grid of employee availability records and lets the user pick employees
 * from it, with an attached presenter supplying data, colours and decisions. Rows are added one
 * record at a time through AddRecord, and each row keeps its record in UserData, which the
 * drawing, tooltip, filtering and selection code reads back. BeginUpdate and EndUpdate bracket
 * bulk changes by turning grid redraw and form layout off and on again. Picking rows with the
 * Select button or a double-click hands records to the presenter, while SelectRecord and
 * DeselectRecord hide and show rows by employee id. Window size and state are loaded from per-user
 * registry settings at construction and saved again on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Extensions;
using WorkforceManagement.Core;


using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    /// <summary>
    /// Provides a view to display a list of available employees for a shift
    /// </summary>
    public class EmployeeAvailabilityListView : Form, IEmployeeAvailabilityListView
    {
        /// <summary>
        /// Column indexes into the grid. They must follow the order of the header cells in
        /// SetupGrid and the values in AddRecord, because the drawing, tooltip and sorting code
        /// tells columns apart only by these numbers.
        /// </summary>
        private static readonly int SuitabilityColumn = 0;
        private static readonly int EmployeeColumn = 1;
        private static readonly int EmployeeTypeColumn = 2;
        private static readonly int WageCategoryColumn = 3;
        private static readonly int ClassificationAgeColumn = 4;
        private static readonly int PreferredHoursColumn = 5;
        private static readonly int ScheduledHoursColumn = 6;
        private static readonly int ActualHoursColumn = 7;
        private static readonly int WageRateColumn = 8;
        private static readonly int UnavailableTimesColumn = 9;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeAvailabilityListView"/> class.
        /// </summary>
        public EmployeeAvailabilityListView()
        {
            Font = FontHelper.Default;

            InitializeComponent();

            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // Settings live under the current user's registry hive, so each Windows user keeps
            // their own window size and state.
            formSettings = new RENDALOR.Configuration.RegistryConfiguration(
                Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage(
                "EmployeeAvailabilityView"));
            // Defaults apply when nothing has been saved yet, giving an 800 by 600 window. The
            // stored WindowState integer is cast straight back to the enum, so 0 gives Normal and
            // 2 gives Maximized.
            Height = formSettings.GetInt("Height", 600);
            Width = formSettings.GetInt("Width", 800);
            this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", 0);

            // Four comparers are kept: m_comparer for SortGrid and header double-clicks, and the
            // other three for header clicks on the suitability, actual hours and scheduled hours
            // columns.
            m_comparer = new EmployeeAvailabilityRecordComparer();
            m_suitabilityComparer = new EmployeeSuitabilityComparer();
            m_actualsComparer = new ActualHoursComparer();
            m_schedComparer = new ScheduledHoursComparer();
            suitabilityTip = new ToolTip();

            // The grid is built in code rather than by the designer and docked into the designer's
            // pnlGrid panel. ListBox selection lets several rows be selected at once, which
            // btnSelect_Click relies on. OwnerDraw is needed for flexGrid_OwnerDrawCell to be
            // raised.
            flexGrid = new C1FlexGrid();
            flexGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            flexGrid.Parent = pnlGrid;
            flexGrid.Dock = DockStyle.Fill;
            flexGrid.SelectionMode = SelectionModeEnum.ListBox;
            flexGrid.FocusRect = FocusRectEnum.None;
            flexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            flexGrid.AutoSearch = AutoSearchEnum.FromTop;
            flexGrid.AutoSearchDelay = 2;

            // StartEdit is cancelled in its handler, so the grid is display-only even though it
            // raises edit events.
            flexGrid.StartEdit += new RowColEventHandler(flexGrid_StartEdit);
            flexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(flexGrid_OwnerDrawCell);
            flexGrid.MouseEnterCell += new RowColEventHandler(flexGrid_MouseEnterCell);
            flexGrid.MouseDoubleClick += new MouseEventHandler(flexGrid_MouseDoubleClick);
            flexGrid.MouseClick += new MouseEventHandler(flexGrid_MouseClick);

            // No presenter is attached yet at this point, so SetupGrid skips the row styles.
            // SetupStyles has to be called again after AttachPresenter, before rows are added, or
            // the style lookups in AddRecord find nothing built from the presenter's colours.
            SetupGrid();
        }

        /// <summary>
        /// Blocks until the form closes. Returns true only for DialogResult.OK, which comes from
        /// the Select button's designer setting or from DoSelectRecord in single-select mode.
        /// </summary>
        public bool Display()
        {
            return ShowDialog() == DialogResult.OK;
        }

        #region IEmployeeAvailabilityListView Members

        /// <summary>
        /// SelectRecord, Filter, the Display All toggle, the Select button and both selection
        /// handlers dereference this without a null check, so a presenter must be attached before
        /// any of them run.
        /// </summary>
        private EmployeeAvailabilityListPresenter m_presenter = null;
        public void AttachPresenter(EmployeeAvailabilityListPresenter presenter)
        {
            if (null == presenter)
                throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        private C1FlexGrid flexGrid;
        private EmployeeAvailabilityRecordComparer m_comparer;
        private EmployeeSuitabilityComparer m_suitabilityComparer;
        private ActualHoursComparer m_actualsComparer;
        private ScheduledHoursComparer m_schedComparer;
        private ToolTip suitabilityTip;

        /// <summary>
        /// Begins the update.
        /// </summary>
        public void BeginUpdate()
        {
            flexGrid.Redraw = false;
            SuspendLayout();
        }

        /// <summary>
        /// Ends the update.
        /// </summary>
        public void EndUpdate()
        {
            flexGrid.Redraw = true;
            ResumeLayout();
        }

        /// <summary>
        /// Sorts the grid.
        /// </summary>
        public void SortGrid()
        {
            flexGrid.Sort(m_comparer);
        }

        /// <summary>
        /// Selects the record.
        /// </summary>
        /// <param name="record">The record.</param>
        public void SelectRecord(EmployeeAvailabilityRecord record)
        {
            // Rows are hidden only while Display All is off, so employees who have already been
            // chosen drop out of the list. With Display All on, the row stays visible.
            if (!m_presenter.DisplayAll)
            {
                foreach (Row row in flexGrid.Rows)
                {
                    // Fixed header rows hold no record in UserData. Skipping them keeps r from
                    // being null here.
                    if (row.Index < flexGrid.Rows.Fixed) continue;

                    EmployeeAvailabilityRecord r = row.UserData as EmployeeAvailabilityRecord;
                    // The match is on employee id, not on the record reference, so every row for
                    // the same employee is hidden.
                    if (r.Employee.Id == record.Employee.Id)
                    {
                        row.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Deselects the record.
        /// </summary>
        /// <param name="record">The record.</param>
        public void DeselectRecord(EmployeeAvailabilityRecord record)
        {
            // This is the reverse of SelectRecord, but it shows matching rows whatever the Display
            // All state is.
            foreach (Row row in flexGrid.Rows)
            {
                if (row.Index < flexGrid.Rows.Fixed) continue;

                EmployeeAvailabilityRecord r = row.UserData as EmployeeAvailabilityRecord;
                if (r.Employee.Id == record.Employee.Id) row.Visible = true;
            }
        }

        public void Filter()
        {
            // Row visibility is decided per row by IsVisible, which defers to the presenter.
            flexGrid.FilterRowUserData(IsVisible);
        }

        public void AddRecord(EmployeeAvailabilityRecord record)
        {
            // The wage rate stays blank unless CanViewFinancials was set before the row is added.
            // Rows already added are not refreshed when that property changes. The currency format
            // follows the current culture, so 25.5 shows as "$25.50" under en-US.
            string wageRate = string.Empty;
            if (CanViewFinancials)
            {
                wageRate = string.Format("{0:c}", record.Classification.AppliedWageRate());
            }

            // The first cell is left empty because the suitability column shows an image drawn in
            // flexGrid_OwnerDrawCell rather than text. Hours go through TimeFromDecimal before
            // display.
            Row row = flexGrid.AddItem(
                string.Empty, 
                record.Employee.ToString(),
                record.Classification.EmployeeType.Description,
                record.Classification.EmployeeType.WageRate.Description,
                record.Classification.WageClassification.Description,
                record.Employee.PreferredHours,
                record.ScheduledHours.TimeFromDecimal(),
                record.ActualHours.TimeFromDecimal(),
                wageRate,
                record.AvailabilityString);
            // Storing the record on the row is what lets the other methods map a grid row back to
            // its record.
            row.UserData = record;
            // Work type codes other than these four leave the row with the grid's default style.
            switch ((WorkTypeCode)record.Employee.WorkTypeId)
            {
                case WorkTypeCode.Casual:
                    {
                        row.Style = flexGrid.Styles["casual"];
                        break;
                    }
                case WorkTypeCode.PartTime:
                    {
                        row.Style = flexGrid.Styles["partTime"];
                        break;
                    }
                case WorkTypeCode.FullTime:
                    {
                        row.Style = flexGrid.Styles["fullTime"];
                        break;
                    }
                case WorkTypeCode.Salaried:
                    {
                        row.Style = flexGrid.Styles["salary"];
                        break;
                    }
            }
        }

        /// <summary>
        /// Setups the styles.
        /// </summary>
        public void SetupStyles()
        {
            // Starts from a cleared style collection, then adds the four names that AddRecord
            // looks up. Color.FromArgb(int) reads alpha from the high byte, so 0xFFFF0000 gives
            // opaque red.
            flexGrid.Styles.Clear();
            if (null != m_presenter)
            {
                CellStyle style = flexGrid.Styles.Add("casual");
                style.BackColor = Color.FromArgb(m_presenter.CasualARGB);

                CellStyle styletwo = flexGrid.Styles.Add("partTime");
                styletwo.BackColor = Color.FromArgb(m_presenter.PartTimeARGB);

                CellStyle styleThree = flexGrid.Styles.Add("fullTime");
                styleThree.BackColor = Color.FromArgb(m_presenter.FullTimeARGB);

                CellStyle styleFour= flexGrid.Styles.Add("salary");
                styleFour.BackColor = Color.FromArgb(m_presenter.SalaryARGB);
            }
        }

        #endregion

        private bool IsVisible(Row row)
        {
            return m_presenter.IsVisible(row.UserData as EmployeeAvailabilityRecord);
        }

        #region Methods

        private void SetupGrid()
        {
            // Setting the column count to 0 and then to 10 throws away any existing columns, so
            // all ten start with default settings before the widths below are applied.
            flexGrid.Rows.Count = 0;
            flexGrid.AutoResize = false;
            flexGrid.Cols.Count = 0;
            flexGrid.Cols.Count = 10;
            flexGrid.BackColor = Color.White;

            // Built-in sorting is turned off; sorting happens only through flexGrid_MouseClick and
            // flexGrid_MouseDoubleClick, using custom comparers for three of the columns.
            flexGrid.AllowSorting = AllowSortingEnum.None;
            flexGrid.ScrollOptions = ScrollFlags.None;
            flexGrid.ScrollBars = ScrollBars.Both;

            // The header is added as an ordinary row and then turned into the single fixed row, so
            // data rows start at index 1. The header texts follow the column constants.
            flexGrid.AddItem(string.Empty, 
                "Employee", "Employee Type", "Wage Category", "Class/Age", 
                "Pref Hours", "Sched Hours", "Act Hours", "Wage Rate",
                "Unavailable Times");
            flexGrid.Rows.Fixed = 1;
            // This sets a floor on row height. A default of 17 becomes 20, and a default of 24
            // stays 24.
            flexGrid.Rows.DefaultSize = Math.Max(20, flexGrid.Rows.DefaultSize);
            flexGrid.Cols.Fixed = 0;

            flexGrid.Cols[SuitabilityColumn].Width = 30;
            flexGrid.Cols[EmployeeColumn].Width = 130;
            flexGrid.Cols[EmployeeTypeColumn].Width = 150;
            flexGrid.Cols[WageCategoryColumn].Width = 100;
            flexGrid.Cols[ClassificationAgeColumn].Width = 70;
            flexGrid.Cols[PreferredHoursColumn].Width = 80;
            flexGrid.Cols[ScheduledHoursColumn].Width = 80;
            flexGrid.Cols[ActualHoursColumn].Width = 80;
            flexGrid.Cols[WageRateColumn].Width = 90;
            flexGrid.Cols[UnavailableTimesColumn].Width = 300;
            
            //  setup grid styles
            if (null != m_presenter) SetupStyles();
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDisplayAll_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.DisplayAll = btnDisplayAll.Checked;
        }

        /// <summary>
        /// Currents the record.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <returns></returns>
        private EmployeeAvailabilityRecord CurrentRecord(int row)
        {
            // Row 0 is the header, so indexes below 1 give null. The caller then draws no
            // record-specific image.
            if (row >= 1) return flexGrid.Rows[row].UserData as EmployeeAvailabilityRecord;
            else return null;
        }

        /// <summary>
        /// Currents the record.
        /// </summary>
        /// <returns></returns>
        private EmployeeAvailabilityRecord CurrentRecord()
        {
            if (flexGrid.RowSel >= 1) return flexGrid.Rows[flexGrid.RowSel].UserData as EmployeeAvailabilityRecord;
            else return null;
        }

        /// <summary>
        /// Gets the index of the row.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns></returns>
        private int GetRowIndex(EmployeeAvailabilityRecord record)
        {
            // Rows are compared by reference on UserData. The result is -1 when no row holds the
            // record.
            int index = -1;

            foreach (Row row in flexGrid.Rows)
            {
                if (row.UserData == record)
                {
                    index = row.Index;
                    break;
                }
            }

            return index;
        }

        private void flexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The header cell of the suitability column uses the same image as a Valid row (key
            // "Ok3D.png"), marking the column.
            if (e.Row == 0)
            {
                if (e.Col == SuitabilityColumn)
                {
                    e.Style.ImageAlign = ImageAlignEnum.CenterCenter;
                    e.Image = imgList.Images[0];
                }
            }
            else
            {
                EmployeeAvailabilityRecord record = CurrentRecord(e.Row);
                if (record != null)
                {
                    if (e.Col == SuitabilityColumn)
                    {
                        e.Style.ImageAlign = ImageAlignEnum.CenterCenter;
                        // The image indexes follow the key order set in InitializeComponent. For
                        // example, AlreadyScheduled takes index 3, "Error.png". Several
                        // suitability values share one image, and any value not listed falls back
                        // to index 0.
                        switch (record.Suitability)
                        {
                            case EmployeeSuitability.Valid:
                                {
                                    e.Image = imgList.Images[0];
                                    break;
                                }
                            case EmployeeSuitability.PartiallyAvailable:
                                {
                                    e.Image = imgList.Images[1];
                                    break;
                                }
                            case EmployeeSuitability.EmployeeTypeIsDifferentWageMatches:
                            case EmployeeSuitability.EmployeeTypeIsDifferent:
                                {
                                    e.Image = imgList.Images[5];
                                    break;
                                }
                            case EmployeeSuitability.AlreadyScheduled:
                                {
                                    e.Image = imgList.Images[3];
                                    break;
                                }
                            case EmployeeSuitability.ConflictsWithCalendar:
                            case EmployeeSuitability.OnRDO:
                                {
                                    e.Image = imgList.Images[2];
                                    break;
                                }
                            case EmployeeSuitability.UnavailableInArea:
                            case EmployeeSuitability.EmployeeTypeInvalidInArea:
                                {
                                    e.Image = imgList.Images[4];
                                    break;
                                }
                            default:
                                {
                                    e.Image = imgList.Images[0];
                                    break;
                                }
                        }
                    }
                }
            }
        }

        private void flexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            string toolTip = string.Empty;
            // The mouse position is read from the grid rather than from the event arguments, to
            // decide which cell the tooltip belongs to.
            int col = flexGrid.MouseCol;
            int row = flexGrid.MouseRow;

            if (row == 0)
            {
                if (col == SuitabilityColumn) toolTip = "Employee Suitability";
            }
            else
            {
                EmployeeAvailabilityRecord record = CurrentRecord(row);

                if (col == SuitabilityColumn)
                {
                    switch (record.Suitability)
                    {
                        case EmployeeSuitability.Valid:
                            {
                                toolTip = "Valid Employee";
                                break;
                            }
                        case EmployeeSuitability.PartiallyAvailable:
                            {
                                toolTip = "Employee is only partially available (See Employee Availability)";
                                break;
                            }
                        case EmployeeSuitability.EmployeeTypeIsDifferentWageMatches:
                            {
                                toolTip = "Employee type is different but wage rates match";
                                break;
                            }
                        case EmployeeSuitability.EmployeeTypeIsDifferent:
                            {
                                toolTip = "Employee type is different and wage rates do not match";
                                break;
                            }
                        case EmployeeSuitability.AlreadyScheduled:
                            {
                                // This is the only suitability whose tooltip text comes from the
                                // presenter, using the record, instead of a fixed string.
                                toolTip = m_presenter.AlreadyScheduledToolTip(record);
                                break;
                            }
                        case EmployeeSuitability.ConflictsWithCalendar:
                            {
                                toolTip = "Conflicts with Employee Calendar";
                                break;
                            }
                        case EmployeeSuitability.OnRDO:
                            {
                                toolTip = "Employee is on a designated RDO";
                                break;
                            }
                        case EmployeeSuitability.UnavailableInArea:
                            {
                                toolTip = "Employee is unavailable in this Area";
                                break;
                            }
                        case EmployeeSuitability.EmployeeTypeInvalidInArea:
                            {
                                toolTip = "Employee Type is invalid in this Area";
                                break;
                            }
                    }
                }
            }
            // The tooltip is set on the whole grid control, so it is cleared whenever the mouse
            // enters a cell outside the suitability column. Otherwise an old suitability message
            // would keep showing.
            if (col == SuitabilityColumn)
                suitabilityTip.SetToolTip(flexGrid, toolTip);
            else 
                suitabilityTip.SetToolTip(flexGrid, string.Empty);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Every data row is reported to the presenter: rows that are selected and visible are
            // selected, and all others, including hidden selected rows, are deselected. The
            // button's designer DialogResult then closes the dialog with OK.
            foreach (Row row in flexGrid.Rows)
            {
                if (row.Index < flexGrid.Rows.Fixed) continue;

                if (row.Selected && row.Visible) 
                    DoSelectRecord(row.UserData as EmployeeAvailabilityRecord);
                else 
                    m_presenter.DeselectRecord(row.UserData as EmployeeAvailabilityRecord);
            }
        }

        /// <summary>
        /// Read only by AddRecord, so it must be set before rows are added.
        /// </summary>
        public bool CanViewFinancials { get; set; }

        private void DoSelectRecord(EmployeeAvailabilityRecord record)
        {
            m_presenter.SelectRecord(record);
            // In single-select mode, setting DialogResult closes the modal form once the current
            // handler returns. A loop in btnSelect_Click still finishes all its rows first.
            if (SingleSelectMode) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Read only by DoSelectRecord.
        /// </summary>
        public bool SingleSelectMode { get; set; }

        #endregion
        
        private RENDALOR.Configuration.IConfiguration formSettings;

        /// <summary>
        /// Handles the MouseDoubleClick event of the flexGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void flexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a data row selects that record. On the header row it resorts with
            // the default comparer, after the first click of the double-click has already run
            // flexGrid_MouseClick.
            int mouseRow = flexGrid.MouseRow;

            if (mouseRow >= flexGrid.Rows.Fixed)
            {
                Row row = flexGrid.Rows[mouseRow];
                DoSelectRecord(row.UserData as EmployeeAvailabilityRecord);
            }
            else
            {
                SortGrid();
            }

            this.Refresh();
        }

        private void flexGrid_MouseClick(object sender, MouseEventArgs e)
        {
            int mouseRow = flexGrid.MouseRow;

            // Only header clicks sort. Clicks on data rows are left to the grid's own list-box
            // selection.
            if (mouseRow < flexGrid.Rows.Fixed)  //  check if header was clicked
            {
                int mouseCol = flexGrid.MouseCol;
                // The direction toggles only when the clicked column is the current sort column
                // and is sorted ascending. For example, clicking column 1 twice gives ascending
                // and then descending, while clicking another column starts ascending again. The
                // flag is used only in the final branch; the three comparer sorts ignore it.
                Column col = flexGrid.SortColumn;
                SortFlags flag = SortFlags.Ascending;
                if (col != null)
                {
                    // if same column, reverse direction:
                    if (mouseCol == col.Index)
                    {
                        if ((col.Sort & SortFlags.Ascending) != 0)
                            flag = SortFlags.Descending;
                    }
                }
                // sort by different comparers
                if (mouseCol == SuitabilityColumn)
                    flexGrid.Sort(m_suitabilityComparer);
                else if (mouseCol == ActualHoursColumn)
                    flexGrid.Sort(m_actualsComparer);
                else if (mouseCol == ScheduledHoursColumn)
                    flexGrid.Sort(m_schedComparer);
                else
                    flexGrid.Sort(flag | SortFlags.IgnoreCase, mouseCol);
            }
        }

        private void EmployeeAvailabilityListView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These mirror the reads in the constructor. WindowState is stored as its integer
            // value so GetInt can restore it.
            formSettings.SetProperty("Height", this.Height);
            formSettings.SetProperty("Width", this.Width);
            formSettings.SetProperty("WindowState", (int)this.WindowState);
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            // The fonts are set on the grid's shared print parameters before printing, so they
            // also apply to later prints from the same grid.
            GridPrinter p = flexGrid.PrintParameters;
            Font f = FontHelper.HeaderSmall;
            p.HeaderFont = f;
            p.FooterFont = f;

            string documentName = "EmployeeAvailabilityList";
            string headerText = "Available Employees Listing";
            // The footer holds the time at which Print was clicked, and the page number is read
            // from the print parameters when the string is built.
            string footerText = String.Format("\tAs at {0:dd MMMM yyyy hh:mm tt}\tPage {1}", DateTime.Now, p.PageNumber.ToString());
            flexGrid.PrintGrid(documentName, PrintGridFlags.ShowPageSetupDialog, headerText, footerText);
        }

        private void flexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Cancelling every edit keeps the list read-only, even when the grid tries to start an
            // edit.
            e.Cancel = true;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns imgList. The grid and the other controls are children of the form
            // and are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeAvailabilityListView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnDisplayAll = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExit,
            this.toolStripSeparator1,
            this.toolPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 39);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolExit
            // 
            this.toolExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExit.Image = global::WorkforceManagement.Properties.Resources.exit;
            this.toolExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new System.Drawing.Size(36, 36);
            this.toolExit.Text = "Exit";
            this.toolExit.Click += new System.EventHandler(this.toolExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = global::WorkforceManagement.Properties.Resources.print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Print List";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnDisplayAll);
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 524);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(784, 40);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnDisplayAll
            // 
            this.btnDisplayAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisplayAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnDisplayAll.Location = new System.Drawing.Point(508, 6);
            this.btnDisplayAll.Name = "btnDisplayAll";
            this.btnDisplayAll.Size = new System.Drawing.Size(75, 23);
            this.btnDisplayAll.TabIndex = 3;
            this.btnDisplayAll.Text = "D&isplay All";
            this.btnDisplayAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDisplayAll.UseVisualStyleBackColor = true;
            this.btnDisplayAll.CheckedChanged += new System.EventHandler(this.btnDisplayAll_CheckedChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(616, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(697, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 39);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(784, 485);
            this.pnlGrid.TabIndex = 1;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Ok3D.png");
            this.imgList.Images.SetKeyName(1, "Exclamation.png");
            this.imgList.Images.SetKeyName(2, "Cancel.png");
            this.imgList.Images.SetKeyName(3, "Error.png");
            this.imgList.Images.SetKeyName(4, "ErrorDisable.png");
            this.imgList.Images.SetKeyName(5, "FlagRed.png");
            // 
            // EmployeeAvailabilityListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.toolStrip1);
            this.Name = "EmployeeAvailabilityListView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Available Employees Listing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmployeeAvailabilityListView_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ToolStrip toolStrip1;
        private ToolStripButton toolExit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolPrint;
        private Panel pnlButtons;
        private Panel pnlGrid;
        /// <summary>
        /// The designer gives this button DialogResult.OK, so clicking it both runs btnSelect_Click
        /// and closes the dialog.
        /// </summary>
        private Button btnSelect;
        private Button btnClose;
        /// <summary>
        /// A CheckBox drawn as a toggle button. Its checked state feeds the presenter's DisplayAll
        /// flag, which SelectRecord reads.
        /// </summary>
        private CheckBox btnDisplayAll;
        /// <summary>
        /// The image order set in InitializeComponent must match the indexes used in
        /// flexGrid_OwnerDrawCell.
        /// </summary>
        private ImageList imgList;

        #endregion
    }
}
