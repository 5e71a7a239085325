/*
 * Runs one client-side database sync from the console. It reads the connection string, applies
 * optional batch, memory and transaction sizes from the command line, then requires exactly one
 * group, that group being client-provisioned, and no running revenue import before loading that
 * group's configuration. Synchronise records the schema version and sync time, then runs a TCP
 * sync bracketed by StartSync and EndSync. Each failed check prints a message and returns without
 * syncing.
 */
using System;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Microsoft.Synchronization;
using NDesk.Options;
using Sync.Library;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;

namespace SyncClient
{
    class Program
    {
        static void Main(string[] args)
        {
            string connectionString = WorkforceConnectionStringRepository.GetConnectionString();
            if (string.IsNullOrEmpty(connectionString))
            {
                Console.WriteLine("Connection String not correctly setup.");
                return;
            }

            // Defaults hold unless the matching option is given with a value; batchSize starts at
            // 0 while the other two start nonzero.
            uint batchSize = 0;
            uint memorySize = 10000;
            uint applicationTransactionSize = 5000;

            // Each option accepts a short or long name, so for example --batchsize=200 sets
            // batchSize to 200.
            var options = new OptionSet() {
                { "bs|batchsize=", "Batch Size", v =>  { if (v != null) batchSize = Convert.ToUInt32(v); } },
                { "ms|memorysize=", "Memory Cache Size", v =>  { if (v != null) memorySize = Convert.ToUInt32(v); } },
                { "ats|applicationTransactionSize=", "Application Transaction Size", v => { if (v != null) applicationTransactionSize = Convert.ToUInt32(v); } }
            };

            try
            {
                options.Parse(args);
            }
            catch (OptionException ex)
            {
                Console.Write("Error: " + ex.Message);
                return;
            }

            var syncOptions = new SyncOptions();
            syncOptions.ApplicationTransactionSize = applicationTransactionSize;
            syncOptions.BatchSize = batchSize;
            syncOptions.MemorySize = memorySize;

            // Stored statically on BaseDBManager, so it applies process-wide rather than only to
            // the managers created below.
            BaseDBManager.GlobalConnectionString = connectionString;

            // Find the group corresponding to this database.  Unlikely there will be more than one in the 
            // Database since each Edge will only have one group, but might as well allow for multiples.
            AreaDbManager sitesDb = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(connectionString), new SiteTargetDbReader(connectionString));
            var areaList = sitesDb.RetrieveGroupList();
            // Chosen before the count check: two groups exit as a sync server even if one is a
            // client, while zero groups reach the null check below.
            var areaInfo = areaList.FirstOrDefault(o => o.ProvisionType == ProvisionType.Client);

            // We are on a sync server!
            if (areaList.Count > 1)
            {
                Console.WriteLine("Appears to be a sync server.");
                return;
            }

            if (areaInfo == null)
            {
                Console.WriteLine("No valid groups found to sync.");
                return;
            }

            // Checked only once a client group is known, so a server or group problem is reported
            // first.
            if (IsRevenueImportRunning(connectionString))
            {
                Console.WriteLine("Revenue Importer is running.");
                return;
            }

            // Get the configuration value required to store sync host.
            var config = new WorkforceDatabaseConfiguration(connectionString, areaInfo.Id);
            config.Load();

            Console.WriteLine("Starting Sync");
            // The returned statistics are not used here.
            Synchronise(syncOptions, config, connectionString, areaInfo.Id, SyncDirectionOrder.UploadAndDownload);
            Console.WriteLine("Sync Completed");
        }

        private static bool IsRevenueImportRunning(string connectionString)
        {
            // Guid.Empty loads settings not tied to any group.
            var config = new WorkforceDatabaseConfiguration(connectionString, Guid.Empty);
            config.Load();

            // Presence of the key alone counts as running; its value is never read.
            return config.ContainsKey(SiteSettingConfigSwitches.RevenueImportStart);
        }

        private static SyncOperationStatistics Synchronise(SyncOptions options, IConfiguration config, string connectionString, Guid groupId, SyncDirectionOrder direction)
        {
            string syncHost = config.GetString(SiteSettingConfigSwitches.SyncHost);
            int syncPort = config.GetInt(SiteSettingConfigSwitches.SyncPort);

            // Make sure the Sync infor is up to date.  Includes version number and last sync time
            var syncInfoDbMgr = new SyncInfoDbManager(connectionString);
            // Version and time are written before the sync starts, so they are recorded even if
            // SynchroniseTcp later throws.
            syncInfoDbMgr.SetSyncVersion(groupId, WorkforceUpgrade.DLL.WorkforceDbSchema.TemplateVersion);
            syncInfoDbMgr.SetLastSyncTime(groupId, DateTime.Now);

            // Call the sync database method with the specified details and return the results.
            SyncOperationStatistics values = null;
            var syncLib = new WorkforceDbSynchroniser(options);
            syncLib.StartSync(connectionString);
            try
            {
                values = syncLib.SynchroniseTcp(groupId, WorkforceUpgrade.DLL.WorkforceDbSchema.TemplateVersion, connectionString, syncHost, syncPort);
            }
            finally
            {
                // Runs whether or not SynchroniseTcp throws; an exception still propagates to Main
                // after EndSync, uncaught.
                syncLib.EndSync(connectionString);
            }

            return values;
        }
    }
}
