using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A category of working hours (table WorkingHoursCategories) that a standard-week day or a
    /// calendar day is worked under.
    /// </summary>
    public class WorkingHoursCategory
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public int Colour { get; set; }
        public Guid ImageId { get; set; }
    }
}
