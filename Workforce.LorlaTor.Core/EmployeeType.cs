using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee type (table EmployeeType) with its wage rate and work type.
    /// </summary>
    public class EmployeeType
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public WageRate WageRate { get; set; }
        public WorkType WorkType { get; set; }
    }
}
