using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The hourly wages of the areas (table AreaHourlyWages) of a group's roster weeks.
    /// </summary>
    public class AreaHourlyWagesDbManager : BaseDBManager, IAreaHourlyWagesManager
    {
        public AreaHourlyWagesDbManager()
        {
        }

        public AreaHourlyWagesDbManager(IAreaManager areaManager, string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Replaces the group's (or, siteId given, the site's) scheduled or actual hourly wages of the week with the given rows.
        /// </summary>
        public void Replace(Guid groupId, Guid siteId, DateTime weekending, bool actuals, IEnumerable<AreaHourlyWages> rows)
        {
            DbQuery.Execute(this, "DELETE FROM AreaHourlyWages WHERE GroupId=@GroupId AND WeekendingDate=@Weekending AND ActualsIndicator=@Actuals" + (siteId == Guid.Empty ? "" : " AND AreaId IN (SELECT ID FROM Area WHERE SiteId=@SiteId)"),
                "@GroupId", groupId, "@Weekending", weekending.Date, "@Actuals", actuals, "@SiteId", siteId);
            foreach (AreaHourlyWages row in rows)
                DbQuery.Execute(this, "INSERT INTO AreaHourlyWages (WeekendingDate, GroupId, AreaId, DateHour, ActualsIndicator, TotalWages, EmployeeId) VALUES (@Weekending, @GroupId, @AreaId, @DateHour, @Actuals, @Total, @EmployeeId)",
                    "@Weekending", weekending.Date, "@GroupId", groupId, "@AreaId", row.AreaId, "@DateHour", row.DateHour, "@Actuals", actuals, "@Total", row.TotalWages, "@EmployeeId", row.EmployeeId);
        }

        public IEnumerable<AreaHourlyWages> RetrieveAreaListForRange(Guid siteId, IEnumerable<Guid> areaIds, DateTime from, DateTime to, bool actuals, Guid groupId, DateTime weekending)
        {
            if (!areaIds.Any()) return Read("AreaId IN (SELECT ID FROM Area WHERE SiteId=@SiteId)", from, to, actuals, groupId, weekending, "@SiteId", siteId);
            return areaIds.Distinct().SelectMany(o => RetrieveAreaListForRange(o, from, to, actuals, groupId, weekending)).ToList();
        }

        public IEnumerable<AreaHourlyWages> RetrieveAreaListForRange(Guid areaId, DateTime from, DateTime to, bool actuals, Guid groupId, DateTime weekending)
        {
            return Read("AreaId=@AreaId", from, to, actuals, groupId, weekending, "@AreaId", areaId);
        }

        public decimal WeeklyWageAmount(CostType costType, Guid groupId, DateTime weekending)
        {
            return Sum("1=1", costType, groupId, weekending, Guid.Empty);
        }

        public decimal WeeklyWageAmount(CostType costType, Guid groupId, DateTime weekending, Guid areaId)
        {
            return Sum("AreaId=@AreaId", costType, groupId, weekending, areaId);
        }

        private decimal Sum(string where, CostType costType, Guid groupId, DateTime weekending, Guid areaId)
        {
            return DbQuery.Read(this, "SELECT SUM(TotalWages) AS Total FROM AreaHourlyWages WHERE " + where + " AND GroupId=@GroupId AND WeekendingDate=@Weekending AND ActualsIndicator=@Actuals",
                r => r.Get<decimal>("Total"), "@AreaId", areaId, "@GroupId", groupId, "@Weekending", weekending.Date, "@Actuals", costType == CostType.Actual)[0];
        }

        private List<AreaHourlyWages> Read(string where, DateTime from, DateTime to, bool actuals, Guid groupId, DateTime weekending, string name, Guid value)
        {
            return DbQuery.Read(this, "SELECT * FROM AreaHourlyWages WHERE " + where + " AND GroupId=@GroupId AND WeekendingDate=@Weekending AND ActualsIndicator=@Actuals AND DateHour>=@From AND DateHour<@To ORDER BY DateHour",
                r => new AreaHourlyWages
                {
                    Weekending = r.Get<DateTime>("WeekendingDate"),
                    GroupId = r.Get<Guid>("GroupId"),
                    AreaId = r.Get<Guid>("AreaId"),
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    DateHour = r.Get<DateTime>("DateHour"),
                    IsActual = r.Get<bool>("ActualsIndicator"),
                    TotalWages = r.Get<decimal>("TotalWages")
                }, name, value, "@GroupId", groupId, "@Weekending", weekending.Date, "@Actuals", actuals, "@From", from, "@To", to);
        }
    }
}
