using System;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The day types (table DayType); a list type picks them by TypeIndicator (see DayTypeListType).
    /// </summary>
    public class DayTypeDbManager : BaseDBManager, IDayTypeManager
    {
        public DayTypeDbManager()
        {
        }

        public DayTypeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public DayType Retrieve(int id)
        {
            return DbQuery.Read(this, "SELECT ID, Description, IsLeave, IsLeavePaid, Active FROM DayType WHERE ID=@Id", r => new DayType
            {
                Id = r.Get<int>("ID"),
                Description = r.Get<string>("Description"),
                IsLeave = r.Get<bool>("IsLeave"),
                IsLeavePaid = r.Get<bool>("IsLeavePaid"),
                Active = r.Get<bool>("Active")
            }, "@Id", id).FirstOrDefault();
        }

        public Collection<DayType> RetrieveList(DayTypeListType listType)
        {
            return Read(listType, string.Empty);
        }

        public Collection<DayType> RetrieveActiveList(DayTypeListType listType)
        {
            return Read(listType, " AND Active=1");
        }

        private Collection<DayType> Read(DayTypeListType listType, string andWhere)
        {
            // Absence (1) and day in lieu (2) are the day types that are neither attendance (0) nor
            // neither-attendance-nor-absence (3).
            return new Collection<DayType>(DbQuery.Read(this, "SELECT * FROM DayType WHERE TypeIndicator IN (1, 2)" + andWhere + " ORDER BY Description", r => new DayType
            {
                Id = r.Get<int>("ID"),
                Description = r.Get<string>("Description"),
                Active = r.Get<bool>("Active"),
                IsAvailable = r.Get<bool>("IsAvailable"),
                InPlanningList = r.Get<bool>("InPlanningList"),
                InHistoricalList = r.Get<bool>("InHistoricalList"),
                IsLeave = r.Get<bool>("IsLeave"),
                IsLeavePaid = r.Get<bool>("IsLeavePaid"),
                LeaveLoading = r.Get<decimal>("LeaveLoading"),
                TypeIndicator = r.Get<int>("TypeIndicator"),
                UpdateNumber = r.Get<int>("UpdateNumber")
            }));
        }
    }
}
