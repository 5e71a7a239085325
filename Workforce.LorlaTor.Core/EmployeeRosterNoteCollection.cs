using System;
using System.Collections.Generic;
using System.Linq;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Worked shifts of several employees, read once for a span of days.
    /// </summary>
    public class EmployeeRosterNoteCollection
    {
        private readonly List<RosterNoteDetail> m_notes;

        public EmployeeRosterNoteCollection(IEnumerable<RosterNoteDetail> notes)
        {
            m_notes = notes.ToList();
        }

        /// <summary>
        /// The employee's shifts; none when the employee worked none.
        /// </summary>
        public EmployeeRosterNote Retreive(Guid employeeId)
        {
            return new EmployeeRosterNote(employeeId, m_notes.Where(o => o.EmployeeId == employeeId));
        }
    }
}
