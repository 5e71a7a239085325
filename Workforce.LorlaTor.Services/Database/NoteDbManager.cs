using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The notes (table Note) that the payroll activity manager is handed.
    /// </summary>
    public class NoteDbManager : BaseDBManager
    {
        public NoteDbManager(string connectionString)
            : base(connectionString)
        {
        }
    }
}
