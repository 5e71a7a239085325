/*
 * Saves one record of a roster sent to an employee. It first updates the row with the export's Id
 * and inserts one only when no row matched, so Set handles both new and existing exports.
 */
using System;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The rosters sent to employees (table RosterExport).
    /// </summary>
    public class RosterExportDbManager : BaseDBManager, IRosterExportManager
    {
        public RosterExportDbManager()
        {
        }

        public RosterExportDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void Set(RosterExport export)
        {
            // An export without an Id gets a new one, written back onto the object so the caller
            // can find the saved row afterwards.
            if (export.Id == Guid.Empty) export.Id = Guid.NewGuid();
            // Weekending is stored without its time of day, and both enums go in as bytes. The
            // same array feeds the UPDATE and the INSERT.
            object[] values = { "@Id", export.Id, "@EmployeeId", export.EmployeeId, "@SiteId", export.SiteId, "@Weekending", export.Weekending.Date,
                "@ExportDate", export.ExportDate, "@ExportType", (byte)export.ExportType, "@ExportMode", (byte)export.ExportMode,
                "@Recipient", export.Recipient, "@Content", export.Content };
            if (DbQuery.Execute(this, "UPDATE RosterExport SET EmployeeId=@EmployeeId, SiteId=@SiteId, WeekendingDate=@Weekending, ExportDate=@ExportDate, ExportType=@ExportType, ExportMode=@ExportMode, Recipient=@Recipient, Content=@Content WHERE Id=@Id", values) == 0)
                DbQuery.Execute(this, "INSERT INTO RosterExport (Id, EmployeeId, SiteId, WeekendingDate, ExportDate, ExportType, ExportMode, Recipient, Content) VALUES (@Id, @EmployeeId, @SiteId, @Weekending, @ExportDate, @ExportType, @ExportMode, @Recipient, @Content)", values);
        }
    }
}
