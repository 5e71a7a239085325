/*
 * Turns one employee's leave over a set of dates into approved calendar entries. It also gathers
 * the roster details the user agrees to remove where already-worked shifts clash with the leave.
 * ProcessLeave loads roster notes for the whole date span in one call, then checks each date's
 * notes in turn. A roster locked by another user, or a clash the user declines, skips that date.
 * Each remaining date gets an existing or new calendar entry stamped as approved. Both result
 * lists only grow across calls, apart from per-date rollback, and are exposed directly through the
 * two properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services;

namespace WorkforceManagement.Core
{
    public class LeaveListProcessor
    {
        #region Variables

        private IRosterManager mRosterManager;
        private IRosterDetailManager mRosterDetailManager;
        private ICalendarManager mCalendarManager;
        /// <summary>
        /// Roster details the user chose to remove. The list persists across ProcessLeave calls,
        /// and each cancelled date takes back its own additions.
        /// </summary>
        private List<RosterDetail> mRosterDetailRecords = new List<RosterDetail>();
        /// <summary>
        /// One calendar entry is added for each date that was not cancelled.
        /// </summary>
        private List<CalendarEmployee> mLeaveRecords = new List<CalendarEmployee>();

        #endregion

        #region Constructors

        /// <summary>
        /// Each manager is checked in parameter order, and the first null one throws
        /// ArgumentNullException with its name.
        /// </summary>
        public LeaveListProcessor(IRosterDetailManager rosterDetailManager, ICalendarManager calendarManager, IRosterManager rosterManager)
        {
            if (rosterDetailManager == null)
                throw new ArgumentNullException("rosterDetailManager");

            mRosterDetailManager = rosterDetailManager;

            if (calendarManager == null)
                throw new ArgumentNullException("calendarManager");

            mCalendarManager = calendarManager;

            if (rosterManager == null)
                throw new ArgumentNullException("rosterManager");

            mRosterManager = rosterManager;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live list, so later ProcessLeave calls change what a caller already holds.
        /// </summary>
        public IEnumerable<RosterDetail> ModifiedRosterDetailRecords
        {
            get { return mRosterDetailRecords; }
        }
        public IEnumerable<CalendarEmployee> CalendarRecords
        {
            get { return mLeaveRecords; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null leave or empty dates does nothing. Each listed date is handled separately, so a
        /// repeated date yields a second calendar entry.
        /// </summary>
        public void ProcessLeave(Employee employee, Leave leave, DayOfWeek startDayOfWeek, IEnumerable<DateTime> dates)
        {
            if (leave != null && dates.Any())
            {
                // The earliest and latest dates bound the single notes query, so dates 3, 5 and 10
                // fetch notes for 3 through 10.
                DateTime start = dates.Min();
                DateTime end = dates.Max();

                EmployeeRosterNoteCollection employeeNotes = mRosterDetailManager.RetrieveRosterNotes(employee.Id, start, end);

                foreach (DateTime entryDate in dates)
                {

                    IEnumerable<RosterNoteDetail> notes = employeeNotes.Retreive(employee.Id).RetrieveNotes(entryDate);

                    bool cancel = false;
                    // Marks where this date's accepted details begin, so a cancel can remove just
                    // those.
                    int acceptedBefore = mRosterDetailRecords.Count;

                    foreach (RosterNoteDetail note in notes)
                    {
                        //Check roster locked.
                        if (mRosterManager.IsRosterUserLocked(note.RosterId))
                        {
                            System.Windows.Forms.MessageBox.Show("Cannot update calendar entry for employee. Roster for area is in use by another user.", "Roster Locked", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            cancel = true;
                        }
                        else if (leave.IsFullDay || note.Actual.Intersects(new RosterTimeSpan(leave.StartTime, leave.EndTime, entryDate)))
                        {
                            // A full-day leave clashes with every note that day, while a partial
                            // leave clashes only where the note's actual time intersects the
                            // leave's hours. Answering Yes queues that roster detail for removal.
                            if (System.Windows.Forms.MessageBox.Show(string.Format("Employee has worked in '{0}' from {1} to {2} on {3}\n"
                                + "Press 'YES' to continue with this update on this day, AND remove the conflicting rosters that the employee has worked in.\n"
                                + "Press 'NO' to leave the roster in place and IGNORE this update on {4}",
                                leave.Area, note.Actual.Start.ToShortTimeString(), note.Actual.End.ToShortTimeString(), note.RosterDetailDate.ToLongDateString(),
                                note.RosterDetailDate.ToLongDateString()),
                                "Attention", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                mRosterDetailRecords.Add(mRosterDetailManager.RetrieveRosterDetail(note.Id));
                            }
                            else
                            {
                                cancel = true;
                            }
                        }

                        // The first lock or declined clash stops checking the date's remaining
                        // notes.
                        if (cancel) break;
                    }


                    // A skipped day adds no calendar entry, and details already accepted for
                    // earlier notes that day are taken back out of the removal list.
                    if (cancel)
                        mRosterDetailRecords.RemoveRange(acceptedBefore, mRosterDetailRecords.Count - acceptedBefore);

                    if (!cancel)
                    {
                        // An existing entry for that date is reused and overwritten; otherwise a
                        // new one is built for the date and employee.
                        CalendarEmployee calendarEntry = mCalendarManager.RetrieveEmployeeCalendar(employee.Id, entryDate);

                        if (calendarEntry == null)
                        {
                            calendarEntry = new CalendarEmployee();
                            calendarEntry.CalendarDate = entryDate;

                            calendarEntry.Employee = new SimpleEmployee(employee);
                        }

                        calendarEntry.NotAvailable = (Leave)leave.Clone();
                        // Leave hours come from the employee's standard hours for that date, using
                        // configuration resolved from IoC.
                        calendarEntry.CalculateLeaveHours(mCalendarManager.RetrieveStandardHours(employee.Id, entryDate, IoC.Resolve<IConfiguration>()));
                        calendarEntry.ProcessedInWeekending = leave.IsPaidInWeekending;

                        // The current security user from IoC is recorded as approver with the
                        // current time.
                        calendarEntry.ApprovedBy = IoC.Resolve<SecurityUser>();
                        calendarEntry.ApprovedDate = DateTime.Now;
                        calendarEntry.Status = EmployeeLeaveRequestApprovalStatus.Approved;
                        calendarEntry.IsRequested = false;
                        calendarEntry.IsCancelled = false;

                        // A leave without a weekending date falls back to the week-ending of the
                        // calendar date, with weeks starting on startDayOfWeek.
                        if (calendarEntry.ProcessedInWeekending == DateTime.MinValue)
                        {
                            calendarEntry.ProcessedInWeekending = DateUtilities.Weekending(calendarEntry.CalendarDate, startDayOfWeek);
                        }

                        mLeaveRecords.Add(calendarEntry);
                    }

                }
            }
        }

        #endregion
    }
}
