using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The wage rates (table WageRate) and their classifications (table WageRateDetail).
    /// </summary>
    public class WageRateDbManager : BaseDBManager
    {
        public WageRateDbManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// The classification (a WageRateDetail row) with its rate and wage rate, or null.
        /// </summary>
        public WageClassification RetrieveClassification(Guid id)
        {
            return DbQuery.Read(this, "SELECT d.ID, d.Description, d.Category, d.Rate, d.WageRateID, w.Description AS WageRateDescription FROM WageRateDetail d JOIN WageRate w ON w.ID=d.WageRateID WHERE d.ID=@Id", r => new WageClassification
            {
                Id = r.Get<Guid>("ID"),
                Description = r.Get<string>("Description"),
                Category = r.Get<int>("Category"),
                Rate = r.Get<decimal>("Rate"),
                WageRate = new WageRate { Id = r.Get<Guid>("WageRateID"), Description = r.Get<string>("WageRateDescription") }
            }, "@Id", id).FirstOrDefault();
        }
    }
}
