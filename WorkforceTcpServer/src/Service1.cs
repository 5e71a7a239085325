/*
 * Runs a Windows service whose OnStart sets up log4net, takes the connection string from
 * WorkforceConnectionStringRepository and builds one EventSocketClient. The client gets a
 * database-backed configuration and a set of database managers that all receive that same string,
 * and OnStart then starts its socket listener. OnStop only stops that listener, so it relies on
 * OnStart having assigned client first.
 */
using System.Data.SqlClient;
using System.ServiceProcess;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using WorkforceTcpServer.Events;

namespace WorkforceTcpServer
{
    /// <summary>
    /// The service: while it runs, EventSocketClient handles the cloud events on the database of
    /// the program's connection string "Workforce", with the feed's settings (WFMCConfigSwitches)
    /// from that database's WFMCConfig table.
    /// </summary>
    public class Service1 : ServiceBase
    {
        private EventSocketClient client;

        public Service1()
        {
            ServiceName = ProjectInstaller.ServiceName;
        }

        protected override void OnStart(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            string cs = WorkforceConnectionStringRepository.GetConnectionString();
            // Assigned before the configuration and managers are built, so the global setting
            // names the same database as the string each manager below is given.
            BaseDBManager.GlobalConnectionString = cs;
            IConfiguration config = new DatabaseConfiguration(new DataSource(cs, typeof(SqlConnection)), "WFMCConfig", "ConfigKey", "ConfigValue") { IsDelimiterParsingDisblaed = true };
            client = new EventSocketClient(config,
                new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs),
                new EmployeeAvailabilityDbManager(cs), new EmployeeTypeDbManager(cs), new RosterDetailDbManager(cs),
                new CalendarDbManager(cs), new EmployeeDbManager(cs), new DayTypeDbManager(cs),
                new SecurityUserDbManager(cs), new WeeklyStatusDbManager(cs));
            client.StartSocketListener();
        }

        protected override void OnStop()
        {
            client.StopSocketListener();
        }
    }
}
