/*
 * Command-line job that, for one group, runs any mix of a Sysnet structure import, an hourly
 * revenue import for one site and a Zen export. Main does the setup in a fixed order: parse
 * options, check the ids, load the Unity container, set the global connection string, then
 * register the group's configuration and any HTTP proxy. It then gives up if a sync flag is
 * present. Otherwise it writes a start marker, runs the chosen steps, and clears the marker in a
 * finally block. The static LastImport and CurrentApplicationTime fields hold the revenue window
 * that the per-site configuration reads and writes.
 */
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using log4net;
using log4net.Config;
using NDesk.Options;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Unity.Lifetime;
using Microsoft.Practices.Unity.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.Sysnet;

namespace SysnetImportTool
{
    public partial class SysnetImporter
    {
        private static readonly ILog log = LogManager.GetLogger("SysnetImporter");
        private static readonly string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly string LastImportTime = "SysnetImporter.LastImportTime";
        /// <summary>
        /// Captured once when the class initialises, so the revenue window's end and the stored
        /// last-import time are the same instant for the whole run.
        /// </summary>
        private static readonly DateTime CurrentApplicationTime = DateTime.Now;
        /// <summary>
        /// Fallback start used when the site has no stored last-import time; ReadConfiguration
        /// replaces it before the revenue import.
        /// </summary>
        private static DateTime LastImport = new DateTime(1990, 01, 01);

        public static void Main(String[] args)
        {
            XmlConfigurator.Configure();
            try
            {
                Console.WriteLine("Starting Application");
                log.Info("Starting Application");
                var sysnetImport = false;
                var zenExport = false;
                var sysnetRevenueImport = false;
                // Guid.Empty means the option was not given; the check after parsing relies on
                // this.
                var groupId = Guid.Empty;
                var siteId = Guid.Empty;
                var numberOfWeeks = 1;
                string connectionString = string.Empty;

                // Options without "=" are switches whose callback gets a non-null value when
                // present. Options ending in "=" take a value that is converted in the callback.
                var p = new OptionSet()
                .Add("si|sysnetimport", "Sysnet Import", v => sysnetImport = (v != null))
                .Add("sr|sysnetrevenue", "Sysnet Revenue Import", v => sysnetRevenueImport = (v != null))
                .Add("l|login=", "Connection String", v =>
                {
                    if (v != null)
                    {
                        connectionString = Convert.ToString(v);
                    }
                })
                .Add("z|zenexport", "Zen Export", v => zenExport = (v != null))
                .Add("g|groupId=", "Group Identifier", v => groupId = Guid.Parse(v))
                .Add("s|siteId=", "Site Identifier", v => siteId = Guid.Parse(v))
                .Add("c|count=", "Week Count", v => numberOfWeeks = Convert.ToInt32(v));

                try
                {
                    p.Parse(args);
                }
                catch (OptionException e)
                {
                    Console.Write("Error: " + e.Message);
                    log.Fatal(e.Message, e);
                    return;
                }

                // A group id is always required. A site id is required only for the revenue
                // import, because it keys the stored last-import time. For example, "-sr -g <id>"
                // without "-s" prints help and exits.
                if (groupId == Guid.Empty || (siteId == Guid.Empty && sysnetRevenueImport))
                {
                    ShowHelp(p);
                    return;
                }

                if (sysnetImport)
                    log.DebugFormat("Sysnet Import Enabled");

                if (sysnetRevenueImport)
                    log.DebugFormat("Sysnet Revenue Import Enabled");

                if (zenExport)
                    log.DebugFormat("Export to Zen: WeekCount=" + numberOfWeeks);

                Console.WriteLine("Initalising Application");
                log.DebugFormat("GroupId={0}", groupId);
                log.DebugFormat("SiteId={0}", siteId);
                // Order matters: Unity must be configured before anything is registered or
                // resolved. LoadUdls must set GlobalConnectionString before
                // RegisterGlobalConfiguration and IsSyncRunning build configurations from it.
                LoadUnityConfiguration();
                LoadUdls();
                RegisterGlobalConfiguration(groupId);

                // Checked before StartImport, so an aborted run leaves no start marker behind.
                if (IsSyncRunning())
                {
                    log.Warn("Synchronisation is running, aborting import");
                    return;
                }

                if (!string.IsNullOrEmpty(connectionString))
                {
                    log.DebugFormat("Setting Sysnet connectionstring");
                    // Added as a named string registration only when -l was supplied; without it,
                    // whatever the container already provides is used.
                    Workforce.LorlaTor.Services.IoC.Configure.RegisterInstance(typeof(string), "SysnetConnectionString", connectionString);
                }

                // StartImport sits outside the try, so if it throws, EndImport is skipped and the
                // outer catch logs the error.
                StartImport();
                try
                {
                    if (sysnetImport)
                        ImportSysnetStructure();

                    if (sysnetRevenueImport)
                    {
                        // Read, import and write must happen in this order. ReadConfiguration sets
                        // LastImport for the import. WriteConfiguration advances the stored time
                        // only after the import returns, so a failed import leaves the old time
                        // and the next run covers the same window again.
                        var configuration = Workforce.LorlaTor.Services.IoC.Resolve<RENDALOR.Configuration.IConfiguration>();
                        ReadConfiguration(configuration, siteId);
                        ImportHourlyRevenue(configuration.GetBoolean(SiteSettingConfigSwitches.HourlyRevenueImportBySalesFacts, false));
                        WriteConfiguration(configuration, siteId);
                    }

                    if (zenExport)
                        ExportZen(groupId, numberOfWeeks);
                }
                finally
                {
                    EndImport();
                }

                Console.WriteLine("Application Terminating");
                log.Info("Application Terminating");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                if (log != null) log.Error(e.Message, e);
            } 
        }

        private static bool IsSyncRunning()
        {
            // Uses the configuration keyed by Guid.Empty, the same one StartImport and EndImport
            // write their marker into.
            var config = new WorkforceDatabaseConfiguration(BaseDBManager.GlobalConnectionString, Guid.Empty);
            config.Load();
            // Only the presence of the key counts; its value is never examined.
            return config.ContainsKey(SiteSettingConfigSwitches.SyncStart);
        }

        private static void StartImport()
        {
            var config = new WorkforceDatabaseConfiguration(BaseDBManager.GlobalConnectionString, Guid.Empty);
            // Marks the run as in progress under the Guid.Empty configuration; EndImport removes
            // it again.
            config.SetProperty(SiteSettingConfigSwitches.RevenueImportStart, DateTime.Now);
            config.Save();
        }

        private static void EndImport()
        {
            var config = new WorkforceDatabaseConfiguration(BaseDBManager.GlobalConnectionString, Guid.Empty);
            config.ClearProperty(SiteSettingConfigSwitches.RevenueImportStart);
            config.Save();
        }

        private static void ShowHelp(OptionSet p)
        {
            Console.WriteLine("Usage: SysnetImportTool [OPTIONS]+ ");
            Console.WriteLine();
            Console.WriteLine("Options:");
            p.WriteOptionDescriptions(Console.Out);
        }

        private static void LoadUdls()
        {
            // Every WorkforceDatabaseConfiguration built later takes its connection from this
            // static, so this must run first.
            BaseDBManager.GlobalConnectionString = WorkforceConnectionStringRepository.GetConnectionString();
        }

        private static void ImportSysnetStructure()
        {
            Console.WriteLine("Importing RevenueStreams");
            var importer = Workforce.LorlaTor.Services.IoC.Resolve<SysnetDataImporter>();
            importer.Import();
        }

        private static void ImportHourlyRevenue(bool isSalesFacts)
        {
            Console.WriteLine("Importing HourlyRevenue");
            var importer = Workforce.LorlaTor.Services.IoC.Resolve<HourlyRevenueImporter>();
            // The window starts one day before the last import and ends at this run's start. For
            // example, a last import at 06:00 makes the window begin at 06:00 the day before, so
            // recent hours are read again.
            var data = importer.Import(LastImport.AddDays(-1), CurrentApplicationTime, isSalesFacts);

            var revenueManager = Workforce.LorlaTor.Services.IoC.Resolve<IRevenueManager>();
            var hourlyrevenueManager = Workforce.LorlaTor.Services.IoC.Resolve<IHourlyRevenueManager>();

            // Sums amounts per site, revenue stream and timestamp, so several source rows for the
            // same slot become one hourly record.
            var edata = from myHourlyRecord in data
                        group myHourlyRecord by new { myHourlyRecord.RevenueStreamId, myHourlyRecord.RevenueDateTime, myHourlyRecord.SiteId }
                            into myGroup
                        select new { myGroup.Key.SiteId, myGroup.Key.RevenueStreamId, myGroup.Key.RevenueDateTime, Rev = myGroup.Sum(o => o.Amount) };

            log.Info("Creating the hourly revenue data");
            foreach (var row in edata)
            {
                var actual = new HourlyRevenue();
                actual.CostType = CostType.ActualRevenue;
                actual.Amount = row.Rev;
                actual.RevenueDateTime = row.RevenueDateTime;
                actual.RevenueStreamId = row.RevenueStreamId;
                actual.SiteId = row.SiteId;
                // Deleting before creating lets a slot fetched again through the overlapping
                // window replace its earlier record rather than add a second one.
                hourlyrevenueManager.Delete(actual);
                hourlyrevenueManager.Create(actual);
            }

            log.Info("Writing records to the daily revenue table");
            // Reduces the records to distinct (day, site) pairs. For example, rows at 09:00 and
            // 17:00 for one site on the same day give one CopyFromHourly call for that day.
            var aggdata = from myHourlyRecord in data
                            group myHourlyRecord by new { Date = myHourlyRecord.RevenueDateTime.Date, myHourlyRecord.SiteId}
                            into myGroup
                            select new { myGroup.Key.Date, myGroup.Key.SiteId };

            foreach (var row in aggdata)
            {
                revenueManager.CopyFromHourly(row.SiteId, row.Date);
            }
        }

        private static void ReadConfiguration(RENDALOR.Configuration.IConfiguration config, Guid siteId)
        {
            // Prefix plus the lower-cased site id gives each site its own last-import key.
            // WriteConfiguration builds the key the same way, so the two must stay identical.
            var configKey = LastImportTime + "_" + siteId.ToString().ToLowerInvariant();

            log.DebugFormat("Reading ConfigKey={0}", configKey);
            // When the key is missing, the default is LastImport formatted as DateTimeFormat, so
            // parsing it gives back the initial value.
            var currentValue = config.GetString(configKey, LastImport.ToString(DateTimeFormat));
            log.DebugFormat("Got Value: {0}", currentValue);

            var fp = new System.Globalization.DateTimeFormatInfo();
            fp.FullDateTimePattern = DateTimeFormat;

            // Parses the text that WriteConfiguration stores in DateTimeFormat, with the format
            // info set to that same pattern.
            LastImport = DateTime.Parse(currentValue, fp);
            log.DebugFormat("Last import at: {0}", LastImport.ToString(DateTimeFormat));
        }

        private static void WriteConfiguration(RENDALOR.Configuration.IConfiguration config, Guid siteId)
        {
            var configKey = LastImportTime + "_" + siteId.ToString().ToLowerInvariant();
            log.DebugFormat("Writing ConfigKey={0} to {1}", configKey, CurrentApplicationTime.ToString(DateTimeFormat));
            // Stores the run's start time rather than its end. Together with the one-day back-off,
            // this means rows arriving during the run are picked up next time.
            config.SetProperty(configKey, CurrentApplicationTime.ToString(DateTimeFormat));
            (config as WorkforceDatabaseConfiguration).Save();
        }

        private static void LoadUnityConfiguration()
        {
            try
            {
                log.Info("Initalising Unity Framework");
                // unity.config is looked up next to the executable rather than in the working
                // directory, so scheduled runs from another folder still find it.
                // (the application base: under Mono the process module is the mono runtime, not the tool)
                var directory = AppDomain.CurrentDomain.BaseDirectory;
                // Maps a standalone config file so its "unity" section can be read apart from the
                // application's own config.
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = Path.Combine(directory, "unity.config");
                Configuration configuration =
                    ConfigurationManager.OpenMappedExeConfiguration(
                        map, ConfigurationUserLevel.None);
                UnityConfigurationSection section = (UnityConfigurationSection)configuration.GetSection("unity");
                // Loads the container named "WorkforceDLL" from the unity section into the shared
                // IoC container.
                section.Configure(Workforce.LorlaTor.Services.IoC.Configure.Instance(), "WorkforceDLL");
                log.Info("Configured Unity");
            }
            catch (Exception e)
            {
                // The failure is only logged; Main goes on to the next setup steps anyway.
                log.Fatal(e.Message, e);
            }
        }
        private static void RegisterGlobalConfiguration(Guid groupId)
        {
            log.InfoFormat("Registering Configuration - {0}", groupId);
            Workforce.LorlaTor.Services.IoC.Configure.RegisterType(typeof(RENDALOR.Configuration.IConfiguration), typeof(WorkforceDatabaseConfiguration), new ContainerControlledLifetimeManager());
            var config = new WorkforceDatabaseConfiguration(BaseDBManager.GlobalConnectionString, groupId);
            log.Info("Loading Config");
            config.Load();
            // Load must happen before the key count and the proxy settings below are read.
            log.InfoFormat("Config has {0} keys", config.GetKeys().Count());
            Workforce.LorlaTor.Services.IoC.Configure.RegisterInstance<RENDALOR.Configuration.IConfiguration>(config);
            var proxyHost = config.GetString(SiteSettingConfigSwitches.ProxyHost);
            if (!string.IsNullOrEmpty(proxyHost))
            {
                log.Info("Configuring Http Proxy Server");
                // The port comes from ProxyPort in the same group configuration as the host.
                var proxy = new WebProxy(config.GetString(SiteSettingConfigSwitches.ProxyHost), config.GetInt(SiteSettingConfigSwitches.ProxyPort));
                var username = config.GetString(SiteSettingConfigSwitches.ProxyUsername);
                // Credentials are attached only when a username is configured; otherwise the proxy
                // is used without them.
                if (!string.IsNullOrEmpty(username)) proxy.Credentials = new NetworkCredential(username, config.GetString(SiteSettingConfigSwitches.ProxyPassword));
                // Sets the process-wide default proxy, so later WebRequest traffic from any
                // service goes through it.
                WebRequest.DefaultWebProxy = proxy;
            }
            // Registers SupportUser as the SecurityUser that resolved services receive.
            Workforce.LorlaTor.Services.IoC.Configure.RegisterInstance<SecurityUser>(SecurityUser.SupportUser);
        }
    }
}
