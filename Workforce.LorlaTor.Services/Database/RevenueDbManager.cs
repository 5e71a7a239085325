using System;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Daily revenue (table Revenue: RevStreamID, DateTime, ActualsInd, Amount) in the program's database.
    /// </summary>
    public class RevenueDbManager : BaseDBManager, IRevenueManager
    {
        /// <summary>
        /// Replaces the actual daily revenue of each of the site's streams on that day by the sum of
        /// its actual hourly revenue.
        /// </summary>
        public void CopyFromHourly(Guid siteId, DateTime date)
        {
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = connection.CreateCommand())
            {
                command.Parameters.AddWithValue("@SiteId", siteId);
                command.Parameters.AddWithValue("@Date", date.Date);
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    command.Transaction = transaction;
                    command.CommandText = "DELETE FROM Revenue WHERE DateTime=@Date AND ActualsInd=1 AND RevStreamID IN (SELECT Id FROM RevenueStream WHERE SiteId=@SiteId)";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO Revenue (RevStreamID, DateTime, ActualsInd, Amount) SELECT RevStreamId, DateTime, ActualsInd, SUM(Amount) FROM HourlyRevenue WHERE SiteId=@SiteId AND DateTime=@Date AND ActualsInd=1 GROUP BY RevStreamId, DateTime, ActualsInd";
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
        }
    }
}
