/*
 * Turns the roster editor's toolbar, grid and drag actions into calls on m_presenter. Most
 * handlers read the selected grid row, whose UserData holds a PayrollDetail, and the selected
 * columns, where each column is one minute counted from m_startTime. They turn these into clock
 * times or a target day, and after time edits they move the cursor with MoveCursorToTime.
 * Replacing or adding an employee sets m_replacedShift before opening an availability dialog, and
 * the selection callback reads that field and then clears it. Closing the form or changing day
 * stores window size and column widths through formStorage, and tooltips show read-only breakdowns
 * in modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Configuration;
using RENDALOR.Select;
using RENDALOR.Security;
using MonthCalendar;
using WorkforceManagement.LorlaTor.Security;
using WorkforceManagement.Controls;
using WorkforceManagement.Controls.Grid;
using WorkforceManagement.Menus;
using Workforce.Reports.Reports;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.DTO;

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView : Form, IRosterEditorView
    {
        private void AddEmployee()
        {
            AddEmployee(null);
        }

        /// <summary>
        /// Stores the shift being replaced so presenter_OnSelection can read it while the dialog is
        /// open. A null argument means a plain add.
        /// </summary>
        private void AddEmployee(PayrollDetail replacedShift)
        {
            m_replacedShift = replacedShift;

            using (EmployeeAvailabilityListPresenter p = IoC.Resolve<EmployeeAvailabilityListPresenter>())
            {
                // The handler is attached only while Display runs and is detached in finally, so a
                // selection made in this dialog reaches this form once, even if Display throws.
                p.OnSelection += new SelectionChangedEvent(this.presenter_OnSelection);
                try
                {
                    // The shift is locked unless the roster is a placeholder or tender roster. For
                    // a plain add, with no replaced shift, the lock flag passed to Display is
                    // always true whatever the status.
                    bool lockShift = m_presenter.Roster.RosterStatus != RosterStatus.PlaceHolder &&
                                     m_presenter.Roster.RosterStatus != RosterStatus.TenderRoster;
                                                    
                    bool result = p.Display(m_presenter.GroupId, m_presenter.CurrentDate, m_presenter.Roster, m_presenter.Container, replacedShift == null ? true : lockShift, replacedShift);
                }
                finally
                {
                    p.OnSelection -= new SelectionChangedEvent(this.presenter_OnSelection);
                }
            }
            // Refreshes after the dialog closes, whether or not anything was chosen, so any
            // ReplacePayroll made in the callback shows in the grid.
            m_presenter.Refresh();
        }

        private void toolAddRow_Click(object sender, EventArgs e)
        {
            Insert();
        }

        /// <summary>
        /// Placeholder rosters get a new shift row with no employee. Every other status opens the
        /// employee availability dialog instead.
        /// </summary>
        private void Insert()
        {
            switch (m_status)
            {
                case RosterStatus.PlaceHolder:
                    AddShift();
                    return;
            }
            AddEmployee();
        }

        private void AddShift()
        {
            m_presenter.AddShiftPayroll();
        }

        private void presenter_OnSelection(object sender, EmployeeAvailabilityRecord record)
        {
            // Starts with the classification from the availability record. It is replaced only
            // when the replaced shift has a non-empty duty code that matches one of the employee's
            // default duties.
            EmployeeTypeClassification classification = record.Classification;

            // if replaced shift, check if load user duties.
            // if they match this shift.

            if (m_replacedShift != null && m_replacedShift.DutyCode != null && m_replacedShift.DutyCode.Id != Guid.Empty)
            {
                IEnumerable<EmployeeClassificationDefault> records = m_presenter.RetrieveEmployeeClassificationDefaultDuties(record.Employee.Id);

                // Only the first default whose Reference matches the shift's duty code is used. If
                // none match, the record's own classification stays.
                EmployeeClassificationDefault r = records.FirstOrDefault(o => o.Reference.Id == m_replacedShift.DutyCode.Id);
                if (r != null)
                {
                    classification = r.Classification;
                }
            }
            
            //  if user was not assigned a duty, then we'll use what was in the shift.
            m_presenter.ReplacePayroll(record.Employee.Id, classification, m_replacedShift);

            // Cleared so a later plain add is not treated as a replacement.
            m_replacedShift = null;
        }

        public void DisplayWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool DisplayPrompt(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes;
        }

        private void toolSpecifyAsWorked_Click(object sender, EventArgs e)
        {
            ScheduleAsWorked();
        }

        /// <summary>
        /// Grid columns are minutes counted from m_startTime. For example, a start of 06:00 with workTime 14:30 on day 0 gives column 870 - 360
        /// = 510. With dayNumber 1, 24 hours are added, giving column 1950.
        /// </summary>
        private void MoveCursorToTime(System.DateTime workTime, int dayNumber)
        {
            // dayNumber moves the target into following days: day 1 adds 24 hours, so 01:00 on day
            // 1 is treated as hour 25.
            int hours = (24 * dayNumber);

            int startMiluteOfDay = m_startTime.Hour * 60 + m_startTime.Minute;
            int workMiluteOfDay = (workTime.Hour + hours) * 60 + workTime.Minute;

            int pos = workMiluteOfDay - startMiluteOfDay;
            // Computed before ColumnStart is overwritten. It records whether the cursor moves
            // left, so the start of the new selection is scrolled into view when moving left and
            // the end when moving right.
            bool checkVisible = pos < grid_presenter.Selection.ColumnStart;
            grid_presenter.Selection.ColumnStart = pos;
            // The selection spans m_snapTo columns (minutes) but never reaches past the layer's
            // last column.
            grid_presenter.Selection.ColumnEnd =
                Math.Min(grid_presenter.Selection.ColumnStart + m_snapTo, grid_presenter.CurrentLayer().NumberOfColumns);
            grid_presenter.Refresh();

            if (checkVisible)
            {
                view.EnsureVisible(grid_presenter.Selection.RowStart, grid_presenter.Selection.ColumnStart);
            }
            else
            {
                view.EnsureVisible(grid_presenter.Selection.RowStart, grid_presenter.Selection.ColumnEnd);
            }
        }

        private void ScheduleAsWorked(decimal numberOfHours)
        {
            Cell selection = grid_presenter.Selection;

            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                // Sets the visible window for the payroll day. Start and end come from the
                // editor's m_startTime and m_endTime times placed on the detail's calendar date.
                System.DateTime start = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.PayrollDate.CalendarDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_startTime));
                System.DateTime end = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.PayrollDate.CalendarDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_endTime));

                // An overnight window, such as 18:00 to 02:00, has its end on the next day, so the
                // end is pushed one day forward.
                if (m_startTime.DayOfYear != m_endTime.DayOfYear)
                    end = end.AddDays(1);

                // Column index equals minutes from the window start, and the length is given in
                // hours. For example, a 06:00 start, ColumnStart 120 and 2.5 hours give 08:00 to
                // 10:30.
                System.DateTime startTime2 = start.AddMinutes(selection.ColumnStart);
                System.DateTime endTime2 = startTime2.AddMinutes((double)numberOfHours * 60);

                // Clamps the range to the window so no work is set outside it.
                if (startTime2 < start)
                    startTime2 = start;
                if (endTime2 > end)
                    endTime2 = end;

                // The cursor moves only when the presenter accepts the change. The day offset for
                // the cursor is counted from RosterDetailDate to the new end time.
                if (m_presenter.ScheduledAsWorked(rosterDetail, startTime2, endTime2))
                {
                    MoveCursorToTime(endTime2, (int)Workforce.LorlaTor.Core.DateUtilities.DateDiff(rosterDetail.RosterDetailDate, DateInterval.Day, endTime2));
                }
            }
            
        }

        /// <summary>
        /// Same steps as the hour-count overload, but the length comes from the selected columns.
        /// </summary>
        private void ScheduleAsWorked()
        {
            Cell selection = grid_presenter.Selection;

            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                System.DateTime start = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.PayrollDate.CalendarDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_startTime));
                System.DateTime end = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.PayrollDate.CalendarDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_endTime));

                if (m_startTime.DayOfYear != m_endTime.DayOfYear)
                    end = end.AddDays(1);

                System.DateTime startTime2 = start.AddMinutes(selection.ColumnStart);
                // Columns are inclusive minutes, so a span of 60 columns starting at 08:00 ends at
                // 08:59, not 09:00.
                System.DateTime endTime2 = startTime2.AddMinutes(selection.ColumnSpan - 1);

                if (startTime2 < start)
                    startTime2 = start;
                if (endTime2 > end)
                    endTime2 = end;

                if (m_presenter.ScheduledAsWorked(rosterDetail, startTime2, endTime2))
                {
                    MoveCursorToTime(endTime2, (int)Workforce.LorlaTor.Core.DateUtilities.DateDiff(rosterDetail.RosterDetailDate, DateInterval.Day, endTime2));
                }
            }
        }

        /// <summary>
        /// Marks the selected minutes as a break. With isAutoSelection true it silently does
        /// nothing when the selection would repeat an existing break or sit exactly at a shift
        /// edge.
        /// </summary>
        private void ScheduleAsBreak(bool isAutoSelection)
        {
            Cell selection = grid_presenter.Selection;

            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                // The start side is anchored to RosterDetailDate, while the end limit below is
                // anchored to the payroll calendar date.
                System.DateTime day = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.RosterDetailDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_startTime));
                System.DateTime start = day.AddMinutes(selection.ColumnStart);
                System.DateTime end = start.AddMinutes(selection.ColumnSpan - 1);

                // Upper bound for the break. It is moved to the next day for overnight windows, as
                // in ScheduleAsWorked.
                System.DateTime endDay = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.PayrollDate.CalendarDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_endTime));

                if (m_startTime.DayOfYear != m_endTime.DayOfYear)
                    endDay = endDay.AddDays(1);

                // Clamps the break to the window in both directions.
                if (start < day)
                    start = day;

                if (end > endDay)
                    end = endDay;

                if (isAutoSelection)
                {
                    // Skipped when RosterTimeSpan.Between reports a match with any of the three
                    // stored breaks.
                    RosterTimeSpan span = new RosterTimeSpan(start, end);
                    if (span.Between(rosterDetail.Break1))
                        return;
                    if (span.Between(rosterDetail.Break2))
                        return;
                    if (span.Between(rosterDetail.Break3))
                        return;
                    // A break that starts where the shift ends, or ends where it starts, is also
                    // ignored in auto mode.
                    if (start == rosterDetail.EndTime)
                        return;
                    if (end == rosterDetail.StartTime)
                        return;
                }

                // The fourth argument is always false from this view.
                if (m_presenter.ScheduleAsBreak(rosterDetail, start, end, false))
                {
                    MoveCursorToTime(end, (int)Workforce.LorlaTor.Core.DateUtilities.DateDiff(rosterDetail.RosterDetailDate, DateInterval.Day, end));
                }
            }
        }

        private void ScheduleAsBreak()
        {
            ScheduleAsBreak(false);
        }

        private void toolClearSelection_Click(object sender, EventArgs e)
        {
            ScheduleAsNotWorked();
        }

        /// <summary>
        /// Clears the selected minutes. Unlike the worked and break paths, the range is not clamped
        /// to the window, and the cursor moves to the range end whatever the presenter does.
        /// </summary>
        private void ScheduleAsNotWorked()
        {
            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            Cell selection = grid_presenter.Selection;

            if (rosterDetail != null)
            {
                System.DateTime day = Workforce.LorlaTor.Core.DateUtilities.EncodeTime(rosterDetail.RosterDetailDate, Workforce.LorlaTor.Core.DateUtilities.DecodeTime(m_startTime));
                System.DateTime start = day.AddMinutes(selection.ColumnStart);
                // Inclusive end, as in the other selection-based methods: a span of 1 gives start
                // equal to end.
                System.DateTime end = start.AddMinutes(selection.ColumnSpan - 1);

                m_presenter.ScheduleAsNotWorked(rosterDetail, start, end);
                System.DateTime jumpTo = end;
                MoveCursorToTime(jumpTo, (int)Workforce.LorlaTor.Core.DateUtilities.DateDiff(rosterDetail.RosterDetailDate, DateInterval.Day, jumpTo));
            }
        }

        private void toolSpecifyAsBreak_Click(object sender, EventArgs e)
        {
            ScheduleAsBreak();
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            
        }

        private void toolDeleteRow_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }
        
        /// <summary>
        /// Finds the grid row whose UserData matches the given detail by == and returns the first
        /// such index, or -1 when no row holds it.
        /// </summary>
        private int GetRow(PayrollDetail rosterDetail)
        {
            foreach (C1.Win.C1FlexGrid.Row r in this.flexGrid.Rows)
            {
                if (r.UserData as PayrollDetail == rosterDetail)
                {
                    return r.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns null when RowSel is outside the row collection, such as a negative value, or
        /// when the selected row carries no PayrollDetail. Every toolbar action depends on this
        /// null.
        /// </summary>
        private PayrollDetail GetSelectedPayrollDetail()
        {
            if (this.flexGrid.RowSel >= 0 && this.flexGrid.RowSel < this.flexGrid.Rows.Count)
            {
                return this.flexGrid.Rows[this.flexGrid.RowSel].UserData as PayrollDetail;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the parameterless overload but for any row index. It is public, so
        /// callers outside this class can read a row's detail.
        /// </summary>
        public PayrollDetail GetSelectedPayrollDetail(int row)
        {
            if (row >= 0 && row < this.flexGrid.Rows.Count)
            {
                return this.flexGrid.Rows[row].UserData as PayrollDetail;
            }
            return null;
        }

        /// <summary>
        /// Adds PayItemAmount over all payroll activities of the detail, giving 0 when there are
        /// none. rosterId takes no part in the sum.
        /// </summary>
        private static decimal GetPayTotal(PayrollDetail payDetail, Guid rosterId)
        {
            return payDetail.Payroll.Sum(o => o.PayItemAmount);
        }

        private void toolMoveWorkTimeOut_Click(object sender, EventArgs e)
        {
            MoveWorkedTimeOut();
        }

        private void toolMoveStartTimeIn_Click(object sender, EventArgs e)
        {
            MoveWorkedTimeIn();
        }

        /// <summary>
        /// The move operations step by m_snapTo minutes, which is also the width of the cursor
        /// selection set by MoveCursorToTime.
        /// </summary>
        private void MoveWorkedTimeOut()
        {
            m_presenter.MoveWorkedTimedOut(GetSelectedPayrollDetail(), m_snapTo);
        }

        private void MoveWorkedTimeIn()
        {
            m_presenter.MoveWorkedTimeIn(GetSelectedPayrollDetail(), m_snapTo);
        }

        /// <summary>
        /// Each day button's Tag holds its date. The cast fails if Tag is set to anything other
        /// than a DateTime.
        /// </summary>
        private void dayButton_Click(object sender, EventArgs e)
        {
            if ((sender as Button).Tag != null)
            {
                System.DateTime t = (System.DateTime)(sender as Button).Tag;
                if (t != m_presenter.CurrentDate)
                {
                    // Column widths are saved before the date changes, because the reload that
                    // follows would otherwise lose the user's widths.
                    SaveGridSettings();
                    m_presenter.ChangeDate(t);
                }
            }
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolMoveBreakOut_Click(object sender, EventArgs e)
        {
            MoveBreakTimeOut();
        }

        private void toolMoveBreakTimeIn_Click(object sender, EventArgs e)
        {
            MoveBreakTimeIn();
        }

        private void MoveBreakTimeOut()
        {
            m_presenter.MoveBreakTimeOut(GetSelectedPayrollDetail(), m_snapTo);
        }

        private void MoveBreakTimeIn()
        {
            m_presenter.MoveBreakTimeIn(GetSelectedPayrollDetail(), m_snapTo);
        }

        private void ClearDay()
        {
            // The presenter receives whatever GetSelectedPayrollDetail returns, including null
            // when nothing is selected.
            m_presenter.ClearDay(GetSelectedPayrollDetail());
        }

        private void toolClearDay_Click(object sender, EventArgs e)
        {
            ClearDay();
        }

        /// <summary>
        /// Lists each warning message of the selected detail in a modal tooltip shown at the given
        /// screen position. Details without warnings show nothing.
        /// </summary>
        private void DisplayWarningToolTip(int x, int y)
        {
            Workforce.LorlaTor.Services.PayrollEngine.PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                if (rosterDetail.HasWarnings)
                {
                    RosterToolTip tip = new RosterToolTip("Warning");
                    tip.Title = "Warnings:";
                    tip.Left = x;
                    tip.Top = y;
                    foreach (Workforce.LorlaTor.Services.PayrollEngine.PayrollWarning warning in rosterDetail.Warnings)
                    {
                        tip.AddItem(warning.Message);
                    }

                    tip.ShowDialog();
                }
            }
        }

        private void DisplaySelectedRosterToolTip(int x, int y)
        {
            // Cost figures are shown only when the user may view roster financials and the
            // presenter reports that a penalty has been paid for the detail.
            if (ViewRosterFinancials)
            {
                PayrollDetail rosterDetail = GetSelectedPayrollDetail();
                if (rosterDetail != null)
                {
                    if (m_presenter.HasPenaltyBeenPaid(rosterDetail))
                    {
                        RosterToolTip tip = new RosterToolTip("Penalty", "Time", "Hours", "Rate", "Total");
                        tip.Title = "Cost Breakdown:";
                        tip.Left = x;
                        tip.Top = y;
                        // The total is summed here from the same rows that are listed. For
                        // example, activities of 100.00 and 25.50 give a total of 125.50, shown in
                        // the current culture's currency format.
                        decimal total = 0M;
                        foreach (PayrollActivity payDetail in rosterDetail.Payroll)
                        {
                            // Times use a 12-hour clock with seconds, and units and rate are shown
                            // with two decimals.
                            tip.AddItem(payDetail.Description, payDetail.ApplicableFrom.ToString("hh:mm:ss tt") + " - " + payDetail.ApplicableTo.ToString("hh:mm:ss tt"), payDetail.PayItemUnits.ToString("0.00"), payDetail.PayItemRate.ToString("0.00"), payDetail.PayItemAmount.ToString("c"));
                            total += payDetail.PayItemAmount;
                        }
                        tip.AddTotal("Total", string.Empty, string.Empty, total.ToString("c"));

                        tip.ShowDialog();
                    }
                }
            }
        }

        private void DisplaySelectedWorkTimeToolTip(int x, int y)
        {
            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                // Caches site descriptions by site id so m_areaManager is asked at most once per
                // site that resolves. A site that returns null is not cached and is looked up
                // again for each later row.
                Dictionary<Guid, string> site = new Dictionary<Guid, string>();

                RosterToolTip tip = new RosterToolTip("Day", "Times", "Site", "Area", "Type");
                tip.Title = "Worked Times";
                tip.Left = x;
                tip.Top = y;
                
                // Covers every day of the employee in the roster week, from six days before
                // Weekending up to Weekending. Other rostered employees are not included.
                ReadOnlyCollection<PayrollDate> days = rosterDetail.PayrollDate.PayrollEmployee.PayrollDates;

                foreach (PayrollDate day in days.Where(o=>o.CalendarDate.Between(m_presenter.Roster.Weekending.AddDays(-6), m_presenter.Roster.Weekending)))
                {
                    foreach (PayrollDetail pd in day.Summary.Where(o=>o.IsRostered || o.IsLeave || o.IsUnavailablePay))
                    {
                        // The label follows a fixed order of precedence: Rostered or Leave first,
                        // then Unavailable, then Public Holiday last. For example, a rostered
                        // shift on a public holiday is labelled Public Holiday.
                        string type = pd.IsRostered ? "Rostered" : "Leave";

                        if (pd.IsUnavailablePay)
                            type = "Unavailable";

                        if (pd.IsPublicHoliday)
                            type = "Public Holiday";

                        // Only valid details are listed. Invalid ones are skipped without a row.
                        if (pd.IsValid)
                        {
                            if (!site.ContainsKey(pd.Area.SiteId))
                            {
                                Workforce.LorlaTor.Core.Area siteArea = m_areaManager.Retrieve(pd.Area.SiteId);
                                if (siteArea != null)
                                {
                                    site.Add(pd.Area.SiteId, siteArea.Description);
                                }
                            }

                            string desc = string.Empty;

                            // An empty site column means the site lookup returned nothing.
                            if (site.ContainsKey(pd.Area.SiteId))
                            {
                                desc = site[pd.Area.SiteId];
                            }

                            tip.AddItem(pd.RosterDetailDate.DayOfWeek.ToString(),
                                        pd.StartTime.ToString("hh:mm:ss tt") + " - " + pd.EndTime.ToString("hh:mm:ss tt"),
                                        desc,
                                        pd.Area.Description,
                                        type);
                        }
                    }
                }

                tip.ShowDialog();
            }
        }
      
        private void txtRosterNotes_TextChanged(object sender, EventArgs e)
        {
            // While m_updating is true, text changes are not sent to the presenter.
            if (!m_updating)
            {
                m_presenter.SetRosterNote(txtRosterNotes.Text);
            }

        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // The default cursor is restored in finally, so a failing save does not leave the wait
            // cursor showing.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                m_presenter.Save();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void toolDeactivateRoster_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                m_presenter.DeactivateRoster();
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void RosterEditorView_Load(object sender, EventArgs e)
        {
            this.flexGrid.Focus();
        }

        /// <summary>
        /// Returns false only when the user chooses Cancel. A Yes saves and recalculates costs
        /// first, while a No, or no pending changes, returns true without saving.
        /// </summary>
        private bool PromptForSave()
        {
            if (RequiresSave)
            {
                System.Windows.Forms.DialogResult result = PromptWithCancel("Roster changes must be saved before closing the editor. Save roster changes?", "Please choose...");

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    m_presenter.Save();
                    m_presenter.CalculateCosts();

                    return true;
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        private void RosterEditorView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the prompt keeps the form open and skips all of the saving below.
            if (!PromptForSave())
            {
                e.Cancel = true;
            }
            else
            {
                m_presenter.CalculateCosts();

                // Window state is stored as its integer value, along with height and width.
                formStorage.SetProperty("Height", Height);
                formStorage.SetProperty("Width", Width);
                formStorage.SetProperty("WindowState", (int)WindowState);

                SaveGridSettings();

                // The grid is cleared only after SaveGridSettings has read its column widths.
                this.flexGrid.Clear(ClearFlags.All);
            }
        }

        private void SaveGridSettings()
        {
            // Stored widths only come from the grid for columns it shows. For hidden columns the
            // stored value is written back unchanged (default 100), so their current grid width
            // does not overwrite the user's setting.
            formStorage.SetProperty("DisplayExtraDetails", m_presenter.DisplayingExtraDetails);

            ColumnCollection cols = this.flexGrid.Cols;
            if (m_presenter.DisplayingExtraDetails)
            {
                formStorage.SetProperty("EmployeeTypeColumnWidth", cols[EmployeeTypeColumn].WidthDisplay);
                formStorage.SetProperty("WageRateColumnWidth", cols[WageRateColumn].WidthDisplay);
                formStorage.SetProperty("ClassificationColumnWidth", cols[ClassificationColumn].WidthDisplay);
                formStorage.SetProperty("PerHourColumnWidth", cols[PerHourColumn].WidthDisplay);
            }
            else
            {
                // In placeholder rosters the employee type and classification columns still show
                // without extra details, so their real widths are saved.
                if (m_status == RosterStatus.PlaceHolder)
                {
                    formStorage.SetProperty("EmployeeTypeColumnWidth", cols[EmployeeTypeColumn].WidthDisplay);
                    formStorage.SetProperty("ClassificationColumnWidth", cols[ClassificationColumn].WidthDisplay);
                }
                else
                {
                    //force restore of column width
                    formStorage.SetProperty("EmployeeTypeColumnWidth", formStorage.GetInt("EmployeeTypeColumnWidth", 100));
                    formStorage.SetProperty("ClassificationColumnWidth", formStorage.GetInt("ClassificationColumnWidth", 100));
                }
                formStorage.SetProperty("WageRateColumnWidth", formStorage.GetInt("WageRateColumnWidth", 100));
                formStorage.SetProperty("PerHourColumnWidth", formStorage.GetInt("PerHourColumnWidth", 100));
            }

            // The employee column width is not saved for placeholder rosters.
            if (m_status != RosterStatus.PlaceHolder)
                formStorage.SetProperty("EmployeeColumnWidth", cols[EmployeeColumn].WidthDisplay);

            formStorage.SetProperty("DutyColumnWidth", cols[DutyColumn].WidthDisplay);
            formStorage.SetProperty("WarningColumnWidth", cols[WarningColumn].WidthDisplay);
            formStorage.SetProperty("PayBreakdownColumnWidth", cols[PayBreakdownColumn].WidthDisplay);
            formStorage.SetProperty("HourBreakdownColumnWidth", cols[HourBreakdownColumn].WidthDisplay);
        }

        /// <summary>
        /// Enables or disables the toolbar actions that need a selected payroll detail, as one
        /// group.
        /// </summary>
        public void SetPayrollDetailControlState(bool isEnabled)
        {
            toolCopyDay.Enabled = isEnabled;
            toolClearDay.Enabled = isEnabled;

            // Paste needs both a detail to paste into and a prior copy, so it is on only when
            // isEnabled and m_pasteEnabled are both true.
            if (!isEnabled)
                toolPaste.Enabled = isEnabled;
            else
                toolPaste.Enabled = m_pasteEnabled;

            toolClearSelection.Enabled = isEnabled;
            toolSpecifyAsBreak.Enabled = isEnabled;
            toolSpecifyAsWorked.Enabled = isEnabled;
            toolMoveBreakTimeIn.Enabled = isEnabled;
            toolMoveStartTimeIn.Enabled = isEnabled;
            toolMoveBreakOut.Enabled = isEnabled;
            toolMoveWorkTimeOut.Enabled = isEnabled;
            toolNotWorked.Enabled = isEnabled;
            toolWageAdjustments.Enabled = isEnabled;
        }

        private void toolWageAdjustments_Click(object sender, EventArgs e)
        {
            ChangeSundries();
        }

        private void toolViewExtraDetails_Click(object sender, EventArgs e)
        {
            m_presenter.ToggleExtraDetails();
            // Runs after the toggle so the splitter uses the new column widths.
            SnapSplitter();
        }

        private void SnapSplitter()
        {
            // Adds up the display widths of the fixed left-hand columns so the splitter sits just
            // past them. Hidden columns add their current display width to the sum.
            ColumnCollection cols = flexGrid.Cols;
            int width = cols[RowSelectionColumn].WidthDisplay;
            width += cols[EmployeeColumn].WidthDisplay;
            width += cols[EmployeeTypeColumn].WidthDisplay;
            width += cols[WageRateColumn].WidthDisplay;
            width += cols[ClassificationColumn].WidthDisplay;
            width += cols[PerHourColumn].WidthDisplay;
            width += cols[DutyColumn].WidthDisplay;
            width += cols[WarningColumn].WidthDisplay;
            width += cols[PayBreakdownColumn].WidthDisplay;
            width += cols[HourBreakdownColumn].WidthDisplay;
            splitContainer1.SplitterDistance = width + 2; // if greater than width, it will snap
        }

        private void toolPublicCalendar_Click(object sender, EventArgs e)
        {
            using (PublicCalendarPresenter p = IoC.Resolve<PublicCalendarPresenter>())
            {
                p.Display();
            }
            // Public holidays are applied again after the calendar dialog closes, because it may
            // have changed them.
            m_presenter.UpdatePublicHoliday();
        }

        private void toolCalendarEmployee_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes drops the pending changes through Cancel before the
            // calendar opens.
            if (this.RequiresSave)
            {
                if (this.Prompt("Roster changes must be saved before opening the employee calender. Save roster changes?", "Please choose...") == System.Windows.Forms.DialogResult.Yes)
                {
                    this.m_presenter.Save();
                }
                else
                {
                    this.m_presenter.Cancel();
                }
            }

            // Guid.Empty is passed when no detail is selected or it has no employee.
            Guid employeeId = Guid.Empty;
            PayrollDetail rosterDetail = GetSelectedPayrollDetail();

            if (rosterDetail != null && rosterDetail.PayrollDate.PayrollEmployee.Employee != null)
            {
                employeeId = rosterDetail.PayrollDate.PayrollEmployee.Employee.Id;
            }

            using (EmployeeCalendarPresenter p = IoC.Resolve<EmployeeCalendarPresenter>())
            {
                // The roster is unlocked only for as long as the calendar is open. The lock is
                // restored in finally, and a Reload afterwards picks up changes made in the
                // calendar.
                m_presenter.UnlockRoster();
                try
                {
                    p.Display(employeeId, m_presenter.Roster.Weekending);
                }
                finally
                {
                    m_presenter.LockRoster();
                }
            }

            m_presenter.Reload();
        }

        private void toolUnderlaySchedule_Click(object sender, EventArgs e)
        {
            m_presenter.ToggleOverlayLayer();
        }
        
        /// <summary>
        /// Opens the leave wizard for the selected detail's employee on the current date, prefilled
        /// with the shift's start and end times as a full-day leave.
        /// </summary>
        private void NotWorked()
        {
            PayrollDetail rosterDetail = GetSelectedPayrollDetail();
            if (rosterDetail != null)
            {
                using (LeaveWizardPresenter p = IoC.Resolve<LeaveWizardPresenter>())
                {
                    Employee e = rosterDetail.PayrollDate.PayrollEmployee.Employee;
                    Leave leave = new Leave();
                    leave.StartTime = DateUtilities.DecodeTime(rosterDetail.StartTime);
                    leave.EndTime = DateUtilities.DecodeTime(rosterDetail.EndTime);
                    leave.IsFullDay = true;
                    Leave record = p.Edit(m_presenter.CurrentDate,  leave, e, m_presenter.Roster.Area);
                    // A null result means the wizard produced no leave record, so nothing is
                    // added.
                    if (record != null)
                    {
                        m_presenter.AddLeave(rosterDetail, record);
                        // Marks the sundries row's employee cell so the grid shows that sundries
                        // now exist.
                        this.flexGrid.SetCellStyle(SundriesRow(), EmployeeColumn, "SundriesExist");
                    }
                }
            }
        }

        private void toolNotWorked_Click(object sender, EventArgs e)
        {
            NotWorked();
        }

        private void dayButton_DragEnter(object sender, DragEventArgs e)
        {
            // Any drop effect is accepted, so every drag over a day button is allowed.
            e.Effect = DragDropEffects.All;
        }

        private void CopyPayroll(PayrollDetail payrollDetail, System.DateTime toDay)
        {
            m_presenter.CopyPayroll(payrollDetail, toDay);
        }

        private void dayButton_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged PayrollDetail is used only for single-row drags. When m_dragEntireDay is
            // set, every grid row holding a detail is copied to the button's day instead.
            PayrollDetail payrollDetail = (PayrollDetail)e.Data.GetData(typeof(PayrollDetail));
            System.DateTime day = (System.DateTime)(sender as Button).Tag;

            if (m_dragEntireDay)
            {
                PayrollDetail sourceRosterDetail;
                foreach (Row row in this.flexGrid.Rows)
                {
                    sourceRosterDetail = row.UserData as PayrollDetail;
                    if (sourceRosterDetail != null)
                    {
                        CopyPayroll(sourceRosterDetail, day);
                    }
                }
            }
            else
            {
                CopyPayroll(payrollDetail, day);
            }

            // The flag is reset after each drop, so the next drag is single-row unless set again.
            m_dragEntireDay = false;

            m_presenter.Refresh();
        }

        private void CopyTime()
        {
            PayrollDetail payrollDetail = GetSelectedPayrollDetail();
            if (payrollDetail != null)
            {
                m_presenter.CopyTime(payrollDetail);
            }
        }

        /// <summary>
        /// The same detail is read both times because the selection does not change between the
        /// copy and the clear.
        /// </summary>
        private void Cut()
        {
            CopyTime();
            m_presenter.ClearDay(GetSelectedPayrollDetail());
        }

        private void Paste()
        {
            // The grid presenter is refreshed after the paste, so the pasted times show in the
            // grid.
            m_presenter.PasteTimeInto(GetSelectedPayrollDetail());
            grid_presenter.Refresh();
        }

        private void toolPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        /// <summary>
        /// Copies only the selected detail's times through CopyTime. Entire-day copies go through
        /// drag and drop instead.
        /// </summary>
        private void toolCopyDay_Click(object sender, EventArgs e)
        {
            CopyTime();
        }
    }
}
