using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The kinds of day and leave (table DayType).
    /// </summary>
    public class DayTypeDbManager : BaseDBManager, IDayTypeManager
    {
        public DayTypeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public DayType Retrieve(int id)
        {
            return SqlRunner.Read(this, "SELECT ID, Description, IsLeave, IsLeavePaid, Active FROM DayType WHERE ID=@Id", reader => new DayType
            {
                Id = Convert.ToInt32(reader.GetValue(0)),
                Description = reader.GetString(1),
                IsLeave = reader.GetBoolean(2),
                IsLeavePaid = reader.GetBoolean(3),
                Active = reader.GetBoolean(4)
            }, "@Id", id).FirstOrDefault();
        }
    }
}
