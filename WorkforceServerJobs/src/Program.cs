/*
 * Both jobs are scheduled with one shared job data map before the scheduler starts. The process
 * then either polls until the single-shot triggers are gone and nothing is executing, or blocks
 * until Ctrl+C. After that it shuts down, letting running jobs finish. The auction host and port
 * are process-wide statics, set before any job can run.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using log4net.Config;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using RENDALOR.Database.Core;
using Workforce.AuctionHouse.REST;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;

namespace WorkforceServer.Jobs
{
    /// <summary>
    /// The host of the server jobs: reads the Workforce connection string and the auction server's
    /// address from the .config, builds the managers the jobs read from their JobDataMap and
    /// schedules AuctionPollJob and DataUploadJob every AuctionPollSeconds and DataUploadSeconds
    /// until Ctrl+C. With --once each job runs once and the program ends.
    /// </summary>
    public static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            XmlConfigurator.Configure();
            // Blocking on the task here surfaces an exception from Run unwrapped rather than as an
            // AggregateException; "--once" must appear as a whole argument.
            return Run(args.Contains("--once")).GetAwaiter().GetResult();
        }

        private static async Task<int> Run(bool once)
        {
            string cs = WorkforceConnectionStringRepository.GetConnectionString();
            BaseDBManager.GlobalConnectionString = cs;
            // A missing key keeps the value AuctionHouseApi already holds; a non-numeric port
            // makes int.Parse throw before anything is scheduled.
            AuctionHouseApi.HostName = ConfigurationManager.AppSettings["AuctionHouseHost"] ?? AuctionHouseApi.HostName;
            AuctionHouseApi.PortNumber = int.Parse(ConfigurationManager.AppSettings["AuctionHousePort"] ?? AuctionHouseApi.PortNumber.ToString());

            // Both jobs are built from this map, so they receive the same manager objects, not
            // separate ones.
            var map = new JobDataMap();
            map.Put("ConnectionString", cs);
            map.Put("EmployeeTypeManager", new EmployeeTypeDbManager(cs));
            map.Put("RosterDetailManager", new RosterDetailDbManager(cs));
            map.Put("EmployeeManager", new EmployeeDbManager(cs));
            map.Put("AreaManager", new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs));
            map.Put("RosterManager", new RosterDbManager());
            map.Put("RosterExportManager", new RosterExportDbManager(cs));
            map.Put("PayrollActivityManager", new PayrollActivityDbManager(cs, new NoteDbManager(cs)));

            IScheduler scheduler = await new StdSchedulerFactory().GetScheduler();
            await Schedule<AuctionPollJob>(scheduler, map, once, "AuctionPollSeconds");
            await Schedule<DataUploadJob>(scheduler, map, once, "DataUploadSeconds");
            await scheduler.Start();
            log.Info("Server jobs scheduled");

            // Polled every 200 ms: a fired single-shot trigger is removed, so the loop ends only
            // when both triggers have fired and neither job is still running.
            if (once)
            {
                // Each trigger fires once and is then removed; wait until both jobs have finished.
                while ((await scheduler.GetTriggerKeys(GroupMatcher<TriggerKey>.AnyGroup())).Count > 0 || (await scheduler.GetCurrentlyExecutingJobs()).Count > 0)
                    await Task.Delay(200);
            }
            else
            {
                var stop = new TaskCompletionSource<bool>();
                // Setting Cancel keeps Ctrl+C from ending the process, so the shutdown below still
                // runs; TrySetResult makes a second Ctrl+C harmless.
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.TrySetResult(true); };
                await stop.Task;
            }
            // Passing true waits for jobs already executing to complete.
            await scheduler.Shutdown(true);
            return 0;
        }

        private static Task Schedule<T>(IScheduler scheduler, JobDataMap map, bool once, string intervalSetting) where T : IJob
        {
            // The job key is the type name, so each job type is scheduled once.
            IJobDetail job = JobBuilder.Create<T>().WithIdentity(typeof(T).Name).UsingJobData(map).Build();
            // A missing setting gives 60 seconds; e.g. DataUploadSeconds set to 300 repeats the
            // upload every five minutes.
            int seconds = int.Parse(ConfigurationManager.AppSettings[intervalSetting] ?? "60");
            ITrigger trigger = TriggerBuilder.Create().StartNow()
                .WithSimpleSchedule(s => { if (once) s.WithRepeatCount(0); else s.WithIntervalInSeconds(seconds).RepeatForever(); })
                .Build();
            return scheduler.ScheduleJob(job, trigger);
        }
    }
}
