/*
 * Runs as a Quartz job that recalculates actual hourly wage costs for every group area and then
 * uploads hourly wage records to Kibana as JSON. Execute stores the connection string and the
 * manager instances from the job data map in fields before anything else runs, and both
 * ReCalculateHourlyWages and DoExport depend on them. The recalculation runs once per group, in
 * list order, and the export runs once afterwards. DoExport reads records changed since the stored
 * sync timestamp and sends them through PostHourlyWageRecords. It advances the timestamp after
 * each successful send and stops when no records remain or the retry budget runs out.
 */
using log4net;
using Quartz;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Exports;
using Workforce.LorlaTor.Services.Exports.Kibana;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.LorlaTor.Services.Rosters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.IO;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;

namespace WorkforceServer.Jobs
{
    /// <summary>
    /// Quartz will not start another run of this job definition while one is still executing, so
    /// two exports cannot overlap and send the same records at once.
    /// </summary>
    [DisallowConcurrentExecution]
    public class DataUploadJob : IJob
    {
        private readonly ILog log = LogManager.GetLogger(typeof(DataUploadJob));
        /// <summary>
        /// Stays empty until Execute reads it from the job data map, so DoExport and
        /// ReCalculateHourlyWages must only run after Execute has set it.
        /// </summary>
        private string cString = string.Empty;

        private IEmployeeTypeManager mEmployeeTypeManager;
        private IRosterDetailManager mRosterDetailManager;
        private IEmployeeManager mEmployeeManager;
        private IRosterManager mRosterManager;
        private IAreaManager mAreaManager;
        private IRosterExportManager mRosterExportManager;
        private IPayrollActivityManager mPayrollActivityManager;
        /// <summary>
        /// Set at the start of each DoExport from configuration, falling back to
        /// KibanaSyncConstants.DEFAULT_RETRIES.
        /// </summary>
        private int _maxRetries;

        #region Kibana Export Methods

        ///<summary>
        /// Post a list of hourly wage records in JSON format
        ///</summary>
        private bool PostHourlyWageRecords(KibanaHttpSender httpSender, List<KibanaHourlyWageRecord> hourlyWageRecords)
        {
            // Stays false if serialization or sending throws, so the caller sees an exception the
            // same way as a rejected send.
            bool success = false;

            try
            {
                log.Info($"PostHourlyWageRecords");

                using (MemoryStream mHourlyWageRecordsStream = new MemoryStream())
                {
                    var mHourlyWageRecordsSerializer = new DataContractJsonSerializer(typeof(List<KibanaHourlyWageRecord>));
                    mHourlyWageRecordsSerializer.WriteObject(mHourlyWageRecordsStream, hourlyWageRecords);

                    // Writing leaves the stream at its end, so it must be rewound here or
                    // ReadToEnd would return an empty payload.
                    mHourlyWageRecordsStream.Position = 0;
                    var mHourlyWageRecordStreamReader = new StreamReader(mHourlyWageRecordsStream);
                    string payload = mHourlyWageRecordStreamReader.ReadToEnd();
                    // Logs the entire serialized batch at Info level, so log size grows with the
                    // batch size.
                    log.Info(payload);
                    success = httpSender.Send(payload);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error in PostHourlyWageRecords: ", ex);
            }

            return success;
        }

        #endregion

        #region Kibana/Data Lake Exports

        ///<summary>
        /// Execute a data upload service
        ///</summary>
        private void DoExport()
        {
            log.Debug($"DoExport");

            var stopwatch = new Stopwatch();
            stopwatch.Start();

            var configuration = new WorkforceKibanaConfiguration(cString);
            configuration.Load();

            var httpSender = new KibanaHttpSender(configuration);

            KibanaSyncDbManager _kibanaSyncMgr = new KibanaSyncDbManager(cString);

            // The inner and outer loops both continue while _tries <= _maxRetries, so a value of N
            // allows N + 1 failed attempts.
            _maxRetries = configuration.GetInt(KibanaSyncConfigSwitches.KibanaSyncUploadMaxRetries, KibanaSyncConstants.DEFAULT_RETRIES);

            log.Debug($"Max number of retries: {_maxRetries}");

            // Counts failures across every batch in this run and is never reset, so one retry
            // budget is shared by all batches.
            int _tries = 0;

            // Only records newer than this stored timestamp are retrieved, so records already
            // confirmed are not sent again.
            long lastTimestamp = _kibanaSyncMgr.GetKibanaSyncTimestamp();

            var hourlyWageRecords = _kibanaSyncMgr.RetrieveList(lastTimestamp);
            do
            {
                log.Info($"{hourlyWageRecords.Count()} Hourly Wage Records to Export");

                if (hourlyWageRecords.Count() > 0)
                {
                    try
                    {
                        // For example, with _maxRetries = 3 and every send failing, the sends are
                        // tried with _tries at 0, 1, 2 and 3, and the loop exits once _tries
                        // reaches 4.
                        do
                        {
                            log.Debug($"Number of tries: {_tries}");

                            // If successful, send the following records, retrieved above
                            if (PostHourlyWageRecords(httpSender, hourlyWageRecords.ToList()))
                            {
                                // Update the last time kibana sync was run
                                log.Info($"Updating last sync timestamp.");
                                // The batch only counts as done when both the send and the
                                // timestamp update succeed. If the update fails, the exception
                                // ends this batch's retry loop.
                                if (_kibanaSyncMgr.SetLastKibanaSyncTimestamp(lastTimestamp))
                                    break;  //everything worked, we can stop the retries
                                else
                                    throw new Exception("Unable to update last sync timestamp. Data will be sent again, and an attempt to update KibanaSync.LastSync will occur on next scheduled run.");
                            }
                            else
                                ++_tries;
                        }
                        while (_tries <= _maxRetries);
                    }
                    catch (Exception ex)
                    {
                        // A failed timestamp update also uses up one try, so repeated update
                        // failures eventually end the outer loop.
                        ++_tries;
                        log.Error("Error in DoExport: ", ex);
                    }

                    // The timestamp is read again after every batch, whether it succeeded or not,
                    // so the next query starts from whatever was actually stored.
                    lastTimestamp = _kibanaSyncMgr.GetKibanaSyncTimestamp();

                    // An empty result ends the outer loop. If the timestamp did not advance, the
                    // same records come back and are retried against the remaining budget.
                    hourlyWageRecords = _kibanaSyncMgr.RetrieveList(lastTimestamp);
                }

            }
            while (hourlyWageRecords.Count() > 0 && _tries <= _maxRetries);

            stopwatch.Stop();
            log.Info($"DoExport took {stopwatch.ElapsedMilliseconds}ms");
        }

        #endregion

        #region IJob Members

        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            log.Info(string.Format("Uploading Hourly Wage Records Export to Kibana."));

            // The merged map combines the job's data with the trigger's data, and trigger values
            // win when the same key appears in both.
            JobDataMap dataMap = context.MergedJobDataMap;

            cString = dataMap.GetString("ConnectionString");

            // Setup the instances of managers from the Factory
            mEmployeeTypeManager = dataMap["EmployeeTypeManager"] as IEmployeeTypeManager;
            mRosterDetailManager = dataMap["RosterDetailManager"] as IRosterDetailManager;
            mEmployeeManager = dataMap["EmployeeManager"] as IEmployeeManager;
            mAreaManager = dataMap["AreaManager"] as IAreaManager;
            mRosterManager = dataMap["RosterManager"] as IRosterManager;
            mRosterExportManager = dataMap["RosterExportManager"] as IRosterExportManager;
            mPayrollActivityManager = dataMap["PayrollActivityManager"] as IPayrollActivityManager;


            // Iteration on the list of group areas
            List<Area> GroupList = mAreaManager.RetrieveGroupList();
            // Each group is recalculated before DoExport runs, so the upload sees the refreshed
            // costs.
            Guid GroupId = Guid.Empty;

            foreach (Area aGroup in GroupList) 
            {
                GroupId = aGroup.GroupId;
                // Call the ReCalculateHourlyWages
                ReCalculateHourlyWages(GroupId);
            }

            // Do the REST API data export
            DoExport();
            // All of the work runs synchronously before this point, so the returned task is
            // already complete.
            return System.Threading.Tasks.Task.CompletedTask;
        }
        #endregion

        #region ReCalculate the actual and projected wages

        private void ReCalculateHourlyWages(Guid groupId)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            // The configuration is loaded for this specific group, so site settings such as the
            // start day and the roster cycle can differ from group to group.
            var configuration = new WorkforceDatabaseConfiguration(cString, groupId);
            configuration.Load();

            var managerCalendar = new CalendarDbManager(cString);
            var managerSiteTarget = new SiteTargetDbReader(cString);

            // Each recalculation builds a new preprocessor, payroll engine and calculator against
            // the same connection string, so nothing is reused between groups.
            PayrollPreprocesser preProcesser = new PayrollPreprocesser(cString, managerCalendar, managerSiteTarget, mEmployeeManager, mRosterManager,
                new WorkingHoursDbManager(cString), new PenaltyDbManager(cString), configuration,
                new EmployeeAvailabilityDbManager(cString), new WageRateDbManager(cString), new EmployeeTypeDbManager(cString, new WageRateDbManager(cString)),
                new SecurityUserDbManager(cString), new LeaveEntitlementDbManager(cString));

            BreakWarningProcesser breakProcessor = new BreakWarningProcesser(new BreakTimeSetupDbManager(cString));

            ShiftBreakWarningProcessor breakWarningProcessor = new ShiftBreakWarningProcessor();

            ShiftPayrollEngine shiftPayrollEngine = new ShiftPayrollEngine(configuration, breakProcessor,breakWarningProcessor,mAreaManager,mRosterManager,mPayrollActivityManager);
            
            RosterCalculator rosterCalculator = new RosterCalculator(mRosterManager, new SiteTargetDbReader(cString),
                                mAreaManager, new AreaHourlyWagesDbManager(mAreaManager, cString) ,
                new WeeklyStatusDbManager(cString), new PayrollActivityDbManager(cString, new NoteDbManager(cString)), preProcesser, shiftPayrollEngine,configuration);

            // Calculate the costs
            DayOfWeek startDayOfWeek = configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            // If no cycle start date is configured, 1 January 1950 is used.
            DateTime cycleStartDate = configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(1950, 1, 1));
            // If no cycle id is configured, 0 is cast to RosterCycle.
            RosterCycle cycle = (RosterCycle)configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            // The end date is derived from today: the date part of the week-ending for the
            // configured start day is passed, together with the cycle start and cycle, to
            // RosterCycleEndDate.
            DateTime endDate = DateUtilities.RosterCycleEndDate(DateUtilities.Weekending(DateTime.Now, startDayOfWeek).Date, cycleStartDate, cycle);

            // Calculates actual costs for the group as the support user, up to the cycle end date,
            // passing Guid.Empty for the fourth argument.
            PayrollContainer container = rosterCalculator.CalculateContainer(SecurityUser.SupportUser.Id, endDate, groupId,Guid.Empty, CostType.Actual);

            // Recalculates the costs held in the container built on the previous line.
            rosterCalculator.RecalculateCosts(container);

            stopwatch.Stop();
            log.Info($"ReCalculateHourlyWages took {stopwatch.ElapsedMilliseconds}ms");
        }

        #endregion

    }

}
