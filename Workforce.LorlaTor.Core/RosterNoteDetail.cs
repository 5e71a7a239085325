using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A shift that an employee worked (a RosterDetail with actual times): its roster, date and
    /// actual clock times.
    /// </summary>
    public class RosterNoteDetail
    {
        public Guid Id { get; set; }
        public Guid RosterId { get; set; }
        public Guid EmployeeId { get; set; }
        public DateTime RosterDetailDate { get; set; }
        public RosterTimeSpan Actual { get; set; }
    }
}
