using System;
using System.Runtime.Serialization;

namespace Workforce.LorlaTor.Services.Exports.Kibana
{
    /// <summary>
    /// One employee's wages in an area for one hour (a row of AreaHourlyWages), as uploaded.
    /// DateHour is written as yyyy-MM-ddTHH:mm:ss; Timestamp is DateHour in seconds since 1970.
    /// </summary>
    [DataContract]
    public class KibanaHourlyWageRecord
    {
        [DataMember] public Guid GroupId { get; set; }
        [DataMember] public Guid AreaId { get; set; }
        [DataMember] public string Area { get; set; }
        [DataMember] public Guid EmployeeId { get; set; }
        [DataMember] public string DateHour { get; set; }
        [DataMember] public bool IsActual { get; set; }
        [DataMember] public decimal TotalWages { get; set; }
        [DataMember] public long Timestamp { get; set; }
    }
}
