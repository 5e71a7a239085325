/*
 * Carries one employee shift flattened to display values, with area and duty as text and the four
 * spans as times.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A shift of an employee as a kiosk shows it.
    /// </summary>
    public class RosterDetailSummary
    {
        public string Area { get; set; }
        public string Duty { get; set; }
        /// <summary>
        /// Unlike RosterDateTime, these spans start null until a caller sets them.
        /// </summary>
        public RosterTimeSpan Clock { get; set; }
        public RosterTimeSpan Break1 { get; set; }
        public RosterTimeSpan Break2 { get; set; }
        public RosterTimeSpan Break3 { get; set; }
        public decimal ShiftLength { get; set; }
        public bool UntilRequired { get; set; }
        public bool IsActual { get; set; }
        public bool IsApproved { get; set; }
        public DateTime RosterDetailDate { get; set; }
    }
}
