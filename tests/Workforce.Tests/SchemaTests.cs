/*
 * Installs a fresh database and checks that named tables hold the columns, with the data types,
 * that other code queries. Every column of the install is read from the information schema into a
 * set of table.column:type strings, and each expected entry must be in it. The expectations are
 * written one table per entry as space-separated name:type pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Workforce.Tests.Helpers;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    public class SchemaTests
    {
        [Fact]
        public void InstalledTablesHoldTheColumnsTheirCallersUse()
        {
            // A unique database name per run keeps this install apart from the others.
            var columns = Columns(SqlStandIn.InstallWorkforce("Schema" + Guid.NewGuid().ToString("N").Substring(0, 8)));

            // The columns named in the plug-ins' SQL, WorkforceServerJobs's auction job, SyncClient's sync client and the login.
            var used = new Dictionary<string, string>
            {
                { "SecUser", "Id:uniqueidentifier SecUserGroupId:uniqueidentifier UserName:nvarchar Password:nvarchar AreaSecurity:bit DoesManagePayroll:bit IsActive:bit" },
                { "SecUserGroup", "Id:uniqueidentifier Description:nvarchar AccessKey:binary" },
                { "Roster", "Id:uniqueidentifier AreaId:uniqueidentifier WeekendingDate:smalldatetime SWWeek:tinyint UserLock:bit RosterStatusCodeId:int" },
                { "RosterDetail", "Id:uniqueidentifier RosterId:uniqueidentifier EmployeeId:uniqueidentifier AuctionId:int SchedEmployeeTypeId:uniqueidentifier " +
                    "SchedClassificationCodeId:uniqueidentifier RosterDetailDate:smalldatetime SchedStartTime:smalldatetime ActualBreakEnd2:smalldatetime" },
                { "SyncInfo", "GroupId:uniqueidentifier SyncVersion:int LastSyncTime:datetime" },
                { "Penalty", "Id:uniqueidentifier PenaltyTypeId:uniqueidentifier DaysToApply:tinyint F6:numeric F9:numeric" },
                { "WarningMaster", "ValidFrom:smalldatetime WarnSiteTargets:bit WarnEmpHours:bit" },
            };
            // Splitting each entry on spaces yields pairs such as Roster.Id:uniqueidentifier,
            // which must match an installed column and its type exactly apart from case.
            foreach (var table in used)
                foreach (string column in table.Value.Split(' '))
                    Assert.Contains(table.Key + "." + column, columns);
        }

        private static HashSet<string> Columns(string connectionString)
        {
            // Case-insensitive, so a column stored as ID still matches Id in the expectations.
            var columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        columns.Add(reader.GetString(0) + "." + reader.GetString(1) + ":" + reader.GetString(2));
            }
            return columns;
        }
    }
}
