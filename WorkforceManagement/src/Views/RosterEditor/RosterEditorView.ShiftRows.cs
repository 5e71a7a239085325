/*
 * Manages the shift rows of the roster editor. A FlexGrid lists one row per payroll detail,
 * showing the employee or employee type, classification, rates, duty, pay and hours. A parallel
 * timeline grid draws each shift and its breaks as cells measured in minutes from m_startTime.
 * Detail rows are inserted above the Sundries totals row, and each grid row added or removed is
 * mirrored in the timeline through grid_presenter at the same index, so row numbers stay aligned
 * between the two. Mouse presses select rows, start drags of one shift or the whole day, or switch
 * sorting through m_presenter, which AttachPresenter sets and most other methods rely on. Callers
 * wrap bulk changes in BeginUpdate and EndUpdate so the grid is not redrawn row by row.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Select;
using MonthCalendar;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Extensions;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Data;
using Workforce.Views;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Views.Reports;
using WorkforceManagement.Properties;
using WorkforceManagement.Reports;

#endregion

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView : Form, IRosterEditorView
    {


        private void flexGrid_MouseDown(object sender, MouseEventArgs e)
        {
            //associate the proper presenter based on the row clicked
            if (grid_presenter != null)
            {
                // Every press starts without the whole-day drag flag and with Delete disabled;
                // only the branches that select rows turn Delete back on.
                m_dragEntireDay = false;
                toolDeleteRow.Enabled = false;

                var mouseCol = flexGrid.MouseCol;
                var mouseRow = flexGrid.MouseRow;

                // A right press on the row selector column opens the selection context menu
                // instead of selecting.
                if (mouseCol == RowSelectionColumn && e.Button == MouseButtons.Right)
                {
                    //handle right click on row selector
                    DisplaySelectionMenu();
                }
                else if (mouseCol == RowSelectionColumn && mouseRow < flexGrid.Rows.Fixed)
                {
                    // A press on the fixed header cell of the selector column selects every row
                    // and drags an empty PayrollDetail, with m_dragEntireDay set to mark that the
                    // whole day is being dragged. DoDragDrop blocks until the drop finishes, so
                    // Delete is enabled only after the drag ends.
                    SelectAll();
                    m_dragEntireDay = true;
                    flexGrid.DoDragDrop(new PayrollDetail(), DragDropEffects.All);
                    toolDeleteRow.Enabled = true;
                }
                else if (mouseRow == 0 && mouseCol == EmployeeColumn)
                {
                    //sorting by employee?
                    if (m_presenter.SortByEmployee)
                    {
                        // Clicking the employee header while already sorted by employee reverses
                        // the order; otherwise it switches the sort to employee. Refresh then
                        // redraws the rows in the new order.
                        m_presenter.ToggleSortOrder();
                    }
                    else
                    {
                        m_presenter.SortByEmployee = true;
                    }

                    //refresh and sort by employee
                    m_presenter.Refresh();
                }
                else if (mouseRow == 0 && mouseCol == DutyColumn)
                {
                    //Sorting by duty code?
                    if (m_presenter.SortByDuty)
                    {
                        // Duty header clicks follow the same rule: a repeat click toggles the
                        // direction, and a first click switches the sort key to duty.
                        m_presenter.ToggleSortOrder();
                    }
                    else
                    {
                        m_presenter.SortByDuty = true;
                    }

                    //refresh and sort by duty code
                    m_presenter.Refresh();
                }
                else if (mouseRow >= flexGrid.Rows.Fixed)
                {
                    //Ignore click on 'Sundries'
                    if (mouseCol == RowSelectionColumn && mouseRow != SundriesRow())
                    {
                        // On data rows, only the selector column starts a single-row copy drag,
                        // and the Sundries totals row is excluded. A press anywhere else on a data
                        // row clears the timeline selection.
                        m_dragEntireDay = false;
                        SelectRow(mouseRow);
                        flexGrid.DoDragDrop(GetSelectedPayrollDetail(), DragDropEffects.Copy);
                        toolDeleteRow.Enabled = true;
                    }
                    else
                    {
                        grid_presenter.ClearSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Extends or starts the row selection. Without Shift, the anchor m_firstRow moves to the
        /// clicked row. With Shift, the range runs from the old anchor. Example: anchor 5,
        /// Shift-click on 2 selects rows 2..5 and moves the anchor to 2, so a later Shift-click on
        /// 8 selects 2..8.
        /// </summary>
        private void SelectRow(int row)
        {
            if (grid_presenter != null)
            {
                if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                {
                    m_firstRow = row;
                }

                //first and last row of the selection
                var rowStart = Math.Min(m_firstRow, row);
                var rowEnd = Math.Max(m_firstRow, row);

                // The timeline is told first, then the grid highlights the same rows from the
                // selector column through the hour breakdown column.
                grid_presenter.SelectRow(rowStart, rowEnd);
                CellRange cellRange = new CellRange();
                cellRange.r1 = rowStart;
                cellRange.r2 = rowEnd;
                cellRange.c1 = RowSelectionColumn;
                cellRange.c2 = HourBreakdownColumn;

                flexGrid.Select(cellRange);

                //Record last row selected
                m_firstRow = rowStart;
                m_lastRow = rowEnd;

                // Only the clicked row's selector cell gets the "ReadOnly" style, not every row in
                // the range.
                flexGrid.SetCellStyle(row, RowSelectionColumn, "ReadOnly");
            }
        }

        private void DisplaySelectionMenu()
        {
            // Opens the selection context menu at the point held in CurrentRowX and CurrentRowY.
            cmsSelectionMenu.Show(new Point(CurrentRowX, CurrentRowY));
        }



        ///<summary>
        ///  Clear the view.
        ///</summary>
        ///<param name="initialising"> Set to true when initialising view. </param>
        public void Clear(bool initialising)
        {
            // Wipes grid contents and styles, then rebuilds the columns through SetupGrid before
            // the timeline is emptied.
            flexGrid.Clear(ClearFlags.All);

            //SetupGrid should set columns to show
            //if presenter not yet attached.
            SetupGrid(initialising);

            //Clear rows from overlay
            var layer = grid_presenter.CurrentLayer();

            // Clears the selection first, then clears timeline rows from the last one down to the
            // first non-fixed row before truncating the count. Example: NumberOfRows 12 with
            // FixedRows 2 clears rows 11..2 and leaves NumberOfRows at 2.
            grid_presenter.ClearSelection();
            for (var i = layer.NumberOfRows - 1; i >= layer.FixedRows; i--)
                grid_presenter.ClearRow(i);
            layer.NumberOfRows = layer.FixedRows;
        }

        public void BeginUpdate()
        {
            // Turns off grid painting while m_updating marks a bulk change; each BeginUpdate needs
            // a matching EndUpdate, or the grid stays frozen.
            m_updating = true;
            flexGrid.Redraw = false;
        }

        public void EndUpdate()
        {
            // Grid settings are saved while m_updating is still true, and only then is redraw
            // turned back on.
            SaveGridSettings();
            m_updating = false;
            flexGrid.Redraw = true;
        }

        public void AttachPresenter(RosterEditorPresenter presenter)
        {
            // A null presenter is rejected at once, because AddDetail, UpdateDetail and
            // AddTotalHours dereference m_presenter without a check.
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;

            // The roster's pay increment becomes both this view's snap value and the timeline's
            // default snap.
            m_snapTo = m_presenter.RosterPayIncrement;
            view.DefaultSnapTo = m_snapTo;

            StatusBar_RosterCycle();
        }

        public void RemovePresenter()
        {
            // After this call, methods that use m_presenter directly (AddDetail, UpdateDetail,
            // AddTotalHours) must not be called until a presenter is attached again.
            m_presenter = null;
        }

        /// <summary>
        /// After a change the presenter made: the roster needs saving, and the presenter shows it
        /// again.
        /// </summary>
        public new void Refresh()
        {
            // Because this method hides Control.Refresh with new, a call made through a Control or
            // Form reference runs only the base repaint. Such a call skips the save flag and the
            // presenter refresh.
            RequiresSave = true;
            if (m_presenter != null) m_presenter.Refresh();
            base.Refresh();
        }

        public string RosterDescription
        {
            get { return txtRosterDescription.Text; }
            set { txtRosterDescription.Text = value; }
        }

        public string RosterNotes
        {
            get { return txtRosterNotes.Text; }
            set
            {
                txtRosterNotes.Clear();
                txtRosterNotes.Text = value;
            }
        }

        public void SetTargetWageDescription(string description)
        {
            // Sets the target wage cost label text; the label stays visible even when the text is
            // empty.
            lblTargetWageCost.Text = description;
        }


        public void SetTargetWagePercentDescription(string description)
        {
            lblTargetWageCostPercent.Text = description;
            // The percent label is hidden when the description is null or empty.
            lblTargetWageCostPercent.Visible = !string.IsNullOrEmpty(description);
        }


        /// <summary>
        ///  Keep grid and timeline in sync when with scroll bar
        /// </summary>
        private void view_OnVerticalScroll(object sender, EventArgs e)
        {
            // Maps the timeline's first visible row to a grid row by adding the layer's fixed
            // rows. Example: FirstVisibleRow 3 with 1 fixed row scrolls the grid so row 4 is at
            // the top.
            flexGrid.TopRow = view.FirstVisibleRow + grid_presenter.CurrentLayer().FixedRows;
        }

        ///<summary>
        ///  Add a row with total hours information.
        ///</summary>
        public void AddTotalHours(decimal totalHours)
        {
            // Appends the Sundries totals row with ten values in column order. The total hours go
            // in the last value with two decimals, so 37.5 is shown as "37.50".
            var rowIndex = flexGrid.AddItem(new object[]
                                                        {
                                                            string.Empty, "Sundries", string.Empty, string.Empty,
                                                            string.Empty,
                                                            string.Empty, string.Empty, string.Empty, string.Empty,
                                                            totalHours.ToString("0.00")
                                                        });
            // A null UserData marks this as a row with no payroll detail, so UpdateForEmployee
            // skips it.
            rowIndex.UserData = null;
            flexGrid.Rows[rowIndex.Index].Style = flexGrid.Styles["TotalsRow"];

            //Add a blank row to the time line 
            grid_presenter.AddRow();

            // The employee cell's style shows whether the roster already has sundries.
            if (m_presenter.HasSundries())
            {
                //Cell available for dragging
                flexGrid.SetCellStyle(rowIndex.Index, EmployeeColumn, "SundriesExist");
            }
            else
            {
                flexGrid.SetCellStyle(rowIndex.Index, EmployeeColumn, "SundriesDefault");
            }
        }


        ///<summary>
        ///  Remove a payroll detail from the view.
        ///</summary>
        ///<param name="detail"> Instance of PayrollDetail to remove. </param>
        public void RemoveDetail(PayrollDetail detail)
        {
            // GetRow returns -1 when the detail has no row. Only positive indexes are removed, and
            // each is removed from the grid and the timeline at the same index.
            var rowIndex = GetRow(detail);
            if (rowIndex > 0)
            {
                flexGrid.Rows.Remove(rowIndex);
                grid_presenter.RemoveRow(rowIndex);
            }
        }

        /// <summary>
        /// Builds "shift hours/weekly hours": the detail's own hours, then the employee's actual or
        /// scheduled hours for the week ending on weekending, chosen by the detail's cost type.
        /// Both parts go through TimeFromDecimal.
        /// </summary>
        private static string GetHoursString(PayrollDetail payrollDetail, DateTime weekending)
        {
            var sb = new System.Text.StringBuilder();

            sb.Append(payrollDetail.TotalHours.TimeFromDecimal()).Append("/");

            if (payrollDetail.CostType == CostType.Actual)
                sb.Append(payrollDetail.PayrollDate.PayrollEmployee.ActualHours(weekending).TimeFromDecimal());
            else
                sb.Append(payrollDetail.PayrollDate.PayrollEmployee.ScheduledHours(weekending).TimeFromDecimal());

            return sb.ToString();
        }

        ///<summary>
        ///  Add a payroll detail to the view.
        ///</summary>
        ///<param name="payrollDetail"> Instance of PayrollDetail to add. </param>
        public void AddDetail(PayrollDetail payrollDetail)
        {
            //Add Employee to the flex grid
            Row row;

            // Scheduled rosters, templates (whose shifts take any employee type) and shifts with no
            // employee yet show the employee type in place of a person.
            if (m_status == RosterStatus.Scheduled || m_status == RosterStatus.Template || payrollDetail.PayrollDate.PayrollEmployee.Employee == null)
            {
                // The employee type may be null; the row then shows "New Employee Type", and the
                // wage cells stay blank.
                var employeeType = m_presenter.GetEmployeeType(payrollDetail.EmployeeTypeId);
                var wageClassification = m_presenter.GetClassification(employeeType, payrollDetail.WageClassificationId);
                var wageRate = string.Empty;

                // The per-hour rate is left blank when the type or classification is missing, when
                // the wage rate is an absence work type, or when the user may not view roster
                // financials.
                if (employeeType == null || wageClassification == null 
                    || employeeType.WageRate.WorkType.Id == (int) WorkTypes.Absence || !ViewRosterFinancials)
                    wageRate = string.Empty;
                else
                {
                    // A temporary classification with no employee is built only to compute the
                    // applied rate for the type and classification pair.
                    var typeClassification = new EmployeeTypeClassification();
                    typeClassification.EmployeeType = employeeType;
                    typeClassification.WageClassification = wageClassification;
                    typeClassification.Employee = null;
                    wageRate = typeClassification.AppliedWageRate().ToString("c");
                }

                // Inserting at SundriesRow() places the new shift just above the totals row, so
                // the totals row stays last. The values are in the same column order as the totals
                // row.
                row = flexGrid.AddItem(new object[]
                                           {
                                               string.Empty,
                                               employeeType == null ? string.Empty : employeeType.Description,
                                               employeeType == null ? "New Employee Type" : employeeType.Description,
                                               employeeType == null ? string.Empty : employeeType.WageRate.Description,
                                               wageClassification == null ? string.Empty : wageClassification.Description,
                                               wageRate,
                                               GetDutyCodeCaption(payrollDetail),
                                               string.Empty,
                                               ViewRosterFinancials ? GetPayTotal(payrollDetail, m_presenter.Roster.Id).ToString("c") : string.Empty,
                                               GetHoursString(payrollDetail, m_presenter.Roster.Weekending)
                                           }, SundriesRow(), 0);

                // When the employee column is hidden, the employee type column takes the
                // ShiftEmployeeType style, so the type still reads as the shift's owner.
                if (flexGrid.Cols[EmployeeColumn].Visible)
                    flexGrid.SetCellStyle(row.Index, EmployeeTypeColumn, flexGrid.Styles["Normal"]);
                else
                    flexGrid.SetCellStyle(row.Index, EmployeeTypeColumn, flexGrid.Styles["ShiftEmployeeType"]);
                flexGrid.SetCellStyle(row.Index, EmployeeColumn, flexGrid.Styles["ShiftEmployeeType"]);
            }
            else
            {
                // For a named employee, the row uses that employee's own classification whose type
                // and classification ids both match the detail.
                var typeClassification = CollectionUtilities.Find(
                    payrollDetail.PayrollDate.PayrollEmployee.Employee.EmployeeTypeClassification,
                    c => c.EmployeeType.Id == payrollDetail.EmployeeTypeId
                         && c.WageClassification.Id == payrollDetail.WageClassificationId);

                // With no match, the problem is logged and shown as a warning, and the method
                // returns before adding a grid or timeline row.
                if (typeClassification == null)
                {
                    log.WarnFormat("Unable to load EmployeeTypeClassification with EmployeeType={0} and Classification={1} detail for employee {2}", payrollDetail.EmployeeTypeId, payrollDetail.WageClassificationId, payrollDetail.PayrollDate.PayrollEmployee.Employee);
                    DisplayWarning(string.Format("Unable to load Employee information for {0}", payrollDetail.PayrollDate.PayrollEmployee.Employee), "Error");
                    return;
                }

                row = flexGrid.AddItem(new object[]
                                           {
                                               string.Empty,
                                              payrollDetail.PayrollDate.PayrollEmployee.Employee,
                                               typeClassification.EmployeeType.Description,
                                               typeClassification.EmployeeType.WageRate.Description,
                                               typeClassification.WageClassification.Description,
                                               ViewRosterFinancials ? typeClassification.AppliedWageRate().ToString("c") : string.Empty,
                                              GetDutyCodeCaption(payrollDetail),
                                              string.Empty,
                                              ViewRosterFinancials ? GetPayTotal(payrollDetail, m_presenter.Roster.Id).ToString("c") : string.Empty,
                                              GetHoursString(payrollDetail, m_presenter.Roster.Weekending)
                                           }, SundriesRow(), 0);

                // Named employees get a cell button in the employee column, while type-only rows
                // use the ShiftEmployeeType style instead.
                flexGrid.SetCellStyle(row.Index, EmployeeTypeColumn, flexGrid.Styles["Normal"]);
                flexGrid.SetCellStyle(row.Index, EmployeeColumn, flexGrid.Styles["CellButton"]);
            }

            //Highlight row if its day type is highlighted in the roster
            row.UserData = payrollDetail;
            // StyleNew gives this row its own style, so the red text for a highlighted day type
            // does not spread to other rows.
            if (payrollDetail.PayrollDate.StandardDayType != null && payrollDetail.PayrollDate.StandardDayType.IsHighlightedInRoster)
            {
                flexGrid.Rows[row.Index].StyleNew.ForeColor = Color.Red;
            }

            //Add row to time line grid
            grid_presenter.AddRow();
            // The timeline row must exist before its cells are drawn. The actual shift goes on the
            // base layer, and the scheduled times go on the overlay as hatching.
            AddToRosterGrid(row.Index, payrollDetail);
            AddToScheduleRosterGrid(row.Index, payrollDetail, payrollDetail.Scheduled);

            // A paid penalty is flagged on the pay breakdown cell.
            if (m_presenter.HasPenaltyBeenPaid(payrollDetail))
            {
                flexGrid.SetCellStyle(row.Index, PayBreakdownColumn, "PenaltyPaid");
            }

            // The warning column reuses the PenaltyPaid style to flag a detail that has warnings.
            if (payrollDetail.HasWarnings)
            {
                flexGrid.SetCellStyle(row.Index, WarningColumn, "PenaltyPaid");
            }

            //Add a combo-list - this makes the control button appear on the edit control
            flexGrid.Cols[EmployeeColumn].ComboList = "...";
        }

        ///<summary>
        ///  Shows or hides pay rate details.
        ///</summary>
        public void ShowExtraDetails(bool isShown)
        {
            // Scheduled rosters always show the employee type and classification columns, whatever
            // isShown is; the wage rate and per-hour columns always follow isShown.
            if (m_status == RosterStatus.Scheduled)
            {
                flexGrid.Cols[EmployeeTypeColumn].Visible = true;
                flexGrid.Cols[ClassificationColumn].Visible = true;
            }
            else
            {
                flexGrid.Cols[EmployeeTypeColumn].Visible = isShown;
                flexGrid.Cols[ClassificationColumn].Visible = isShown;
            }
            flexGrid.Cols[WageRateColumn].Visible = isShown;
            flexGrid.Cols[PerHourColumn].Visible = isShown;
            // Keeps the toolbar toggle's check state in step with the columns just shown or
            // hidden.
            if (isShown) toolViewExtraDetails.CheckState = CheckState.Checked;
            else toolViewExtraDetails.CheckState = CheckState.Unchecked;

            // After the column widths change, the splitter is snapped again and the timeline is
            // scrolled back to its origin.
            SnapSplitter();
            if (view != null) view.EnsureVisible(0, 0);
        }

        ///<summary>
        ///  Update the view with changes to a payroll detail.
        ///</summary>
        ///<param name="payrollDetail"> The modified payroll detail. </param>
        public void UpdateDetail(PayrollDetail payrollDetail)
        {
            //Update employee in flex grid
            var rowIndex = GetRow(payrollDetail);
            // -1 means no row shows this detail, and nothing is updated.
            if (rowIndex != -1)
            {
                // The row's timeline cells are cleared first, so the redraw below does not stack
                // new cells on old ones.
                grid_presenter.ClearRow(rowIndex);

                // This branch depends only on whether there is an employee, not on the roster
                // status. Apart from that, it fills the cells the way AddDetail's type path does.
                if (payrollDetail.PayrollDate.PayrollEmployee.Employee == null)
                {
                    //Use type and wage rate
                    var employeeType = m_presenter.GetEmployeeType(payrollDetail.EmployeeTypeId);

                    if (employeeType == null)
                    {
                        flexGrid[rowIndex, EmployeeTypeColumn] = "New Employee Type";
                        flexGrid[rowIndex, EmployeeColumn] = string.Empty;
                        flexGrid[rowIndex, WageRateColumn] = string.Empty;
                    }
                    else
                    {
                        flexGrid[rowIndex, EmployeeTypeColumn] = employeeType.Description;
                        flexGrid[rowIndex, EmployeeColumn] = employeeType.Description;
                        flexGrid[rowIndex, WageRateColumn] = employeeType.WageRate.Description;
                    }

                    if (flexGrid.Cols[EmployeeColumn].Visible)
                        flexGrid.SetCellStyle(rowIndex, EmployeeTypeColumn, flexGrid.Styles["Normal"]);
                    else
                        flexGrid.SetCellStyle(rowIndex, EmployeeTypeColumn, flexGrid.Styles["ShiftEmployeeType"]);
                    flexGrid.SetCellStyle(rowIndex, EmployeeColumn, flexGrid.Styles["ShiftEmployeeType"]);

                    var wageClassification = m_presenter.GetClassification(employeeType, payrollDetail.WageClassificationId);

                    if (wageClassification == null)
                        flexGrid[rowIndex, ClassificationColumn] = string.Empty;
                    else
                        flexGrid[rowIndex, ClassificationColumn] = wageClassification.Description;

                    // Unlike AddDetail, the blank-rate test here leaves out the financials flag,
                    // which is applied only when the rate is written below.
                    if (employeeType == null || wageClassification == null || employeeType.WageRate.WorkType.Id == (int)WorkTypes.Absence)
                        flexGrid[rowIndex, PerHourColumn] = string.Empty;
                    else
                    {
                        var typeClassification = new EmployeeTypeClassification();
                        typeClassification.EmployeeType = employeeType;
                        typeClassification.WageClassification = wageClassification;
                        typeClassification.Employee = null;
                        flexGrid[rowIndex, PerHourColumn] = ViewRosterFinancials ? typeClassification.AppliedWageRate().ToString("c") : string.Empty;
                    }
                    flexGrid[rowIndex, DutyColumn] = GetDutyCodeCaption(payrollDetail);
                    flexGrid[rowIndex, PayBreakdownColumn] = ViewRosterFinancials ? GetPayTotal(payrollDetail, m_presenter.Roster.Id).ToString("c") : string.Empty;
                    flexGrid[rowIndex, HourBreakdownColumn] = GetHoursString(payrollDetail, m_presenter.Roster.Weekending);
                }
                else
                {
                    var typeClassification = CollectionUtilities.Find(
                        payrollDetail.PayrollDate.PayrollEmployee.Employee.EmployeeTypeClassification,
                        c => c.EmployeeType.Id == payrollDetail.EmployeeTypeId
                             && c.WageClassification.Id == payrollDetail.WageClassificationId);


                    // When no matching classification is found, the type, wage rate,
                    // classification and per-hour cells keep their previous text.
                    if (typeClassification != null)
                    {
                        flexGrid[rowIndex, EmployeeTypeColumn] = typeClassification.EmployeeType.Description;
                        flexGrid[rowIndex, WageRateColumn] = typeClassification.EmployeeType.WageRate.Description;
                        flexGrid[rowIndex, ClassificationColumn] = typeClassification.WageClassification.Description;
                        flexGrid[rowIndex, PerHourColumn] = ViewRosterFinancials ? typeClassification.AppliedWageRate().ToString("c") : string.Empty;
                    }
                    flexGrid[rowIndex, DutyColumn] = GetDutyCodeCaption(payrollDetail);
                    flexGrid[rowIndex, PayBreakdownColumn] = ViewRosterFinancials ? GetPayTotal(payrollDetail, m_presenter.Roster.Id).ToString("c") : string.Empty;
                    flexGrid[rowIndex, HourBreakdownColumn] = GetHoursString(payrollDetail, m_presenter.Roster.Weekending);
                    flexGrid.SetCellStyle(rowIndex, EmployeeTypeColumn, flexGrid.Styles["Normal"]);
                    flexGrid.SetCellStyle(rowIndex, EmployeeColumn, flexGrid.Styles["CellButton"]);
                }

                // Actual cells are redrawn only for a valid detail, and scheduled hatching only
                // for valid scheduled times; an invalid one leaves that part of the row empty.
                if (payrollDetail.IsValid)
                {
                    AddToRosterGrid(rowIndex, payrollDetail);
                }

                if (payrollDetail.Scheduled.IsValid)
                {
                    AddToScheduleRosterGrid(rowIndex, payrollDetail, payrollDetail.Scheduled);
                }

                // Outside scheduled rosters, the penalty and warning styles are refreshed on every
                // row of this employee, not just the updated row.
                if (m_status != RosterStatus.Scheduled)
                {
                    UpdateForEmployee(payrollDetail.PayrollDate.PayrollEmployee.Employee);
                }
            }
        }

        /// <summary>
        /// Does nothing for a null employee. Otherwise it sets or clears the PenaltyPaid style on
        /// the pay and warning cells of each detail row for that employee id. An empty style name
        /// removes the flag.
        /// </summary>
        private void UpdateForEmployee(Employee employee)
        {
            if (employee != null)
                foreach (Row row in flexGrid.Rows)
                {
                    // Rows with no UserData, such as the Sundries totals row, are skipped.
                    if (row.UserData != null)
                    {
                        var payrollDetail = row.UserData as PayrollDetail;
                        if (payrollDetail.PayrollDate.PayrollEmployee.Employee != null &&
                            payrollDetail.PayrollDate.PayrollEmployee.Employee.Id == employee.Id)
                        {
                            if (m_presenter.HasPenaltyBeenPaid(payrollDetail))
                            {
                                flexGrid.SetCellStyle(row.Index, PayBreakdownColumn, "PenaltyPaid");
                            }
                            else
                            {
                                flexGrid.SetCellStyle(row.Index, PayBreakdownColumn, string.Empty);
                            }

                            if (payrollDetail.HasWarnings)
                            {
                                flexGrid.SetCellStyle(row.Index, WarningColumn, "PenaltyPaid");
                            }
                            else
                            {
                                flexGrid.SetCellStyle(row.Index, WarningColumn, string.Empty);
                            }
                        }
                    }
                }
        }

        private void AddToScheduleRosterGrid(int row, PayrollDetail payrollDetail, RosterDateTime rosterDate)
        {
            // Cells are minutes from the timeline start m_startTime, as the header and scheduling use.
            var offset = m_startTime.Hour * 60 + m_startTime.Minute;

            //Time in cell is relative to roster dates midnight
            var rosterDetailDate = payrollDetail.PayrollDate.CalendarDate;
            // The shift's start hour gains 24 for each day between the detail's calendar date and
            // the start. Example: m_startTime 06:00 gives an offset of 360. A start at 02:00 one
            // day after the detail's date becomes (2+24)*60 - 360 = 1200, and an 8-hour shift ends
            // at 1680.
            var daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, rosterDate.Clock.Start);
            var startTimeOut = (rosterDate.Clock.Start.Hour + daysOut) * 60 + rosterDate.Clock.Start.Minute - offset;
            var endTimeOut = startTimeOut + (int)(rosterDate.Clock.End - rosterDate.Clock.Start).TotalMinutes;
            // The whole scheduled span is drawn with LightHorizontal hatching on the overlay
            // layer, without a caption.
            var timeZone = new WorkforceManagement.Controls.Grid.Cell(string.Empty, row, startTimeOut, endTimeOut);
            timeZone.HatchStyle = System.Drawing.Drawing2D.HatchStyle.LightHorizontal;
            overlayLayer.AddCell(timeZone);

            //Breaks
            if (rosterDate.Break1.IsValid)
            {
                // Each valid scheduled break uses the same minute mapping with its own duration
                // and SmallGrid hatching; invalid breaks are skipped.
                daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, rosterDate.Break1.Start);
                startTimeOut = (rosterDate.Break1.Start.Hour + daysOut) * 60 + rosterDate.Break1.Start.Minute - offset;
                endTimeOut = startTimeOut + (int)rosterDate.Break1.Duration.TotalMinutes;
                timeZone = new WorkforceManagement.Controls.Grid.Cell(string.Empty, row, startTimeOut, endTimeOut);
                timeZone.HatchStyle = System.Drawing.Drawing2D.HatchStyle.SmallGrid;
                overlayLayer.AddCell(timeZone);
            }
            if (rosterDate.Break2.IsValid)
            {
                daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, rosterDate.Break2.Start);
                startTimeOut = (rosterDate.Break2.Start.Hour + daysOut) * 60 + rosterDate.Break2.Start.Minute - offset;
                endTimeOut = startTimeOut + (int)rosterDate.Break2.Duration.TotalMinutes;
                timeZone = new WorkforceManagement.Controls.Grid.Cell(string.Empty, row, startTimeOut, endTimeOut);
                timeZone.HatchStyle = System.Drawing.Drawing2D.HatchStyle.SmallGrid;
                overlayLayer.AddCell(timeZone);
            }
            if (rosterDate.Break3.IsValid)
            {
                daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, rosterDate.Break3.Start);
                startTimeOut = (rosterDate.Break3.Start.Hour + daysOut) * 60 + rosterDate.Break3.Start.Minute - offset;
                endTimeOut = startTimeOut + (int)rosterDate.Break3.Duration.TotalMinutes;
                timeZone = new WorkforceManagement.Controls.Grid.Cell(string.Empty, row, startTimeOut, endTimeOut);
                timeZone.HatchStyle = System.Drawing.Drawing2D.HatchStyle.SmallGrid;
                overlayLayer.AddCell(timeZone);
            }
        }

        /// <summary>
        /// Draws the actual shift on the base layer using the same minute mapping as the scheduled
        /// overlay, so both line up on one timeline row.
        /// </summary>
        private void AddToRosterGrid(int row, PayrollDetail payrollDetail)
        {
            var offset = m_startTime.Hour * 60 + m_startTime.Minute;

            //Time in cell is relative to roster dates midnight
            var rosterDetailDate = payrollDetail.PayrollDate.CalendarDate;
            var daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, payrollDetail.StartTime);
            var startTimeOut = (payrollDetail.StartTime.Hour + daysOut) * 60 + payrollDetail.StartTime.Minute - offset;
            var endTimeOut = startTimeOut + (int)payrollDetail.Duration.TotalMinutes;
            var workCell = new WorkforceManagement.Controls.Grid.Cell(GetCellCaption(payrollDetail),
                                                                       row,
                                                                        startTimeOut, endTimeOut);
            // The fill colour is chosen in priority order: auctioned first, then a projected
            // until-required shift, then an unapproved shift when the container's cost type is
            // Actual, and otherwise the normal working colour.
            if (payrollDetail.AuctionId > 0)
            {
                workCell.BackColour = AuctionedColour;
            }
            else if (payrollDetail.CostType == CostType.Projected && payrollDetail.UntilRequired)
            {
                workCell.BackColour = UntilRequiredColour;
            }
            else if (!payrollDetail.IsApproved && m_presenter.Container.CostType == CostType.Actual)
            {
                workCell.BackColour = UnapprovedColour;
            }
            else
            {
                workCell.BackColour = WorkingColour;
            }

            workCell.FontColour = Color.Black;
            baseLayer.AddCell(workCell);

            //Breaks
            AddBreakCell(baseLayer, row, offset, rosterDetailDate, payrollDetail.Break1, payrollDetail.Break1.IsPaid ? PaidBreakColour : BreakColour);
            AddBreakCell(baseLayer, row, offset, rosterDetailDate, payrollDetail.Break2, payrollDetail.Break2.IsPaid ? PaidBreakColour : BreakColour);
            AddBreakCell(baseLayer, row, offset, rosterDetailDate, payrollDetail.Break3, payrollDetail.Break3.IsPaid ? PaidBreakColour : BreakColour);
        }

        /// <summary>
        /// Draws a single break cell on the given layer, using the same day-adjusted minute mapping
        /// as the shift. Nothing is drawn for an invalid break.
        /// </summary>
        private static void AddBreakCell(WorkforceManagement.Controls.Grid.ILayer layer, int row, int colOffset, DateTime rosterDetailDate,
            RosterTimeSpan breakTime, Color color)
        {
            if (breakTime.IsValid)
            {
                var daysOut = 24 * (int)DateUtilities.DateDiff(rosterDetailDate, DateInterval.Day, breakTime.Start);
                var startTimeOut = (breakTime.Start.Hour + daysOut) * 60 + breakTime.Start.Minute - colOffset;
                var endTimeOut = startTimeOut + (int)breakTime.Duration.TotalMinutes;
                var breakCell = new WorkforceManagement.Controls.Grid.Cell(string.Empty,
                                                                           row, startTimeOut, endTimeOut);
                breakCell.BackColour = color;
                layer.AddCell(breakCell);
            }
        }

        /// <summary>
        /// A missing duty code, or one with an empty description, falls back to
        /// DutyCodeNotSpecified.
        /// </summary>
        private static string GetDutyCodeCaption(PayrollDetail payrollDetail)
        {
            var dutyCodeDesc = payrollDetail.DutyCode == null ? null : payrollDetail.DutyCode.Description;
            if (!string.IsNullOrEmpty(dutyCodeDesc))
            {
                return dutyCodeDesc;
            }

            return DutyCodeNotSpecified;
        }

        /// <summary>
        /// The caption is "duty: start - end" when there is a duty description, or just "start -
        /// end" without one. The times use the current culture's short time format.
        /// </summary>
        private static string GetCellCaption(PayrollDetail payrollDetail)
        {
            var dutyCodeDesc = payrollDetail.DutyCode == null ? null : payrollDetail.DutyCode.Description;
            if (!string.IsNullOrEmpty(dutyCodeDesc))
            {
                return dutyCodeDesc + ": " + payrollDetail.StartTime.ToShortTimeString()
                    + " - " + payrollDetail.EndTime.ToShortTimeString();
            }

            return payrollDetail.StartTime.ToShortTimeString()
                            + " - " + payrollDetail.EndTime.ToShortTimeString();

        }
    }
}
