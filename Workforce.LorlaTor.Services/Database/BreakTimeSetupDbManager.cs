using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The break time setups (tables BreakTimeSetup, BreakTimeSetupDetails) of the employee types.
    /// </summary>
    public class BreakTimeSetupDbManager : BaseDBManager
    {
        public BreakTimeSetupDbManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// The setup of the employee type (EmployeeType.BreakTimeSetupId) with its breaks by
        /// number, or null when the type has none.
        /// </summary>
        public BreakTimeSetup RetrieveForEmployeeType(Guid employeeTypeId)
        {
            BreakTimeSetup setup = DbQuery.Read(this, "SELECT s.Id, s.Description FROM BreakTimeSetup s JOIN EmployeeType t ON t.BreakTimeSetupId=s.Id WHERE t.ID=@Id",
                r => new BreakTimeSetup { Id = r.Get<Guid>("Id"), Description = r.Get<string>("Description") }, "@Id", employeeTypeId).FirstOrDefault();
            if (setup == null) return null;
            setup.Details = DbQuery.Read(this, "SELECT * FROM BreakTimeSetupDetails WHERE BreakTimeSetupId=@Id ORDER BY BreakNumber", r => new BreakTimeSetupDetail
            {
                Id = r.Get<Guid>("Id"),
                BreakNumber = r.Get<int>("BreakNumber"),
                IsEnabled = r.Get<bool>("IsEnabled"),
                MinutesWorked = r.Get<int>("MinutesWorked"),
                IsFromStartOfDay = r.Get<bool>("IsFromStartOfDay"),
                Entitlement = r.Get<int>("Entitlement"),
                IsPaid = r.Get<bool>("IsPaid"),
                DefaultMintuesAfterRestart = r.Get<int>("DefaultMinutesAfterRestart")
            }, "@Id", setup.Id);
            return setup;
        }
    }
}
