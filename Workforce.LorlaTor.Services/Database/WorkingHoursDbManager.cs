using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees' working hours (tables WorkingHours*); the payroll engine is handed it and reads nothing from it yet.
    /// </summary>
    public class WorkingHoursDbManager : BaseDBManager
    {
        public WorkingHoursDbManager(string connectionString)
            : base(connectionString)
        {
        }
    }
}
