/*
 * Stores and reads hourly revenue amounts. Create and Delete go through the private Execute, which
 * splits an entry's RevenueDateTime into a day column and an hour column. RetrieveRevenueForRange
 * reverses that split by adding Hour back onto the day, and can scale each amount by an area's
 * revenue share.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Hourly revenue rows (table HourlyRevenue: RevStreamId, SiteId, DateTime, ActualsInd, Hour,
    /// Amount) in the program's database; DateTime holds the day and Hour the hour of the day.
    /// </summary>
    public class HourlyRevenueDbManager : BaseDBManager, IHourlyRevenueManager
    {
        /// <summary>
        /// Matches a row by stream, site, day, actuals flag and hour. Amount is not part of the
        /// match, so Delete removes every row that has those five values.
        /// </summary>
        private const string Key = "RevStreamId=@RevStreamId AND SiteId=@SiteId AND DateTime=@DateTime AND ActualsInd=@ActualsInd AND Hour=@Hour";

        public void Create(HourlyRevenue revenue)
        {
            Execute("INSERT INTO HourlyRevenue (RevStreamId, SiteId, DateTime, ActualsInd, Hour, Amount) VALUES (@RevStreamId, @SiteId, @DateTime, @ActualsInd, @Hour, @Amount)", revenue);
        }

        public void Delete(HourlyRevenue revenue)
        {
            Execute("DELETE FROM HourlyRevenue WHERE " + Key, revenue);
        }

        public IEnumerable<HourlyRevenue> RetrieveRevenueForRange(Guid siteId, Guid areaId, DateTime from, DateTime to, CostType costType)
        {
            // For the whole site (areaId empty or equal to siteId), each amount is multiplied by
            // 1. For an area, each amount is multiplied by RevenuePercent of the area's streams,
            // taking the area and its direct sub-areas; a stream linked to several of those areas
            // yields one row per link.
            string share = areaId == Guid.Empty || areaId == siteId ? "1 FROM HourlyRevenue h WHERE"
                : "s.RevenuePercent FROM HourlyRevenue h JOIN AreaRevenueStreams s ON s.RevenueStreamId=h.RevStreamId WHERE s.AreaId IN (SELECT ID FROM Area WHERE ID=@AreaId OR SuperAreaId=@AreaId) AND";
            // The SQL keeps whole days from from.Date to to.Date inclusive, and the Where then
            // keeps only hours in [from, to). For example, from 09:00 one day to 17:00 the next
            // reads both days and keeps hours 9 onward of the first day and up to hour 16 of the
            // second. The product column has no alias, so it is read by position (index 3) and
            // converted to decimal. Any cost type other than Actual comes back as Schedule.
            return DbQuery.Read(this, "SELECT h.RevStreamId, h.DateTime, h.Hour, h.Amount * " + share + " h.SiteId=@SiteId AND h.ActualsInd=@Actual AND h.DateTime>=@FromDay AND h.DateTime<=@ToDay",
                r => new HourlyRevenue
                {
                    SiteId = siteId,
                    RevenueStreamId = r.Get<Guid>("RevStreamId"),
                    RevenueDateTime = r.Get<DateTime>("DateTime").AddHours(r.Get<int>("Hour")),
                    CostType = costType == CostType.Actual ? CostType.Actual : CostType.Schedule,
                    Amount = Convert.ToDecimal(r[3])
                }, "@AreaId", areaId, "@SiteId", siteId, "@Actual", costType == CostType.Actual, "@FromDay", from.Date, "@ToDay", to.Date)
                .Where(o => o.RevenueDateTime >= from && o.RevenueDateTime < to).ToList();
        }

        /// <summary>
        /// Opens its own connection for each call, with no transaction. Minutes and seconds of
        /// RevenueDateTime are dropped, so 14:30 is stored as the day plus hour 14.
        /// </summary>
        private void Execute(string sql, HourlyRevenue revenue)
        {
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@RevStreamId", revenue.RevenueStreamId);
                command.Parameters.AddWithValue("@SiteId", revenue.SiteId);
                command.Parameters.AddWithValue("@DateTime", revenue.RevenueDateTime.Date);
                command.Parameters.AddWithValue("@ActualsInd", revenue.CostType == CostType.ActualRevenue);
                command.Parameters.AddWithValue("@Hour", revenue.RevenueDateTime.Hour);
                command.Parameters.AddWithValue("@Amount", revenue.Amount);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
