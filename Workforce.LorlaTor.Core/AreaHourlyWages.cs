using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee's wages in an area for one hour of a roster week (table AreaHourlyWages), as
    /// scheduled or as worked (IsActual).
    /// </summary>
    public class AreaHourlyWages
    {
        public DateTime Weekending { get; set; }
        public Guid GroupId { get; set; }
        public Guid AreaId { get; set; }
        public Guid EmployeeId { get; set; }
        public DateTime DateHour { get; set; }
        public bool IsActual { get; set; }
        public decimal TotalWages { get; set; }
    }
}
