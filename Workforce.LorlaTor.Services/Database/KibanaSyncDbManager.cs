using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Services.Exports.Kibana;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The hourly wages to upload to Kibana and the mark of the last upload (KibanaSync.LastSync,
    /// the last uploaded DateHour in seconds since 1970). Only hours that have ended are uploaded.
    /// </summary>
    public class KibanaSyncDbManager : BaseDBManager
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private long retrievedFrom = -1;
        private long retrievedTo;

        public KibanaSyncDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public long GetKibanaSyncTimestamp()
        {
            return DbQuery.Read(this, "SELECT LastSync FROM KibanaSync", r => r.Get<long>("LastSync")).FirstOrDefault();
        }

        /// <summary>
        /// The wage rows of the ended hours after the given mark, oldest first.
        /// </summary>
        public IEnumerable<KibanaHourlyWageRecord> RetrieveList(long timestamp)
        {
            List<KibanaHourlyWageRecord> records = DbQuery.Read(this, "SELECT w.GroupId, w.AreaId, a.Description, w.EmployeeId, w.DateHour, w.ActualsIndicator, w.TotalWages FROM AreaHourlyWages w LEFT JOIN Area a ON a.ID=w.AreaId WHERE w.DateHour>@From AND w.DateHour<=@To ORDER BY w.DateHour",
                r => new KibanaHourlyWageRecord
                {
                    GroupId = r.Get<Guid>("GroupId"),
                    AreaId = r.Get<Guid>("AreaId"),
                    Area = r.Get<string>("Description"),
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    DateHour = r.Get<DateTime>("DateHour").ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    IsActual = r.Get<bool>("ActualsIndicator"),
                    TotalWages = r.Get<decimal>("TotalWages"),
                    Timestamp = (long)(r.Get<DateTime>("DateHour") - Epoch).TotalSeconds
                }, "@From", Epoch.AddSeconds(timestamp), "@To", DateTime.Now.AddHours(-1));
            retrievedFrom = timestamp;
            retrievedTo = records.Count == 0 ? timestamp : records.Max(o => o.Timestamp);
            return records;
        }

        /// <summary>
        /// Records that the batch retrieved from the given mark was uploaded: the mark moves to its
        /// last hour. Returns false when nothing was stored.
        /// </summary>
        public bool SetLastKibanaSyncTimestamp(long timestamp)
        {
            long mark = timestamp == retrievedFrom ? retrievedTo : timestamp;
            if (DbQuery.Execute(this, "UPDATE KibanaSync SET LastSync=@Mark", "@Mark", mark) > 0) return true;
            return DbQuery.Execute(this, "INSERT INTO KibanaSync (Id, LastSync) VALUES (@Id, @Mark)", "@Id", Guid.NewGuid(), "@Mark", mark) == 1;
        }
    }
}
