using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employee types (table EmployeeType).
    /// </summary>
    public interface IEmployeeTypeManager
    {
        Collection<EmployeeType> RetrieveList();
    }
}
