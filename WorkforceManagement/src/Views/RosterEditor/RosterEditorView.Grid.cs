/*
 * Drives the roster editor form's employee grid and its day-of-week and timeline controls. It also
 * routes keyboard shortcuts, double-clicks and toolbar commands to the roster presenter in
 * m_presenter. SetupGrid builds the flexGrid columns, header rows and named cell styles. Later
 * code relies on those style names and column constants, so SetupGrid must run before SetCellStyle
 * or OwnerDrawCell touch the grid. SetRosterRange fills the timeline layer of grid_presenter with
 * one header cell per hour, and grid_presenter also supplies the row selection used by
 * DeleteSelected and SelectAll. The last grid row is treated as the sundries row throughout, and
 * typed digits build up m_workingHours as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Select;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Manager;
using Workforce.Model.RosterEditor;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Controls.Grid;
using WorkforceManagement.Views.Filter;
using WorkforceManagement.Views.RosterWarnings;
using WorkforceUpgrade;

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView : Form, IRosterEditorView
    {
        #region " Event Handlers "
        
        private void employeeTypePicker_selectedValueChanged(object sender, EventArgs e)
        {
            if (employeeTypePicker.SelectedItem != null)
            {
                // Items in the picker are KeyValuePair<string, EmployeeType>, so the cast throws
                // if anything else is ever added. Only the EmployeeType value is passed on,
                // together with the payroll detail of the current grid row.
                var item = (KeyValuePair<string, EmployeeType>)employeeTypePicker.SelectedItem;
                m_presenter.SelectEmployeeType(GetSelectedPayrollDetail(), item.Value);
            }
        }

        private void flexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The row selection column is fully owner-drawn: only the border is painted by the
            // grid, and the selected data row gets a highlight fill in place of its content.
            if (e.Col == RowSelectionColumn)
            {
                e.DrawCell(DrawCellFlags.Border);

                // Fixed rows are excluded so the two header rows never show the highlight, even
                // when RowSel points at one of them.
                if (e.Row == flexGrid.RowSel && e.Row >= flexGrid.Rows.Fixed)
                {
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
                }
                
                // Marking the event handled stops the grid from drawing its default content over
                // the border and highlight.
                e.Handled = true;
            }
            else if (e.Col == EmployeeColumn)
            {
                // Rows without a PayrollDetail in UserData, such as the header rows, fall through
                // and draw normally.
                PayrollDetail payrollDetail = flexGrid.Rows[e.Row].UserData as PayrollDetail;

                if (payrollDetail != null)
                {
                    // The indicator image is shown when the day has notes or falls on the
                    // employee's birthday. Handled stays false here, so the grid still draws the
                    // cell text with the image aligned as set in SetupGrid.
                    if (!string.IsNullOrEmpty(payrollDetail.PayrollDate.Notes) || payrollDetail.PayrollDate.IsEmployeeBirthday())
                    {
                        e.Image = Properties.Resources.roster_indicator;
                    }
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Gets or sets if the roster active button is visible. 
        /// </summary>
        public bool IsActivateCommandVisible
        {
            get { return this.toolActivateRoster.Visible; }
            set { this.toolActivateRoster.Visible = value; }
        }

        public bool IsFindCommandVisible
        {
            get { return this.toolFindRoster.Visible; }
            set { this.toolFindRoster.Visible = value; }
        }

        public bool IsReportsCommandVisible
        {
            get { return this.toolReports.Visible; }
            set { this.toolReports.Visible = value; }
        }

        public bool IsEmployeeCalendarCommandVisible
        {
            get { return this.toolCalendarEmployee.Visible; }
            set { this.toolCalendarEmployee.Visible = value; }
        }

        public bool IsPublicCalendarCommandVisible
        {
            get { return this.toolPublicCalendar.Visible; }
            set { this.toolPublicCalendar.Visible = value; }
        }

        public bool IsDeactivateCommandVisible
        {
            get { return this.toolDeactivateRoster.Visible; }
            set { this.toolDeactivateRoster.Visible = value; }
        }

        /// <summary>
        /// Gets or sets if the roster completed button is visible. 
        /// </summary>
        public bool IsCompleteCommandVisible
        {
            get { return this.toolCompleteRoster.Visible; }
            set { this.toolCompleteRoster.Visible = value; }
        }

        #region " IRosterEditorView members "
        public void SetWageCostPercentDay(decimal wageCostPercent)
        {
            // The "0.00%" format multiplies by 100, so a value of 0.1234 displays as "(DAY)
            // 12.34%".
            txtWageCostDayPercent.Text = string.Format("(DAY) {0:0.00%}", wageCostPercent);
        }
        public void SetWageCostPercentWeek(decimal wageCostPercent)
        {
            txtWageCostWeekPercent.Text = string.Format("(WK) {0:0.00%}", wageCostPercent);
        }
        public void SetWageCostDay(decimal wageCost)
        {
            // The "c" format uses the current culture's currency symbol and decimal places.
            txtWageCostDay.Text = string.Format("(DAY) {0:c}", wageCost);
        }
        public void SetWageCostWeek(decimal wageCost)
        {
            txtWageCostWeek.Text = string.Format("(WK) {0:c}", wageCost);
        }

        public void SetRevenueDay(decimal revenue)
        {
            txtRevenueDay.Text = string.Format("(DAY) {0:c}", revenue);
        }

        public void SetRevenueWeek(decimal revenue)
        {
            txtRevenueWeek.Text = string.Format("(WK) {0:c}", revenue);
        }

        public void SetRosterTitle(string title)
        {
            this.Text = title;
        }

        public void SetRosterCaption(string caption)
        {
            lblCaption.Text = caption;
        }

        public void SetRosterCaptionForeColour(int argb)
        {
            // The int is a packed ARGB value, so the alpha byte must be set or the caption text is
            // transparent.
            lblCaption.ForeColor = System.Drawing.Color.FromArgb(argb);
        }

        public void SetRosterHeader(string description)
        {
            lblRosterHeader.Text = description;
        }

        public void SetRosterHeaderDescription(string description)
        {
            lblRosterHeaderDescription.Text = description;
            // The description label is hidden when the text is null or empty, so no blank space
            // remains in the header.
            lblRosterHeaderDescription.Visible = !string.IsNullOrEmpty(description);
        }
        #endregion
        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys F2 to F10 map to the scheduling commands. Delete and Insert act on
            // rows, digits and the decimal point build up m_workingHours, and every other key is
            // ignored.
            if (e.KeyCode == Keys.F2)
            {
                ScheduleAsWorked();
            }
            else if (e.KeyCode == Keys.F3)
            {
                ScheduleAsBreak();
            }
            else if (e.KeyCode == Keys.F4)
            {
                ScheduleAsNotWorked();
            }
            else if (e.KeyCode == Keys.F5)
            {
                ClearDay();
            }
            else if (e.KeyCode == Keys.F6)
            {
                MoveWorkedTimeOut();
            }
            else if (e.KeyCode == Keys.F7)
            {
                MoveBreakTimeOut();
            }
            else if (e.KeyCode == Keys.F8)
            {
                MoveWorkedTimeIn();
            }
            else if (e.KeyCode == Keys.F9)
            {
                MoveBreakTimeIn();
            }
            else if (e.KeyCode == Keys.F10)
            {
                NotWorked();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteSelected();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                Insert();
            }
            else if (GetKeyValue(e.KeyValue) != -1)
            {
                int keyValue = GetKeyValue(e.KeyValue);

                // Resetting the timer on each keystroke lets a number of several digits be typed
                // before m_workingHours is consumed elsewhere.
                ResetTimer();

                // Digits are appended as text, not added arithmetically. For example, typing 7
                // then 5 turns an empty m_workingHours into "75".
                m_workingHours = m_workingHours + keyValue;
            }
            else if ((e.KeyCode == Keys.Decimal) || (e.KeyCode == Keys.OemPeriod))
            {
                // Only the first decimal point is accepted. For example, typing 7, ".", 5, "."
                // yields "7.5", and the second point is dropped without resetting the timer.
                if (m_workingHours.IndexOf(".") < 0)
                {
                    ResetTimer();

                    m_workingHours += ".";
                }
            }
        }

        /// <summary>
        /// Returns the value that denotes a number key on the keyboard, including those
        /// on the number pad.
        /// </summary>
        private int GetKeyValue(int keyValue)
        {
            // Windows key codes 96 to 105 are the number pad keys NumPad0 to NumPad9, and 48 to 57
            // are the top-row keys D0 to D9. For example, NumPad7 (103) maps to 7 and D3 (51) maps
            // to 3, while any other code returns -1.
            int returnValue = -1;

            if ((keyValue >= 96) && (keyValue <= 105))
            {
                returnValue = (keyValue - 96);
            }
            else if ((keyValue >= 48) && (keyValue <= 57))
            {
                returnValue = (keyValue - 48);
            }

            return returnValue;
        }

        private void view_OnRowIndexChange(object source, int newRowIndex)
        {
            // Indices outside the grid's rows are ignored, so a stale index from the other view
            // cannot move the selection out of range.
            if (newRowIndex < flexGrid.Rows.Count && newRowIndex >= 0)
            {
                // Selecting the row at the selection column keeps the grid's current row in step
                // with the view that raised the change.
                flexGrid.Select(newRowIndex, RowSelectionColumn);
            }
        }

        private void flexGrid_RowColChange(object sender, EventArgs e)
        {
            // The last row is the sundries row, which has no payroll detail of its own, so the
            // per-row controls are disabled while it is selected.
            if (flexGrid.RowSel == flexGrid.Rows.Count - 1)
            {
                SetPayrollDetailControlState(false);
            }
            else
            {
                SetPayrollDetailControlState(true);
            }
            
            // Invalidating forces OwnerDrawCell to run again, so the highlight moves to the newly
            // selected row in the selection column.
            flexGrid.Invalidate();
        }

        public bool Show()
        {
            // The financial group box and menu items are shown or hidden before the dialog opens,
            // because ShowDialog blocks until the form closes.
            gbxCostingsVRevenue.Visible = ViewRosterFinancials;
            rosterCostsSummaryToolStripMenuItem.Visible = ViewRosterFinancials;
            rosterCostStatusToolStripMenuItem.Visible = ViewRosterFinancials;
            // The result is true only when the dialog closes with OK; Cancel or closing the window
            // gives false.
            return this.ShowDialog() == DialogResult.OK;
        }
        
        #region " Toolbar Commands "
        
        private void ChangeSundries()
        {
            PayrollDetail selectedRow = GetSelectedPayrollDetail();

            // Prompt the user to save the roster first, save it, and only then continue to add the wage adjustment.
            if (RequiresSave)
            {
                 DialogResult result = MessageBox.Show("Save changes to this roster before adjusting wage?", 
                               "Pleaes choose",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Only a Yes answer saves and continues, while No and Cancel both abandon the wage
                // adjustment. So with unsaved changes a sundry is never added to an unsaved
                // roster.
                if(result == DialogResult.Yes)
                {
                    m_presenter.Save();
                }     
                else
                {
                    return;
                }

            }

            if (selectedRow != null)
            {
                BaseDBManager db = new BaseDBManager();

                RENDALORSelect select = new RENDALORSelect();
                
                select.Connection = db.GetConnection();
                // The lookup lists EmployeeTypePenalty rows, joined to Penalty and on to
                // PenaltyType, so the columns shown come from the joined tables.
                select.Caption = string.Format("Wage Adjustments for '{0}' Listing", selectedRow.PayrollDate.PayrollEmployee.Employee);
                select.Description = "Wage Adjustments";
                select.AllowMultiSelect = false;
                select.PrimaryTable = "EmployeeTypePenalty";

                var penaltyFilter = new SQLFilterField();
                penaltyFilter.Id = 0;
                penaltyFilter.Description = "Description";
                penaltyFilter.MinimumFixedLength = 10;
                penaltyFilter.FixedLength = 30;
                penaltyFilter.FieldType = DbType.String;
                penaltyFilter.DbField = "Description";
                penaltyFilter.DbTable = "Penalty";
                penaltyFilter.Visible = true;
                select.Fields.Add(penaltyFilter);

                var penaltyTypeFilter = new SQLFilterField();
                penaltyTypeFilter.Id = 1;
                penaltyTypeFilter.Description = "Penalty Type";
                penaltyTypeFilter.MinimumFixedLength = 10;
                penaltyTypeFilter.FixedLength = 30;
                penaltyTypeFilter.FieldType = DbType.String;
                penaltyTypeFilter.DbField = "Description";
                penaltyTypeFilter.DbTable = "PenaltyType";
                penaltyTypeFilter.Visible = true;
                select.Fields.Add(penaltyTypeFilter);

                // The hidden Id field is the default field, and its value is what gets read back
                // from each selected record as a Guid.
                var auto = new SQLFilterField();
                auto.Id = 2;
                auto.Name = "Id";
                auto.Visible = false;
                auto.FieldType = DbType.Guid;
                auto.DbField = "Id";
                auto.DbTable = "Penalty";
                auto.IsDefaultField = true;
                select.Fields.Add(auto);

                SQLJoinItem join = new SQLJoinItem();
                join.Table1 = "Penalty";
                join.Table2 = "EmployeeTypePenalty";
                join.Field1 = "Id";
                join.Field2 = "PenaltyId";
                join.JoinType = SQLJoinType.Left;
                select.Joins.Add(join);

                SQLJoinItem join1 = new SQLJoinItem();
                join1.Table1 = "PenaltyType";
                join1.Table2 = "Penalty";
                join1.Field1 = "Id";
                join1.Field2 = "PenaltyTypeId";
                join1.JoinType = SQLJoinType.Left;
                select.Joins.Add(join1);

                // The list is limited to penalties configured for the selected row's employee type
                // and to the penalty type classifications listed.
                select.WhereClause.Add("EmployeeTypeId= '" + selectedRow.EmployeeTypeId + "'");
                select.WhereClause.Add("PenaltyType.Classification IN (3,9)");
                select.OrderBy.Add("Penalty.Description ASC");

                RENDALORSelectPresenter presenter = IoC.Resolve<RENDALORSelectPresenter>();
                presenter.AttachModel(select);

                if (presenter.Display())
                {
                    if (select.SelectedRecords.Count != 0)
                    {
                        // Each selected record is added as a sundry for the selected row. With
                        // AllowMultiSelect false this normally runs once.
                        foreach (SQLFilterResult record in select.SelectedRecords)
                        {
                            m_presenter.AddRosterSundry(selectedRow, (Guid)record.FieldByName("Id").Value);
                        }

                        // The bottom row is the sundries row from SundriesRow, so this styles its
                        // employee cell in red bold underline to show that sundries exist.
                        flexGrid.SetCellStyle(flexGrid.Rows.Count - 1, EmployeeColumn, "SundriesExist");
                        
                    }
                }
            }
        }

        private void ChangeDutyCode()
        {
            PayrollDetail selectedRow = GetSelectedPayrollDetail();

            if (selectedRow != null)
            {
                // The prompt view needs the full chain from detail to employee. If any link is
                // null, the generic duty list without employee filtering is used.
                if (selectedRow.PayrollDate != null &&
                   selectedRow.PayrollDate.PayrollEmployee != null &&
                   selectedRow.PayrollDate.PayrollEmployee.Employee != null)
                {

                    using (Views.DutyCodePrompt.DutyCodePromptView duty = new Views.DutyCodePrompt.DutyCodePromptView(selectedRow))
                    {
                        if (duty.ShowDialog() == DialogResult.OK)
                        {
                            // A cleared prompt removes the duty code by passing null reference and
                            // classification. An OK with nothing selected changes nothing.
                            if (duty.IsCleared)
                            {
                                m_presenter.SetDutyCode(GetSelectedPayrollDetail(), null, null);
                            }
                            else
                            {
                                EmployeeClassificationDefault result = duty.Selected;
                                if (result != null)
                                {
                                    m_presenter.SetDutyCode(GetSelectedPayrollDetail(), result.Reference, result.Classification);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Call default which allows user to select all duty codes. 
                    SelectDutyCodeNoEmployee();
                }
            }
        }

        private void SelectDutyCodeNoEmployee()
        {
            BaseDBManager db = new BaseDBManager();

            RENDALORSelect select = new RENDALORSelect();
            select.Connection = db.GetConnection();
            select.Caption = "Select Duty";
            select.Description = "Select Duty";
            // Multi-select is allowed in the lookup, but only the first selected record is
            // applied.
            select.AllowMultiSelect = true;
            select.PrimaryTable = "Code";

            var licenceFilter = new SQLFilterField();
            licenceFilter.Id = 0;
            licenceFilter.Description = "Description";
            licenceFilter.MinimumFixedLength = 10;
            licenceFilter.FixedLength = 30;
            licenceFilter.FieldType = DbType.String;
            licenceFilter.DbField = "Description";
            licenceFilter.DbTable = "Code";
            licenceFilter.Visible = true;
            select.Fields.Add(licenceFilter);

            var auto = new SQLFilterField();
            auto.Id = 2;
            auto.Name = "Id";
            auto.Visible = false;
            auto.FieldType = DbType.Guid;
            auto.DbField = "Id";
            auto.DbTable = "Code";
            auto.IsDefaultField = true;
            select.Fields.Add(auto);

            // Only codes under the duty master code are listed.
            select.WhereClause.Add("CodesMasterId='" + DutyCode.MasterCode.ToString() + "'");

            RENDALORSelectPresenter presenter = IoC.Resolve<RENDALORSelectPresenter>();
            presenter.AttachModel(select);

            if (presenter.Display())
            {
                if (select.SelectedRecords.Count != 0)
                {
                    SQLFilterResult record = select.SelectedRecords[0];

                    // The duty code is built from the record's Id and Description, and no
                    // classification is passed because none is known without an employee.
                    m_presenter.SetDutyCode(GetSelectedPayrollDetail(),
                            new BaseCode((Guid)record.FieldByName("Id").Value, record.FieldByName("Description").Value.ToString(), false),
                            null);
                }
            }
        }

        private void DeleteSelected()
        {
            // The delete button's enabled state decides the mode: enabled means row deletion,
            // disabled means clearing the duty code when the Duty column is selected.
            if (toolDeleteRow.Enabled)
            {
                int lastSelection = grid_presenter.Selection.RowEnd;
                // Rows are visited from the bottom of the selection up, so removing a row never
                // shifts the indices of rows above that are still to be visited.
                for (int row = grid_presenter.Selection.RowEnd; row >= grid_presenter.Selection.RowStart; row--)
                {
                    PayrollDetail selectedRow = GetSelectedPayrollDetail(row);

                    m_presenter.RemovePayroll(selectedRow);
                    // Disabling the button here means another Delete press falls into the
                    // duty-clearing branch until something enables the button again.
                    toolDeleteRow.Enabled = false;

                    // If the removal leaves the selection on the sundries row, the per-row
                    // controls are disabled as in flexGrid_RowColChange.
                    if (flexGrid.RowSel == flexGrid.Rows.Count - 1)
                    {
                        SetPayrollDetailControlState(false);
                    }
                }
            }
            else
            {
                if (flexGrid.ColSel == DutyColumn)
                {
                    m_presenter.SetDutyCode(GetSelectedPayrollDetail(), null, null);
                }
            }
        }
        
        #endregion

        #region " Grid Routines "
        private void SetupTabPages(DateTime rosterStart)
        {
            DateTime day = rosterStart;

            // Seven buttons are labelled with consecutive day names starting at rosterStart. For
            // example, a Wednesday start gives Wednesday through Tuesday.
            for (int count = 0; count < 7; count++)
            {
                buttons[count].Text = day.DayOfWeek.ToString();
                // The Tag keeps the full DateTime and is compared by ChangeDayOfWeek, so the dates
                // passed there must match these values exactly, time of day included.
                buttons[count].Tag = day;

                day = day.AddDays(1);
            }
        }

        public void ChangeDayOfWeek(DateTime date)
        {
            // Layout is suspended around the button restyling to avoid repeated relayouts, and the
            // finally block resumes it even if a cast fails.
            this.SuspendLayout();
            panel5.SuspendLayout();
            splitContainer1.SuspendLayout();

            try
            {
                for (int count = 0; count < 7; count++)
                {
                    Button button = buttons[count];

                    // Only the button whose tagged date equals date is highlighted, and every
                    // other button gets the normal system colours back. If no tag matches, no
                    // button is highlighted.
                    if (button.Tag != null && (DateTime)button.Tag == date)
                    {
                        button.BackColor = System.Drawing.Color.MidnightBlue;
                        button.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        button.BackColor = System.Drawing.SystemColors.Control;
                        button.ForeColor = System.Drawing.SystemColors.ControlText;
                        button.UseVisualStyleBackColor = true;
                    }
                }

                // The companion view's row height is set to the grid's default row size so their
                // rows line up.
                view.RowHeight = flexGrid.Rows.DefaultSize;
            }
            finally
            {
                splitContainer1.ResumeLayout(false);
                panel5.ResumeLayout();
                this.ResumeLayout(false);
            }
        }

        public void SetRosterRange(DateTime rosterStart, DateTime rosterEnd, DateTime areaStartTime, int operationalMinutes)
        {
            m_startTime = areaStartTime;

            // The end time is operationalMinutes after the area start. For example, a 06:00 start
            // with 150 minutes ends at 08:30.
            m_endTime = areaStartTime.AddMinutes(operationalMinutes);

            SetupTabPages(rosterStart);

            ILayer layer = grid_presenter.CurrentLayer();

            // The timeline layer has one column per operational minute, so 150 minutes gives 150
            // columns.
            layer.NumberOfColumns = (int)(m_endTime - m_startTime).TotalMinutes;
            
            // New timeline layer
            DateTime shiftStart = m_startTime;
            int count = 0;
            // One header cell is added per hour, starting at the area start, with count tracking
            // the cell's first minute column. For 06:00 to 08:30 the cells are labelled 06:00,
            // 07:00 and 08:00 and start at columns 0, 60 and 120. The loop stops once shiftStart
            // reaches 09:00.
            while (shiftStart < m_endTime) 
            {
                int startMinute = count;

                Cell hour = new Cell(shiftStart.ToShortTimeString(), 0, startMinute, startMinute + 60);
                hour.FontColour = System.Drawing.Color.White;
                hour.BackColour = System.Drawing.SystemColors.ButtonFace;
                layer.AddCell(hour);

                shiftStart = shiftStart.AddHours(1);
                count = count + 60;
            }
        }

        /// <summary>
        /// Sets the required grid control configuration.
        /// </summary>
        /// <param name="initialising">Flag to indicate if the construction of the control is taking place.</param>
        private void SetupGrid(bool initialising)
        {
            // Clearing rows and columns first lets this method rebuild the grid from scratch when
            // called again. Resetting the column count to zero before setting ten discards any
            // earlier column settings.
            flexGrid.Rows.Count = 0;
            flexGrid.AutoResize = false;
            flexGrid.Cols.Count = 0;
            flexGrid.Cols.Count = 10;
            flexGrid.BackColor = System.Drawing.Color.White;

            flexGrid.AllowSorting = AllowSortingEnum.None;
            flexGrid.ScrollOptions = ScrollFlags.DelayedScroll;
            flexGrid.ScrollBars = ScrollBars.Horizontal;

            // The two AddItem calls create the two header rows, with "Hours" over "Shift/Week" in
            // the last column, and Rows.Fixed = 2 then makes both of them fixed.
            flexGrid.AddItem(new object[] { string.Empty, "Employee", "Employee Type", "Wage Rate", "Class/Age", "$Hour", "Duty", "W", "$", "Hours" });
            flexGrid.AddItem(new object[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "Shift/Week" });
            
            flexGrid.Rows.Fixed = 2;
            flexGrid.Cols.Fixed = 1;

            // The default widths are stored in m_colWidths, and EnforceColumnWidth replaces each
            // with a saved width if one exists. The selection column always uses its default of
            // 10.
            m_colWidths[RowSelectionColumn] = 10;
            m_colWidths[EmployeeColumn] = 130;
            m_colWidths[EmployeeTypeColumn] = 100;
            m_colWidths[WageRateColumn] = 100;
            m_colWidths[ClassificationColumn] = 100;
            m_colWidths[PerHourColumn] = 100;
            m_colWidths[DutyColumn] = 100;
            m_colWidths[WarningColumn] = 15;
            m_colWidths[PayBreakdownColumn] = 50;
            m_colWidths[HourBreakdownColumn] = 70;

            flexGrid.Cols[RowSelectionColumn].Width =           m_colWidths[RowSelectionColumn]; 
            flexGrid.Cols[EmployeeColumn].Width =               EnforceColumnWidth("EmployeeColumnWidth", m_colWidths[EmployeeColumn]);
            flexGrid.Cols[EmployeeTypeColumn].Width =           EnforceColumnWidth("EmployeeTypeColumnWidth", m_colWidths[EmployeeTypeColumn]);
            flexGrid.Cols[WageRateColumn].Width =               EnforceColumnWidth("WageRateColumnWidth", m_colWidths[WageRateColumn]);
            flexGrid.Cols[ClassificationColumn].Width =         EnforceColumnWidth("ClassificationColumnWidth", m_colWidths[ClassificationColumn]);
            flexGrid.Cols[PerHourColumn].Width =                EnforceColumnWidth("PerHourColumnWidth", m_colWidths[PerHourColumn]);
            flexGrid.Cols[DutyColumn].Width =                   EnforceColumnWidth("DutyColumnWidth", m_colWidths[DutyColumn]);
            flexGrid.Cols[WarningColumn].Width =                EnforceColumnWidth("WarningColumnWidth", m_colWidths[WarningColumn]);
            flexGrid.Cols[PayBreakdownColumn].Width =           EnforceColumnWidth("PayBreakdownColumnWidth", m_colWidths[PayBreakdownColumn]);
            flexGrid.Cols[HourBreakdownColumn].Width =          EnforceColumnWidth("HourBreakdownColumnWidth", m_colWidths[HourBreakdownColumn]); 

            // Editing is turned off for every column, and only selected columns are switched back
            // on below.
            for (int column = 0; column < flexGrid.Cols.Count; column++)
            {
                flexGrid.Cols[column].AllowEditing = false;
            }

            // Templates allow the employee type and classification to be edited in the grid,
            // because no employee is assigned.
            if (m_status == RosterStatus.Template)
            {
                flexGrid.Cols[EmployeeTypeColumn].AllowEditing = true;
                flexGrid.Cols[ClassificationColumn].AllowEditing = true;
            }

            CellStyle normalStyle = flexGrid.Styles.Add("Normal");

            CellStyle cellButtonStyle = flexGrid.Styles.Add("CellButton");
            // A ComboList of "..." makes the grid show an ellipsis button in cells that use this
            // style.
            cellButtonStyle.ComboList = "...";

            CellStyle shiftEmployeeTypeStyle = flexGrid.Styles.Add("ShiftEmployeeType");
            shiftEmployeeTypeStyle.ForeColor = System.Drawing.Color.Red;

            CellStyle penaltyPaidStyle = flexGrid.Styles.Add("PenaltyPaid");
            penaltyPaidStyle.BackColor = System.Drawing.Color.Red;
            penaltyPaidStyle.ForeColor = System.Drawing.Color.Black;

            CellStyle totalsRowStyle = flexGrid.Styles.Add("TotalsRow");
            totalsRowStyle.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            
            CellStyle sundriesExistStyle = flexGrid.Styles.Add("SundriesExist");
            sundriesExistStyle.ForeColor = System.Drawing.Color.Red;
            sundriesExistStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);

            CellStyle sundriesDefaultStyle = flexGrid.Styles.Add("SundriesDefault");
            sundriesDefaultStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Underline);

            SetPayrollDetailControlState(false);

            // The Employee column is hidden for templates, since template rows have no employee.
            if (m_status == RosterStatus.Template)
            {
                flexGrid.Cols[EmployeeColumn].Visible = false;
            }
            else
            {
                flexGrid.Cols[EmployeeColumn].Visible = true;
            }

            // Duty and Employee are made editable only to show their ellipsis buttons, so they are
            // enabled even when the roster is a template.
            flexGrid.Cols[DutyColumn].AllowEditing = true;
            flexGrid.Cols[DutyColumn].ComboList = "...";
            flexGrid.Cols[EmployeeColumn].AllowEditing = true;
            flexGrid.Cols[EmployeeColumn].ComboList = "...";
            flexGrid.Cols[EmployeeColumn].ImageAlign = ImageAlignEnum.RightTop;

            // On first setup the extra-details flag is restored from the form's saved settings
            // into the presenter. Later rebuilds reapply the presenter's current flag, and details
            // stay hidden while there is no presenter.
            if (initialising)
            {
                if (m_presenter == null)
                {
                    ShowExtraDetails(false);
                }
                else
                {
                    m_presenter.DisplayingExtraDetails = formStorage.GetBoolean("DisplayExtraDetails", false);
                }
            }
            else
            {
                if (m_presenter == null)
                {
                    ShowExtraDetails(false);
                }
                else
                {
                    ShowExtraDetails(m_presenter.DisplayingExtraDetails);
                }
            }
        }

        private int EnforceColumnWidth(string configKey, int defaultSize)
        {
            // A saved width of 0, which is also what a missing key returns, means use the default.
            // Anything from 1 to 5, or negative, is raised to 5 so a column can never shrink out
            // of reach. For example, 0 gives the default 130 for the employee column, 3 gives 5
            // and 220 gives 220.
            int width = formStorage.GetInt(configKey, 0);

            if (width == 0)
                return defaultSize;
            else if (width <= 5)
                return 5;
            else
                return width;
        }
        
        private void HandleCellDoubleClick(int column, int row)
        {
            // Double-clicks on the two header rows do nothing.
            if (row >= flexGrid.Rows.Fixed)
            {
                // The Duty column on the sundries row is ignored, since that row has no duty of
                // its own.
                if ((column == DutyColumn) && (row != SundriesRow()))
                {
                    ChangeDutyCode();
                }
                else if (column == EmployeeColumn)
                {
                    // On the sundries row the Employee column opens the sundries list; on other
                    // rows it opens employee selection for that row's payroll detail.
                    if (row == SundriesRow())
                    {
                        DisplaySundries();
                    }
                    else
                    {
                        PayrollDetail payrollDetail = GetSelectedPayrollDetail();

                        AddEmployee(payrollDetail);
                    }
                }
                else if (column == PayBreakdownColumn)
                {
                    // The breakdown tooltips are placed at the mouse's current screen position,
                    // not at the cell bounds.
                    DisplaySelectedRosterToolTip(Control.MousePosition.X, Control.MousePosition.Y);
                }
                else if (column == WarningColumn)
                {
                    DisplayWarningToolTip(Control.MousePosition.X, Control.MousePosition.Y);
                }
                else if (column == HourBreakdownColumn)
                {
                    DisplaySelectedWorkTimeToolTip(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        
        private void flexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MouseCol and MouseRow give the cell under the pointer, which can differ from the
            // selected cell.
            HandleCellDoubleClick(flexGrid.MouseCol, flexGrid.MouseRow);
        }

        private int SundriesRow()
        {
            // The sundries row is always the last grid row, so its index shifts whenever rows are
            // added or removed.
            return flexGrid.Rows.Count - 1;
        }

        private void SelectAll()
        {
            grid_presenter.SelectAll();
            // The per-row controls are disabled after selecting all, because they act on a single
            // payroll detail.
            SetPayrollDetailControlState(false);
        }
        
        #endregion
    }
}
