/*
 * Holds one employee's roster note details and returns the ones that fall on a given day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// One employee's worked shifts, by day.
    /// </summary>
    public class EmployeeRosterNote
    {
        private readonly List<RosterNoteDetail> m_notes;

        public EmployeeRosterNote(Guid employeeId, IEnumerable<RosterNoteDetail> notes)
        {
            EmployeeId = employeeId;
            // ToList copies the sequence once, so later changes to the caller's source are not
            // seen.
            m_notes = notes.ToList();
        }

        public Guid EmployeeId { get; private set; }

        public IEnumerable<RosterNoteDetail> RetrieveNotes(DateTime date)
        {
            // Only the date parts are compared: notes at 09:00 and 17:30 on the same day both
            // match. A day with no notes gives an empty list.
            return m_notes.Where(o => o.RosterDetailDate.Date == date.Date).ToList();
        }
    }
}
