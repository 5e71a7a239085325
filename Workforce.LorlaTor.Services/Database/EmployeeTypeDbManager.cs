using System;
using System.Collections.ObjectModel;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employee types (table EmployeeType).
    /// </summary>
    public class EmployeeTypeDbManager : BaseDBManager, IEmployeeTypeManager
    {
        public Collection<EmployeeType> RetrieveList()
        {
            return new Collection<EmployeeType>(DbQuery.Read(this, "SELECT ID, Description FROM EmployeeType ORDER BY Description",
                r => new EmployeeType { Id = r.Get<Guid>("ID"), Description = r.Get<string>("Description") }));
        }
    }
}
