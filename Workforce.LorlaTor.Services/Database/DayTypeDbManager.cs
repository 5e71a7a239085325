/*
 * Gives the day types that are absence or day in lieu as lists sorted by description, either all
 * of them or only the active ones. It also reads one day type by ID, writes one and deletes one.
 * Every query runs through DbQuery on this manager's connection. Saving a new day type takes two
 * statements: an insert that creates the row under a newly chosen ID, then the same update that an
 * existing day type gets.
 */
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
            // Reads only five columns, so the other fields of the result keep their defaults; an
            // ID with no row gives null through FirstOrDefault.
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
            // The empty suffix adds no condition, so inactive day types are listed as well.
            return Read(listType, string.Empty);
        }

        public Collection<DayType> RetrieveActiveList(DayTypeListType listType)
        {
            // The suffix is appended directly after the TypeIndicator condition, which is why it
            // must begin with a space and AND.
            return Read(listType, " AND Active=1");
        }

        public Collection<DayType> RetrieveActiveList()
        {
            // Without a list type, AbsenceOrDayInLieu is used.
            return RetrieveActiveList(DayTypeListType.AbsenceOrDayInLieu);
        }

        /// <summary>
        /// Writes the day type; a new one (Id 0) takes the next free ID.
        /// </summary>
        public void Save(DayType dayType)
        {
            // Id 0 marks a day type that has no row yet.
            if (dayType.Id == 0)
            {
                // The new ID is one above the highest in the table: with IDs 1 to 7 it is 8, and
                // on an empty table ISNULL turns the NULL of MAX into 0, giving 1.
                dayType.Id = DbQuery.Read(this, "SELECT ISNULL(MAX(ID), 0) + 1 AS NextId FROM DayType", r => r.Get<int>("NextId")).First();
                // The insert fills only the key, description and list flags; the update below
                // always runs afterwards and writes the remaining columns.
                DbQuery.Execute(this, "INSERT INTO DayType (ID, Description, IsAvailable, InPlanningList, InHistoricalList) VALUES (@Id, @Description, @IsAvailable, @InPlanningList, @InHistoricalList)",
                    "@Id", dayType.Id, "@Description", dayType.Description, "@IsAvailable", dayType.IsAvailable, "@InPlanningList", dayType.InPlanningList, "@InHistoricalList", dayType.InHistoricalList);
            }
            // Runs for both new and existing day types and raises UpdateNumber by one on each
            // save, for example from 4 to 5; an ID with no row updates nothing.
            DbQuery.Execute(this, "UPDATE DayType SET Description=@Description, IsAvailable=@IsAvailable, InPlanningList=@InPlanningList, InHistoricalList=@InHistoricalList, IsLeave=@IsLeave, IsLeavePaid=@IsLeavePaid, LeaveLoading=@LeaveLoading, TypeIndicator=@TypeIndicator, Active=@Active, IsKioskLeaveRequest=@IsKioskLeaveRequest, ShowLiabilityAfterYears=@ShowLiabilityAfterYears, IsLiability=@IsLiability, UpdateNumber=UpdateNumber + 1 WHERE ID=@Id",
                "@Id", dayType.Id, "@Description", dayType.Description, "@IsAvailable", dayType.IsAvailable, "@InPlanningList", dayType.InPlanningList, "@InHistoricalList", dayType.InHistoricalList,
                "@IsLeave", dayType.IsLeave, "@IsLeavePaid", dayType.IsLeavePaid, "@LeaveLoading", dayType.LeaveLoading, "@TypeIndicator", dayType.TypeIndicator, "@Active", dayType.Active,
                "@IsKioskLeaveRequest", dayType.IsKioskLeaveRequest, "@ShowLiabilityAfterYears", dayType.ShowLiabilityAfterYears, "@IsLiability", dayType.IsLiability);
        }

        public void Delete(int id)
        {
            // An ID with no row deletes nothing and raises no error from this code.
            DbQuery.Execute(this, "DELETE FROM DayType WHERE ID=@Id", "@Id", id);
        }

        /// <summary>
        /// Reads every column into a full DayType, sorted by Description, with andWhere appended
        /// after the TypeIndicator filter.
        /// </summary>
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
                IsKioskLeaveRequest = r.Get<bool>("IsKioskLeaveRequest"),
                IsLiability = r.Get<bool>("IsLiability"),
                ShowLiabilityAfterYears = r.Get<int>("ShowLiabilityAfterYears"),
                UpdateNumber = r.Get<int>("UpdateNumber")
            }));
        }
    }
}
