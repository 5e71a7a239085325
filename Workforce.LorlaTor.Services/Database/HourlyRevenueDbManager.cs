using System.Data.SqlClient;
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
        private const string Key = "RevStreamId=@RevStreamId AND SiteId=@SiteId AND DateTime=@DateTime AND ActualsInd=@ActualsInd AND Hour=@Hour";

        public void Create(HourlyRevenue revenue)
        {
            Execute("INSERT INTO HourlyRevenue (RevStreamId, SiteId, DateTime, ActualsInd, Hour, Amount) VALUES (@RevStreamId, @SiteId, @DateTime, @ActualsInd, @Hour, @Amount)", revenue);
        }

        public void Delete(HourlyRevenue revenue)
        {
            Execute("DELETE FROM HourlyRevenue WHERE " + Key, revenue);
        }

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
