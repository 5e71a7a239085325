namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The clock times of a shift with its three breaks, as scheduled or as worked.
    /// </summary>
    public class RosterDateTime
    {
        public RosterTimeSpan Clock { get; set; } = new RosterTimeSpan();
        public RosterTimeSpan Break1 { get; set; } = new RosterTimeSpan();
        public RosterTimeSpan Break2 { get; set; } = new RosterTimeSpan();
        public RosterTimeSpan Break3 { get; set; } = new RosterTimeSpan();
    }
}
