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

        public bool IsValid
        {
            get { return Clock.IsValid; }
        }

        /// <summary>
        /// A copy with copies of the spans, so changes to it do not reach this one.
        /// </summary>
        public RosterDateTime Clone()
        {
            return new RosterDateTime
            {
                Clock = Copy(Clock),
                Break1 = Copy(Break1),
                Break2 = Copy(Break2),
                Break3 = Copy(Break3)
            };
        }

        private static RosterTimeSpan Copy(RosterTimeSpan span)
        {
            return new RosterTimeSpan(span.Start, span.End) { Description = span.Description, IsPaid = span.IsPaid };
        }
    }
}
