/*
 * Handles the roster editor's toolbar, menu, context-menu, timer and status-bar events, and
 * forwards almost every action to m_presenter, which holds the roster and does the real work. Most
 * per-shift handlers first resolve the grid's current shift through GetSelectedPayrollDetail and
 * do nothing when it returns null, while the full cut and copy commands collect a row range
 * through GetSelected. Typed working hours build up in m_workingHours and are applied only once
 * tmrKeyDown fires after typing pauses. Each report command first runs PrepareReports so the
 * report is built from saved data and freshly calculated costs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections;

using C1.Win.C1FlexGrid;

using log4net;

using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.PayrollEngine;

using RENDALOR.Database.Core;
using RENDALOR.Configuration;
using RENDALOR.Security;
using RENDALOR.Security.WinForms;

using ReportModel;

using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Reports.Core;

using WorkforceManagement.Controls.Grid;

namespace WorkforceManagement.Views.RosterEditor
{
    public partial class RosterEditorView : Form, IRosterEditorView
    {
        #region RosterEditorView Events
        /// <summary>
        /// Event: toolFindRoster_Click
        /// </summary>
        private void toolFindRoster_Click(object sender, EventArgs e)
        {
            // Holds the user's answer to the save prompt, which is only asked when the roster has
            // unsaved changes.
            DialogResult result;
            if (RequiresSave)
            {
                // Yes saves before switching, No goes ahead without saving, and Cancel leaves the
                // current roster open.
                result = PromptWithCancel("Save changes to this roster before opening a new one?", "Please choose...");
                if (result == DialogResult.Yes)
                    m_presenter.Save();
                else if (result == DialogResult.Cancel)
                    return;
            }
            // Guid.Empty stands for "nothing picked", so closing the search without a choice
            // leaves the current roster in place.
            Guid rostered = Guid.Empty;

            // The search presenter is disposed as soon as the search returns, before the roster is
            // changed.
            using (var search = IoC.Resolve<RosterListPresenter>())
            {
                // The search starts from the current roster's site, week-ending date and status.
                rostered = search.Search(
                    production_unit: m_presenter.Roster.Area.SiteId,
                    weekending: m_presenter.Weekending,
                    status: m_presenter.Roster.RosterStatus);
            }

            // Only a real selection is passed to the presenter.
            if (rostered != Guid.Empty)
                m_presenter.ChangeRoster(rostered);
        }

        /// <summary>
        /// Event: toolActivateRoster_Click
        /// </summary>
        private void toolActivateRoster_Click(object sender, EventArgs e)
        {
            // The wait cursor covers a possibly slow activation, and the finally block restores
            // the normal cursor even if activation throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_presenter.ActivateRoster();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Event: miEditEmployeeDetails_Click
        /// </summary>
        private void miEditEmployeeDetails_Click(object sender, EventArgs e)
        {
            // Each employee action works on the employee who owns the selected shift, reached
            // through its payroll date and payroll employee.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
                m_presenter.EditEmployeeDetails(payroll_detail.PayrollDate.PayrollEmployee.Employee);
        }

        /// <summary>
        /// Event: miEditEmployeeCalendar_Click
        /// </summary>
        private void miEditEmployeeCalendar_Click(object sender, EventArgs e)
        {
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
                m_presenter.EditEmployeeCalendar(payroll_detail.PayrollDate.PayrollEmployee.Employee);
        }

        /// <summary>
        /// Event: miEditEmployeeAvailability_Click
        /// </summary>
        private void miEditEmployeeAvailability_Click(object sender, EventArgs e)
        {
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
                m_presenter.EditEmployeeAvailability(payroll_detail.PayrollDate.PayrollEmployee.Employee);
        }

        /// <summary>
        /// Event: cmsTimeGridContextMenu_Opening
        /// </summary>
        private void cmsTimeGridContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // Suppresses the menu when the pointer is outside the time view. Cancel is set without
            // returning, so the item states below are still updated for the selected shift.
            if (!view.IsWithinBounds(view.PointToClient(MousePosition)))
            {
                e.Cancel = true;
            }
            // With no shift under the selection there is nothing to act on, so the menu is
            // suppressed and left as it is.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail == null)
            {
                e.Cancel = true;
                return;
            }

            // The check mark mirrors the shift's current until-required flag, so the click handler
            // toggles it from its present state.
            if (payroll_detail.UntilRequired)
                miUntilRequired.Checked = true;
            else
                miUntilRequired.Checked = false;

            // Paste appears only when the view reports that something can be pasted.
            if (IsPasteEnabled)
                miPaste.Visible = true;
            else
                miPaste.Visible = false;

            // Cost Type was Actual - check for approve and Actuals options.
            if (m_presenter.Container.CostType == CostType.Roster)
            {
                // In Roster cost mode only the planning items are shown: until-required and the
                // two auction items. The actuals and approval items are hidden.
                miUntilRequired.Visible = true;
                cmsTGCMSeparator2.Visible = false;
                miActualsForDay.Visible = false;
                miActualsForRow.Visible = false;
                miNotWorked.Visible = false;
                approveToolStripMenuItem.Visible = false;
                auctionShiftToolStripMenuItem.Visible = true;
                closeAuctionToolStripMenuItem.Visible = true;
            }
            else // Scheduled
            {
                // In the other cost mode the actuals, not-worked and approval items replace the
                // planning items, and the separator before them is shown.
                miUntilRequired.Visible = false;
                cmsTGCMSeparator2.Visible = true;
                miActualsForDay.Visible = true;
                miActualsForRow.Visible = true;
                miNotWorked.Visible = true;
                approveToolStripMenuItem.Visible = true;
                auctionShiftToolStripMenuItem.Visible = false;
                closeAuctionToolStripMenuItem.Visible = false;

                // The one approve item acts as a toggle, so its caption names the action that a
                // click will perform.
                if (payroll_detail.IsApproved)
                    approveToolStripMenuItem.Text = "Unapprove";
                else
                    approveToolStripMenuItem.Text = "Approve";
            }

            // The auction items stay visible in Roster mode, but they are only enabled when
            // auctions are turned on.
            if (m_presenter.IsShiftAuctionsEnabled)
            {
                // A shift can be auctioned only when it is linked to a roster detail and is not
                // already in an auction (AuctionId 0). Closing needs an open auction (AuctionId
                // not 0).
                auctionShiftToolStripMenuItem.Enabled = (payroll_detail.RosterDetailId != Guid.Empty) && (payroll_detail.AuctionId == 0);
                closeAuctionToolStripMenuItem.Enabled = (payroll_detail.AuctionId != 0);
            }
            else
            {
                auctionShiftToolStripMenuItem.Enabled = false;
                closeAuctionToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Event: cmsEmployeeContextMenu_Opening
        /// </summary>
        private void cmsEmployeeContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // The employee menu only applies below the fixed header rows and in the employee
            // column.
            if ((flexGrid.MouseRow < flexGrid.Rows.Fixed)
                || (flexGrid.MouseCol != EmployeeColumn))
            {
                e.Cancel = true;
            }

            // Even when the menu opens elsewhere, the selected shift is still resolved so the menu
            // can be cancelled when nothing is selected.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail(); 
            if (payroll_detail == null)
            {
                e.Cancel = true;
                return;
            }

            // A shift with no employee hides "change entire shift", whose click handler reads the
            // employee's Id.
            if (payroll_detail.PayrollDate.PayrollEmployee.Employee == null)
                changeEntireShiftToolStripMenuItem.Visible = false;
            else
                changeEntireShiftToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Event: miUntilRequired_Click
        /// </summary>
        private void miUntilRequired_Click(object sender, EventArgs e)
        {
            // The presenter flips the flag. The menu check mark is refreshed the next time the
            // menu opens.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
                m_presenter.ToggleUntilRequired(payroll_detail);
        }

        /// <summary>
        /// Event: miCut_Click
        /// </summary>
        private void miCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        /// <summary>
        /// Event: miCopy_Click
        /// </summary>
        private void miCopy_Click(object sender, EventArgs e)
        {
            CopyTime();
        }

        /// <summary>
        /// Event: miPaste_Click
        /// </summary>
        private void miPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        /// <summary>
        /// Event: miActualsForRow_Click
        /// </summary>
        private void miActualsForRow_Click(object sender, EventArgs e)
        {
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
            {
                // Wraps the single shift in an array so that row and day actuals share one
                // presenter call.
                PayrollDetail[] payroll_array = new PayrollDetail[] { payroll_detail };
                m_presenter.ScheduledToActuals(payroll_array);
            }
        }

        /// <summary>
        /// Event: miActualsForDay_Click
        /// </summary>
        private void miActualsForDay_Click(object sender, EventArgs e)
        {
            // Loading actuals for a whole day is confirmed first. Loading them for a single row is
            // not.
            if (Prompt("Do you wish to load Actuals based on scheduled times specified?", "Please choose...") == DialogResult.Yes)
            {
                // The presenter supplies every detail for the current day. A null result skips the
                // conversion.
                PayrollDetail[] payroll_array = m_presenter.GetDayRosterDetails();
                if (payroll_array != null)
                    m_presenter.ScheduledToActuals(payroll_array);
            }
        }

        /// <summary>
        /// Event: miNotWorked_Click
        /// </summary>
        private void miNotWorked_Click(object sender, EventArgs e)
        {
            NotWorked();
        }

        /// <summary>
        /// Event: RosterEditorView_ResizeEnd
        /// </summary>
        private void RosterEditorView_ResizeEnd(object sender, EventArgs e)
        {
            // Re-snaps the splitter once the user has finished a drag resize.
            SnapSplitter();
        }

        /// <summary>
        /// Event: RosterEditorView_Resize
        /// </summary>
        private void RosterEditorView_Resize(object sender, EventArgs e)
        {
            // Snaps only in the maximized state, so the splitter is not re-snapped on every size
            // step while the form is being dragged.
            if (WindowState == FormWindowState.Maximized)
                SnapSplitter();
        }

        /// <summary>
        /// Event: button1_Click - used for diags
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event: button1_Click - used for diags (leave removed check)
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Diagnostic aid: walks every payroll date of the selected employee and shows each
            // leave entry in that date's summary in a message box.
            PayrollDetail pd = GetSelectedPayrollDetail();
            if (pd == null)
                return;

            foreach (PayrollDate date in pd.PayrollDate.PayrollEmployee.PayrollDates)
            {
                foreach (PayrollDetail _pd in date.Summary)
                {
                    if (_pd.IsLeave)
                    {
                        MessageBox.Show(_pd.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Event: RosterEditorView_KeyDown - Use Escape key to Cancel form.
        /// </summary>
        private void RosterEditorView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form the same way the window's close button does.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Event: toolCompleteRoster_Click
        /// </summary>
        private void toolCompleteRoster_Click(object sender, EventArgs e)
        {
            // Same wait-cursor pattern as activation: the cursor is reset in finally whatever
            // CompleteRoster does.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_presenter.CompleteRoster();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion RosterEditorView Events

        #region RosterEditorView Implementation

        /// <summary>
        /// Close View
        /// </summary>
        public void CloseView()
        {
            // Setting DialogResult on a form shown as a dialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Check for key press reset.
        /// </summary>
        private void ResetTimer()
        {
            // Turning the timer off and on again restarts its interval, so each keystroke pushes
            // the tick back and it fires only after the user stops typing.
            tmrKeyDown.Enabled = false;
            tmrKeyDown.Enabled = true;
        }

        /// <summary>
        /// Event: tmrKeyDown_Tick
        /// </summary>
        private void tmrKeyDown_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so a tick handles one buffered entry only once.
            tmrKeyDown.Enabled = false;
            try
            {
                // Digits after the point are read as minutes rather than as a decimal fraction.
                // For "7.30", TryParse gives 7.30, offset is 1, resolution is 30, the truncated
                // value is 7, and 7 + 30/60.0 schedules 7.5 hours.
                decimal value = 0;
                // Check that working hours is a valid number
                if (decimal.TryParse(m_workingHours, out value))
                {
                    // Check for fractional type and then convert to correct value.
                    int offset = m_workingHours.IndexOf('.');
                    // Input without a point, such as "8", is used as whole hours unchanged.
                    if (offset >= 0)
                    {
                        // resolution is an int and is divided by the double 60.0, so the minutes
                        // become a fraction of an hour rather than an integer quotient. Text such
                        // as "7." leaves an empty string here, and Convert.ToInt32 then throws the
                        // FormatException that is caught below.
                        int resolution = Convert.ToInt32(m_workingHours.Substring(offset + 1, m_workingHours.Length - offset -1));
                        decimal d = System.Math.Truncate(value);
                        ScheduleAsWorked(d + (decimal)(resolution / 60.0));
                    }
                    else
                    {
                        ScheduleAsWorked(value);
                    }
                }
            }
            catch (FormatException ex)
            {
                // The user sees the rejected text along with the parser's message, and the same
                // error is logged as a warning.
                MessageBox.Show("Failed to set the time to " + m_workingHours + " due to error: " + ex.Message);
                log.Warn(ex.Message, ex);
            }
            // The buffer is cleared after every tick, including unparsable or failed input, so the
            // next keystrokes start a fresh entry. A non-FormatException propagates out of the
            // handler without clearing it.
            m_workingHours = String.Empty;
        }

        /// <summary>
        /// Prepare reports furing the book of reports
        /// </summary>
        private void PrepareReports()
        {
            // Offers to save first and then recalculates costs, so every report built afterwards
            // reflects the current roster figures.
            PromptForSave();
            m_presenter.CalculateCosts();
        }

        /// <summary>
        /// Event: employeeWeeklyActivityToolStripMenuItem_Click
        /// </summary>
        private void employeeWeeklyActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report pattern: prepare, build the report from the roster through the resolved
            // generator, show it in a viewer resolved from the container, and dispose the viewer
            // when it is closed.
            PrepareReports();
            using (ReportViewerPresenter report = IoC.Resolve<ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().EmployeeWeeklyActivity(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: rosterTimeVarianceToolStripMenuItem_Click
        /// </summary>
        private void rosterTimeVarianceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().RosterTimesVariance(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: rosterTimesheetToolStripMenuItem_Click
        /// </summary>
        private void rosterTimesheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().RosterTimeSheet(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: rosterCostsSummaryToolStripMenuItem_Click
        /// </summary>
        private void rosterCostsSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().RosterCostSummary(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: weeklyScheduleGridToolStripMenuItem_Click
        /// </summary>
        private void weeklyScheduleGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().WeeklyScheduleGrid(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: rosterPlannerToolStripMenuItem_Click
        /// </summary>
        private void rosterPlannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            // Unlike the viewer-based reports, this one is handed straight to the generator, and
            // no viewer is resolved or disposed here.
            var report = IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>();
            report.RosterPlanner(m_presenter.Roster);
        }

        /// <summary>
        /// Event: scheduledHoursToolStripMenuItem_Click
        /// </summary>
        private void scheduledHoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().ScheduledHours(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: rosterCostStatusToolStripMenuItem_Click
        /// </summary>
        private void rosterCostStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            // Like the planner, this cost report is produced by the generator directly without a
            // ReportViewerPresenter.
            var report = IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>();

            report.RosterCostStatus(m_presenter.Roster);
        }

        /// <summary>
        /// Event: hoursByDayToolStripMenuItem_Click
        /// </summary>
        private void hoursByDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().HoursPerDay(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: weeklyScheduleToolStripMenuItem_Click
        /// </summary>
        private void weeklyScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().WeeklySchedule(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: weeklyScheduleGridAbrevToolStripMenuItem_Click
        /// </summary>
        private void weeklyScheduleGridAbrevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrepareReports();
            using (ReportModel.ReportViewerPresenter report = IoC.Resolve<ReportModel.ReportViewerPresenter>())
            {
                report.Display(IoC.Resolve<WorkforceManagement.Reports.Core.ReportGenerator>().WeeklyScheduleGridAbreviated(m_presenter.Roster));
            }
        }

        /// <summary>
        /// Event: toolReports_DropDownOpening
        /// </summary>
        private void toolReports_DropDownOpening(object sender, EventArgs e)
        {
            // Locked rosters hide the cost and time reports. Other rosters show them again each
            // time this menu opens, the cost reports only to users who may view financials.
            bool showReports = m_presenter.Roster.RosterStatus != RosterStatus.Locked;
            // Visibility is reset on every opening, so a change of roster status or permission is
            // picked up the next time the menu drops down.
            employeeWeeklyActivityToolStripMenuItem.Visible = showReports;
            hoursByDayToolStripMenuItem.Visible = showReports;
            rosterCostsSummaryToolStripMenuItem.Visible = showReports && ViewRosterFinancials;
            rosterCostStatusToolStripMenuItem.Visible = showReports && ViewRosterFinancials;
            rosterTimesheetToolStripMenuItem.Visible = showReports;
            rosterTimeVarianceToolStripMenuItem.Visible = showReports;
        }

        /// <summary>
        /// Event: approveToolStripMenuItem_Click
        /// </summary>
        private void approveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The presenter flips the approval state. The context menu caption follows it the next
            // time the menu opens.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
                m_presenter.ToggleDetailRecordApproval(payroll_detail);
        }

        /// <summary>
        /// Event: txtRosterDescription_TextChanged
        /// </summary>
        private void txtRosterDescription_TextChanged(object sender, EventArgs e)
        {
            // m_updating is set while the view fills its controls, so programmatic text changes
            // are not pushed back to the presenter as user edits.
            if (!m_updating)
                m_presenter.SetRosterDescription(this.txtRosterDescription.Text);
        }
        #endregion RosterEditorView Implementation

        #region IRosterEditorView

        /// <summary>
        /// Set the displayed "total hours" for that day
        /// </summary>
        public void SetTotalHoursForDay(string totalHours)
        {
            // find the 'sundries' row and add the Total Hours
            flexGrid[SundriesRow(), HourBreakdownColumn] = totalHours;
        }


        /// <summary>
        /// Event: toolTAGrid_Click - open the TA grid
        /// </summary>
        private void toolTAGrid_Click(object sender, EventArgs e)
        {
            // Opening the TA grid is left entirely to the presenter.
            m_presenter.OpenTAGrid();
        }

        /// <summary>
        /// Event: changeEntireShiftToolStripMenuItem_Click - Invokes the Guid search form allowing 
        /// the selection of a new employee, which is then applicable to the shift for that day
        /// </summary>
        private void changeEntireShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reachable only from the employee menu, which hides this item when the shift has no
            // employee, so Employee is expected to be set here.
            PayrollDetail payroll_detail = GetSelectedPayrollDetail();
            if (payroll_detail != null)
            {
                m_presenter.ChangeEmployeeShift(payroll_detail.PayrollDate.PayrollEmployee.Employee.Id);
            }
        }

        /// <summary>
        /// Event: InitialiseStatusBar
        /// </summary>
        private void InitialiseStatusBar()
        {
            // Populate User Role
            SecurityUser user = IoC.Resolve<SecurityUser>();
            // Populate Site Details
            System.Data.SqlClient.SqlConnectionStringBuilder connBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(BaseDBManager.GlobalConnectionString);
            // The global connection string is parsed only to show its server (DataSource) and
            // database (InitialCatalog) next to the current user's name.
            tsslUsername.Text = String.Format(" User: {0}; Server/DB {1}/{2}", user.UserName, connBuilder.DataSource, connBuilder.InitialCatalog);
        }

        /// <summary>
        /// Set Number of warnings in Roster
        /// </summary>
        public void SetWarningCount(int numberOfWarnings)
        {
            // The count is shown as given, for example 3 gives "3 warnings".
            tsslWarningNumber.Text = String.Format("{0} warnings", numberOfWarnings);
        }

        /// <summary>
        /// Event: StatusBar_RosterCycle
        /// </summary>
        private void StatusBar_RosterCycle()
        {
            // Populate Roster Cycle
            IConfiguration config = IoC.Resolve<IConfiguration>();
            // The cycle id comes from site settings and falls back to 0 when it is not set. It is
            // cast straight to RosterCycle.
            RosterCycle cycle = (RosterCycle)config.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            DateTime cycleStart = config.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate);
            // The cycle start shown is worked out from the roster's week-ending date, the
            // configured cycle start date and the cycle type.
            DateTime dt = DateUtilities.RosterCycleStartDate(m_presenter.Roster.Weekending, cycleStart, cycle);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // A value matching none of the three cases adds no prefix, and the text then begins
            // with "Roster Cycle".
            switch (cycle)
            {
                case RosterCycle.Weekly:
                    sb.Append("Weekly ");
                    break;
                case RosterCycle.Fortnightly:
                    sb.Append("Fortnightly ");
                    break;
                case RosterCycle.Monthly:
                    sb.Append("Monthly ");
                    break;
            }
            // Always ends with the start date in day/month/year form, for example "Fortnightly
            // Roster Cycle, started 03/02/2020" for a fortnightly cycle starting on that day.
            sb.AppendFormat("Roster Cycle, started {0}", dt.ToString("dd/MM/yyyy"));

            // The built text replaces whatever the status label showed before.
            tsslRosterCycle.Text = sb.ToString();
        }

        /// <summary>
        /// Event: tsslWarningCheck_DoubleClick - View Roster Warnings.
        /// </summary>
        private void tsslWarningCheck_DoubleClick(object sender, EventArgs e)
        {
            // Notes are looked up by the site's configured group id together with the current
            // roster's id.
            Guid groupId = IoC.Resolve<IConfiguration>().GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
            using (SystemNotesPresenter system_notes = IoC.Resolve<SystemNotesPresenter>())
            {
                // The notes presenter is disposed once Display returns.
                system_notes.Display(groupId, m_presenter.Roster.Id);
            }
        }

        /// <summary>
        /// Event: tsslCheckWarnings_DoubleClick - Force a recheck of warnings
        /// </summary>
        private void tsslCheckWarnings_DoubleClick(object sender, EventArgs e)
        {
            // A full warning recheck can take a while, so the wait cursor is shown and then
            // cleared in finally.
            WaitCursorOn();
            try
            {
                m_presenter.CheckWarnings();
            }
            finally
            {
                WaitCursorOff();
            }
        }

        #endregion

        #region Currenet Mouse / Row Selection properties


        /// <summary>
        /// CurrentRowX - The X Position of the Mouse.
        /// </summary>
        public int CurrentRowX
        {
            get
            {
                // Cursor.Position is in screen coordinates, so this is the pointer's position on
                // screen rather than a grid row or a client point.
                return Cursor.Position.X;
            }
        }

        /// <summary>
        /// CurrentRowY - The Y Position of the Mouse.
        /// </summary>
        public int CurrentRowY
        {
            get
            {
                return Cursor.Position.Y;
            }
        }

        /// <summary>
        /// GetSelected - Produces a list of currently selected rows in the roster.
        /// </summary>
        /// <returns>IEnumerable<PayrollDetail></returns>
        private IEnumerable<PayrollDetail> GetSelected()
        {
            // Walks the inclusive row range m_firstRow to m_lastRow and skips rows with no payroll
            // detail, such as non-shift rows. An inverted range gives an empty list.
            List<PayrollDetail> result = new List<PayrollDetail>();
            // Get Row Range
            for (int i = m_firstRow; i <= m_lastRow; i++)
            {
                PayrollDetail payrollDetail = GetSelectedPayrollDetail(i);
                if (payrollDetail != null)
                    // Add Item to List
                    result.Add(payrollDetail);
            }
            return result;
        }

        #endregion Currenet Mouse / Row Selection properties

        #region BOR Events

        /// <summary>
        /// Event: toolCutFull_Click (SCRUM not using Ctrl+X)
        /// </summary>
        private void toolCutFull_Click(object sender, EventArgs e)
        {
            // Get Selected Items
            IEnumerable<PayrollDetail> payrollDetailsArray = GetSelected();
            // Cut is only sent to the presenter when at least one row in the range holds a detail.
            if (payrollDetailsArray.Any())
            {
                // Call Cut
                m_presenter.Cut(payrollDetailsArray);
            }
        }

        /// <summary>
        /// Event: toolCopyFull_Click (SCRUM not using Ctrl+C)
        /// </summary>
        private void toolCopyFull_Click(object sender, EventArgs e)
        {
            // Get Selected Items
            IEnumerable<PayrollDetail> payrollDetailsArray = GetSelected();
            // Same guard as cut: an empty selection sends nothing to the presenter.
            if (payrollDetailsArray.Any())
            {
                // Call Copy
                m_presenter.Copy(payrollDetailsArray);
            }
        }

        /// <summary>
        /// Event: toolPasteFull_Click (SCRUM not using Ctrl+V)
        /// </summary>
        private void toolPasteFull_Click(object sender, EventArgs e)
        {
            // Paste needs no selection and targets the presenter's current date.
            m_presenter.Paste(m_presenter.CurrentDate);
        }

        /// <summary>
        /// Event: toolDeleteFull_Click (SCRUM not using Ctrl+Delete)
        /// </summary>
        private void toolDeleteFull_Click(object sender, EventArgs e)
        {
            // Deletion goes through the view's shared delete routine.
            DeleteSelected();
        }

        /// <summary>
        /// Event: toolPaidBreak_Click - Marks the current row and selection as a paid break entry.
        /// </summary>
        private void toolPaidBreak_Click(object sender, EventArgs e)
        {
            // Get Selected Cell
            Cell cell = grid_presenter.Selection;

            // The selected cell range is read before the shift, because the break times come from
            // its columns, each column being one minute after the grid's start time.
            PayrollDetail payrollDetail = GetSelectedPayrollDetail();
            if (payrollDetail != null)
            {
                // dt is the grid's start time of day placed on the shift's roster date. For a
                // 06:00 start, ColumnStart 120 and ColumnSpan 30, the break runs from 08:00 to
                // 08:29, because the end column is inclusive.
                DateTime dt = DateUtilities.EncodeTime(payrollDetail.RosterDetailDate, DateUtilities.DecodeTime(m_startTime));
                DateTime startTime = dt.AddMinutes(cell.ColumnStart);
                DateTime endTime = startTime.AddMinutes(cell.ColumnSpan - 1);
                // The grid's end time of day is placed on the payroll calendar date and marks the
                // latest time a break may end.
                DateTime dte = DateUtilities.EncodeTime(payrollDetail.PayrollDate.CalendarDate, DateUtilities.DecodeTime(m_endTime));

                // When the display window crosses midnight, its start and end times fall on
                // different days of the year, so the end limit moves to the next day.
                if (m_startTime.DayOfYear != m_endTime.DayOfYear)
                    dte = dte.AddDays(1);

                // Clamps the break to the visible window so a selection that runs past either edge
                // cannot give times outside it.
                if (startTime < dt) 
                { 
                    startTime = dt; 
                }
                if (endTime > dte) 
                {
                    endTime = dte; 
                }

                // The presenter toggles the break, so running the command again on the same range
                // takes the paid break away.
                m_presenter.TogglePaidBreak(payrollDetail, startTime, endTime);
            }
        }

        /// <summary>
        /// Event: auctionShiftToolStripMenuItem_Click - Places the selected shift into a shift auction
        /// </summary>
        private void auctionShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PayrollDetail payrollDetail = GetSelectedPayrollDetail();
            if (payrollDetail != null)
            {
                // The wait cursor is shown only when there is a shift to auction, and it is reset
                // in finally.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    m_presenter.AuctionShift(payrollDetail);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Event: closeAuctionToolStripMenuItem_Click - Closes the shift auction
        /// </summary>
        private void closeAuctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PayrollDetail payrollDetail = GetSelectedPayrollDetail();
            if (payrollDetail != null)
            {
                // Same pattern as auctioning: the presenter closes the auction under a wait cursor
                // that is always restored.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    m_presenter.CloseAuction(payrollDetail);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Toggle Scheduled/Actual pictures
        /// </summary>
        public bool IsScheduledPictureVisible
        {
            get
            {
                // Get is worked out from the container's cost type, which is true for Roster, and
                // not from the label.
                return (m_presenter.Container.CostType == CostType.Roster);
            }
            set
            {
                // Set only changes the label's caption and colour: black "Scheduled" for true,
                // green "Being Worked" for false.
                if (value)
                {
                    lblRosterType.Text = "Scheduled";
                    lblRosterType.ForeColor = Color.Black;
                }
                else
                {
                    lblRosterType.Text = "Being Worked";
                    lblRosterType.ForeColor = Color.Green;
                }
            }
        }
        #endregion BOR Events

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the designer pattern: the container of designer components is disposed only
            // on explicit disposal, and then the base Form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
