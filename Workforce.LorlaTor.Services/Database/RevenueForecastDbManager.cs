/*
 * Holds a site's revenue forecast settings and forecast figures. Each weekday's settings are a
 * RevenueForecastHourlyConfig row, tied to the site and the day by a RevenueForecastSiteLink row
 * that has the same Id. ReplaceForecast rewrites one day's hourly forecast and then rebuilds that
 * day's daily totals in Revenue from it. Only rows with ActualsInd=0 are touched, so actual
 * figures stay as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// A site's revenue forecast in the program's database (tables RevenueForecastHourlyConfig,
    /// RevenueForecastSiteLink, and the ActualsInd=0 rows of HourlyRevenue and Revenue).
    /// </summary>
    public class RevenueForecastDbManager : BaseDBManager, IRevenueForecastManager
    {
        /// <summary>
        /// The link and the config are joined on the same Id.
        /// </summary>
        public Dictionary<DayOfWeek, RevenueForecastHourlyConfig> RetrieveHourlyConfigs(Guid siteId)
        {
            // If a site has more than one link for the same day, GroupBy keeps only the first row
            // read, so ToDictionary never meets a duplicate key. A day with no link is simply
            // missing from the dictionary.
            return DbQuery.Read(this, "SELECT l.DayOfWeekCodeID, c.* FROM RevenueForecastSiteLink l JOIN RevenueForecastHourlyConfig c ON c.Id=l.Id WHERE l.SiteId=@SiteId",
                r => new KeyValuePair<DayOfWeek, RevenueForecastHourlyConfig>(r.Get<DayOfWeek>("DayOfWeekCodeID"), new RevenueForecastHourlyConfig
                {
                    Id = r.Get<Guid>("Id"),
                    BasedOnMethod = r.Get<RevenueForecastMethodType>("BasedOnMethod"),
                    BasedOnWeekendingDate = r.Get<DateTime>("BasedOnWeekendingDate"),
                    IsDerivedFromActuals = r.Get<bool>("IsDerivedFromActuals"),
                    IsRevenueAdjusted = r.Get<bool>("IsRevenueAdjusted"),
                    AdjustmentAmount = r.Get<decimal>("AdjustmentAmount")
                }), "@SiteId", siteId).GroupBy(o => o.Key).ToDictionary(o => o.Key, o => o.First().Value);
        }

        /// <summary>
        /// Looks up the config by site and day. An existing config is updated in place; otherwise a
        /// new config and its link are inserted under a fresh Id.
        /// </summary>
        public void SaveHourlyConfig(Guid siteId, DayOfWeek day, RevenueForecastHourlyConfig config)
        {
            // A BasedOnWeekendingDate of DateTime.MinValue is stored as null.
            object[] values =
            {
                "@SiteId", siteId, "@Day", (byte)day, "@BasedOnMethod", (byte)config.BasedOnMethod,
                "@BasedOnWeekendingDate", config.BasedOnWeekendingDate == DateTime.MinValue ? null : (object)config.BasedOnWeekendingDate,
                "@IsDerivedFromActuals", config.IsDerivedFromActuals, "@IsRevenueAdjusted", config.IsRevenueAdjusted, "@AdjustmentAmount", config.AdjustmentAmount
            };
            // The lookup is given the whole values array but uses only @SiteId and @Day.
            Guid existing = DbQuery.Read(this, "SELECT Id FROM RevenueForecastSiteLink WHERE SiteId=@SiteId AND DayOfWeekCodeID=@Day", r => r.Get<Guid>("Id"), values).FirstOrDefault();
            // The caller's config gets the stored Id, so it matches the database afterwards in
            // both cases.
            config.Id = existing == Guid.Empty ? Guid.NewGuid() : existing;
            object[] parameters = values.Concat(new object[] { "@Id", config.Id }).ToArray();
            // The config row is inserted before the link that shares its Id. On update only the
            // config changes, because the site and day of the link already match.
            if (existing == Guid.Empty)
            {
                DbQuery.Execute(this, "INSERT INTO RevenueForecastHourlyConfig (Id, BasedOnMethod, BasedOnWeekendingDate, IsDerivedFromActuals, IsRevenueAdjusted, AdjustmentAmount) VALUES (@Id, @BasedOnMethod, @BasedOnWeekendingDate, @IsDerivedFromActuals, @IsRevenueAdjusted, @AdjustmentAmount)", parameters);
                DbQuery.Execute(this, "INSERT INTO RevenueForecastSiteLink (Id, SiteId, DayOfWeekCodeID) VALUES (@Id, @SiteId, @Day)", parameters);
            }
            else
                DbQuery.Execute(this, "UPDATE RevenueForecastHourlyConfig SET BasedOnMethod=@BasedOnMethod, BasedOnWeekendingDate=@BasedOnWeekendingDate, IsDerivedFromActuals=@IsDerivedFromActuals, IsRevenueAdjusted=@IsRevenueAdjusted, AdjustmentAmount=@AdjustmentAmount WHERE Id=@Id", parameters);
        }

        /// <summary>
        /// The date is cut to its day. Each forecast item becomes one hourly row, with the hour
        /// taken from RevenueDateTime.Hour.
        /// </summary>
        public void ReplaceForecast(Guid siteId, DateTime date, IEnumerable<HourlyRevenue> forecast)
        {
            DbQuery.Execute(this, "DELETE FROM HourlyRevenue WHERE SiteId=@SiteId AND DateTime=@Date AND ActualsInd=0", "@SiteId", siteId, "@Date", date.Date);
            foreach (HourlyRevenue revenue in forecast)
                DbQuery.Execute(this, "INSERT INTO HourlyRevenue (RevStreamId, SiteId, DateTime, ActualsInd, Hour, Amount) VALUES (@RevStreamId, @SiteId, @Date, 0, @Hour, @Amount)",
                    "@RevStreamId", revenue.RevenueStreamId, "@SiteId", siteId, "@Date", date.Date, "@Hour", revenue.RevenueDateTime.Hour, "@Amount", revenue.Amount);
            // Daily totals are then rebuilt from the new hourly rows. Revenue has no SiteId, so
            // the old forecast totals are found through the site's revenue streams.
            DbQuery.Execute(this, "DELETE FROM Revenue WHERE DateTime=@Date AND ActualsInd=0 AND RevStreamID IN (SELECT Id FROM RevenueStream WHERE SiteId=@SiteId)", "@SiteId", siteId, "@Date", date.Date);
            // One total per stream is written. For example, a stream with 100 at 9:00 and 150 at
            // 10:00 gets a Revenue row of 250. A stream with no hourly rows that day gets no
            // total.
            DbQuery.Execute(this, "INSERT INTO Revenue (RevStreamID, DateTime, ActualsInd, Amount) SELECT RevStreamId, DateTime, ActualsInd, SUM(Amount) FROM HourlyRevenue WHERE SiteId=@SiteId AND DateTime=@Date AND ActualsInd=0 GROUP BY RevStreamId, DateTime, ActualsInd",
                "@SiteId", siteId, "@Date", date.Date);
        }
    }
}
