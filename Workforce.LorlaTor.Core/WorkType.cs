using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A kind of work (table WorkType): full time, part time, casual, ...
    /// </summary>
    public class WorkType
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public double DefaultHoursPerWeek { get; set; }
    }
}
