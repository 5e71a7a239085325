/*
 * Polls the database for auctions that are not completed, asks the auction REST service for each
 * one's winner, and settles it. When a winner has an employee, the shift is reassigned and the
 * auction closed in one ambient transaction, and the updated roster is then sent to the employee
 * by email and/or SMS. When no employee won but the auction is closed, the auction is marked
 * completed and the shift's auction link cleared. Execute must run first on each instance, because
 * it loads the connection string and managers that every other method uses. Statements inside a
 * TransactionScope share one cached connection through OpenConnection, and SwapShift hands its
 * result to WinShift through mShiftSwapped.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;

using log4net;
using log4net.Config;

using Quartz;
using Quartz.Impl;

using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Rosters;
using Workforce.LorlaTor.Services.Rosters.Transport;
using Workforce.LorlaTor.Services.Rosters.Formatter;
using Workforce.LorlaTor.Services.PayrollEngine;

using RENDALOR.Database.Core;
using RENDALOR.Configuration;

using Workforce.AuctionHouse.REST;

using System.Data.SqlClient;
using System.Data;

#endregion

namespace WorkforceServer.Jobs
{
    /// <summary>
    /// Quartz never runs two executions of this job at once, so two polls cannot settle the same
    /// outstanding auction concurrently.
    /// </summary>
    [DisallowConcurrentExecution]
    public class AuctionPollJob : IJob
    {
        #region Implementation of IJob

        private static readonly ILog log = LogManager.GetLogger(typeof(AuctionPollJob));

        /// <summary>
        /// Empty until Execute reads "ConnectionString" from the merged job data map; every
        /// database call and db manager built here uses it.
        /// </summary>
        private string cString = string.Empty;

        /// <summary>
        /// Each manager is read from the job data map with an "as" cast, so a missing or wrongly
        /// typed entry leaves the field null and fails only where it is first used.
        /// </summary>
        private IEmployeeTypeManager mEmployeeTypeManager;
        private IRosterDetailManager mRosterDetailManager;
        private IEmployeeManager mEmployeeManager;
        private IRosterManager mRosterManager;
        private IAreaManager mAreaManager;
        private IRosterExportManager mRosterExportManager;
        private IPayrollActivityManager mPayrollActivityManager;
        /// <summary>
        /// Set by SwapShift to whether its update changed any row, and read by WinShift straight
        /// after the call to decide whether to close the auction and export.
        /// </summary>
        private Boolean mShiftSwapped;

        /// <summary>
        /// The connection shared by every statement in the current ambient transaction; null
        /// outside one, and reset when that transaction completes.
        /// </summary>
        private SqlConnection txConnection;

        /// <summary>
        /// An open connection. Under an ambient transaction the statements share one, closed when
        /// the transaction ends: Mono's System.Transactions fails at the scope's end when an
        /// enlisted connection was closed inside it.
        /// </summary>
        private SqlConnection OpenConnection()
        {
            // A new connection is opened when there is no ambient transaction, or when this
            // transaction has none cached yet; outside a transaction the caller owns it and
            // CloseConnection closes it.
            if (Transaction.Current == null || txConnection == null)
            {
                var conn = new SqlConnection(this.cString);
                conn.Open();
                if (Transaction.Current == null) return conn;
                txConnection = conn;
                // Runs on commit or rollback alike, so the shared connection is disposed only
                // after the transaction ends and the next transaction opens a fresh one.
                Transaction.Current.TransactionCompleted += (sender, e) => { conn.Dispose(); txConnection = null; };
            }
            return txConnection;
        }

        private void CloseConnection(SqlConnection conn)
        {
            // Closes only connections the caller owns; the transaction's shared connection is left
            // open until its TransactionCompleted handler disposes it.
            if (conn != txConnection) conn.Close();
        }

        /// <summary>
        /// Runs before any scope exists, on its own connection; it returns an empty list when every
        /// auction is completed, and Execute then does nothing.
        /// </summary>
        private List<Int32> GetOutstandingAuctions()
        {
            List<Int32> result = new List<Int32>();

            using(var conn = new SqlConnection(this.cString))
            {
                conn.Open();

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT Id FROM Auction WHERE IsCompleted=0";

                        using(var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                result.Add(reader.GetInt32(0));
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets only the completed flag, on a connection of its own, without recording an employee.
        /// </summary>
        private void MarkCompleted(int auctionId)
        {
            using(var conn = new SqlConnection(this.cString))
            {
                conn.Open();

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE Auction SET IsCompleted=1 WHERE Id=@Id";
                        cmd.Parameters.AddWithValue("@Id", auctionId);
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Resetting AuctionId to 0 detaches the shift from its auction; going through
        /// OpenConnection lets it share CloseAuction's transaction connection.
        /// </summary>
        private void ClearRosterDetailAuctionStatus(Guid rosterDetailId)
        {
            var conn = this.OpenConnection();
            {

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE RosterDetail SET AuctionId=0 WHERE Id=@Id";
                        cmd.Parameters.AddWithValue("@Id", rosterDetailId);
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    this.CloseConnection(conn);
                }
            }
        }

        /// <summary>
        /// Marks the auction completed and records the employee; from CloseAuction the winner's
        /// EmployeeId is Guid.Empty, from WinShift it is the winning employee.
        /// </summary>
        private void DbCloseAuction(AuctionWinner winner)
        {
            var conn = this.OpenConnection();
            {

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE Auction SET IsCompleted=1, EmployeeId=@EmployeeId WHERE Id=@Id";
                        cmd.Parameters.AddWithValue("@Id", winner.Id);
                        cmd.Parameters.AddWithValue("@EmployeeId", DBUtilities.NullIfDefault(winner.EmployeeId));
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    this.CloseConnection(conn);
                }
            }
        }

        private Boolean RosterLocked(Guid rosterDetailId)
        {

            log.Debug("Checking the roster status");
            var conn = this.OpenConnection();
            {

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT coalesce(Userlock, 0) FROM Roster 
                                            Inner join RosterDetail on RosterDetail.rosterid = Roster.id
                                            WHERE RosterDetail.ID = @RosterDetailId";
                        cmd.Parameters.AddWithValue("@RosterDetailId", rosterDetailId);
                        // coalesce counts a null lock as unlocked, and when no RosterDetail
                        // matches ExecuteScalar returns null, which Convert.ToInt32 turns into 0,
                        // so a missing shift also reads as unlocked; any nonzero lock value means
                        // locked.
                        return Convert.ToInt32(cmd.ExecuteScalar()) == 0 ? false : true;
                    }
                }
                finally
                {
                    this.CloseConnection(conn);
                }
            }
        }

        private void SwapShift(Guid rosterDetailId, Guid employeeId, EmployeeTypeClassification classification)
        {
            log.DebugFormat("Using classification EmployeeType={0}, Classification={1}", classification.EmployeeType.Id, classification.WageClassification.Id);
            var conn = this.OpenConnection();
            {

                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        // The join on an unset Roster.UserLock repeats the lock check inside the update
                        // itself, so a locked roster's shift is left unchanged and zero rows are
                        // affected.
                        cmd.CommandText = @"UPDATE RosterDetail SET 
                                                EmployeeId=@EmployeeId,
                                                SchedEmployeeTypeId=@EmployeeTypeId,
                                                SchedClassificationCodeId=@WageRateDetailId,
                                                AuctionId=0
                                            FROM RosterDetail
                                            INNER JOIN Roster on Roster.id = RosterDetail.RosterId AND coalesce(Roster.UserLock, 0) = 0
                                            WHERE RosterDetail.Id=@Id";
                        cmd.Parameters.AddWithValue("@EmployeeId", employeeId);
                        cmd.Parameters.AddWithValue("@Id", rosterDetailId);
                        cmd.Parameters.AddWithValue("@EmployeeTypeId", classification.EmployeeType.Id);
                        cmd.Parameters.AddWithValue("@WageRateDetailId", classification.WageClassification.Id);
                        // Zero rows means the shift is missing or its roster was locked between
                        // RosterLocked and this update; WinShift then leaves the auction open.
                        this.mShiftSwapped = cmd.ExecuteNonQuery() > 0;
                        if (!this.mShiftSwapped)
                            log.Debug("Roster Detail record does not exist or Roster is locked");
                    }
                }
                finally
                {
                    this.CloseConnection(conn);
                }
            }
        }
        private void CloseAuction(AuctionWinner winner)
        {
            // Both updates run on the scope's one connection, in one ambient transaction. The auction is then never marked completed while the shift
            // still points at it, or the other way round.
            using(var txScope = new TransactionScope())
            {
                this.DbCloseAuction(winner);

                this.ClearRosterDetailAuctionStatus(winner.RosterDetailId);

                // Complete is reached only when both updates succeed; if either throws, disposal
                // without Complete rolls both back and the auction is polled again next run.
                txScope.Complete();
            }
        }

        private void WinShift(AuctionWinner winner)
        {
            RosterDetail rosterDetail = mRosterDetailManager.RetrieveRosterDetail(winner.RosterDetailId);
            // A missing shift returns without closing the auction, so the same auction is fetched
            // and retried on every later poll.
            if (rosterDetail == null) return;
            log.Debug("Auction winner id is: " + winner.EmployeeId);
            Boolean exportRoster = false;
            const EmployeeClassificationDefaultReferenceType DefaultReferenceType = EmployeeClassificationDefaultReferenceType.EmployeeArea;

            IEnumerable<EmployeeClassificationDefault> classificationDefaults = mEmployeeTypeManager.RetrieveClassificationDefaults(winner.EmployeeId, DefaultReferenceType);

            EmployeeTypeClassification classification = null;
            // The classification comes from the first of the employee's area defaults whose
            // reference is the shift's area.
            EmployeeClassificationDefault defaultArea = classificationDefaults.FirstOrDefault(o => o.Reference.Id == rosterDetail.Area.Id);
            if (defaultArea != null)
                classification = defaultArea.Classification;
           
            // Without a default for that area, the employee's general default classification is
            // used.
            if (classification == null)
            {
                classification = mEmployeeManager.RetrieveDefaultClassification(winner.EmployeeId);
                log.Debug("Using classification from the default");
            }

            // With no classification at all nothing is written, and the auction stays outstanding
            // for the next poll.
            if (classification != null)
            {
                using (var txScope = new TransactionScope())
                {
                    // The lock is checked first and checked again inside SwapShift's update; on a
                    // locked roster nothing is written, the empty scope still completes, and the
                    // auction remains open.
                    if (!RosterLocked(winner.RosterDetailId))
                    {
                        this.SwapShift(winner.RosterDetailId, winner.EmployeeId, classification);
                        if (this.mShiftSwapped)
                        {
                            exportRoster = true;
                            // The auction is closed with the winner only when the shift was really
                            // reassigned, in the same transaction as the swap.
                            this.DbCloseAuction(winner);
                        }
                    }

                    txScope.Complete();
                }

                // Export runs after the scope is disposed, so it happens only after the swap
                // committed, and a failing export cannot undo the reassignment.
                if (exportRoster)
                {
                    this.ExportRoster(winner.RosterDetailId, winner.EmployeeId);
                }
            }
        }

        /// <summary>
        /// Sends nothing when the transport cannot reach the employee; the exporter is limited to
        /// that one employee.
        /// </summary>
        private void DoExport(PayrollContainer container, DateTime weekending, RosterExportType exportType, Area site, Employee employee, ITransport transport, IFormatter formatter, RosterExportMode mode, Boolean splitOnWeekending)
        {
            if (!transport.CanSend(employee))
                return;

            RosterExporter exporter = new RosterExporter(formatter, transport);
            exporter.AddValidEmployee(employee.Id);

            // The export results are copied into a list before the scope opens, so the export
            // itself runs outside the transaction and only saving the records is inside it.
            var exports = new List<RosterExport>(exporter.Export(container, site.Id, site.Description, mode, splitOnWeekending));

            using (var txScope = TransactionScopeBuilder.CreateDefault())
            {
                foreach (RosterExport export in exports)
                {
                    // Each saved record is tagged with the export type, Auto for email or SmsAuto
                    // for SMS.
                    export.ExportType = exportType;
                    mRosterExportManager.Set(export);
                }

                txScope.Complete();
            }
        }

        private void ExportRoster(Guid rosterDetailId, Guid employeeId)
        {
            var rosterDetail = mRosterDetailManager.RetrieveRosterDetail(rosterDetailId);
            var emp = mEmployeeManager.Retrieve(employeeId);
            var roster = mRosterManager.Retrieve(rosterDetail.RosterId);

            if (emp != null && rosterDetail != null)
            {
                var site = mAreaManager.Retrieve(rosterDetail.Area.SiteId);

                // Site settings are loaded for the employee's group and drive payroll calculation,
                // SMTP and SMS choices.
                WorkforceDatabaseConfiguration sysConfig = new WorkforceDatabaseConfiguration(cString, emp.GroupId);
                sysConfig.Load();

                PayrollPreprocesser preprocesser = new PayrollPreprocesser(this.cString, new CalendarDbManager(cString), new SiteTargetDbReader(cString), mEmployeeManager, mRosterManager, new WorkingHoursDbManager(cString), new PenaltyDbManager(cString), sysConfig, new EmployeeAvailabilityDbManager(cString), new WageRateDbManager(cString), new EmployeeTypeDbManager(cString, new WageRateDbManager(cString)), new SecurityUserDbManager(cString), new LeaveEntitlementDbManager(cString));

                // Computes the payroll container for the roster's week ending and the shift's
                // site, acting as the support user; both exports below send from this container.
                PayrollContainer payrollContainer = new RosterCalculator(
                    mRosterManager,
                    new SiteTargetDbReader(cString),
                    mAreaManager,
                    new AreaHourlyWagesDbManager(mAreaManager, cString),
                    new WeeklyStatusDbManager(cString),
                    new PayrollActivityDbManager(cString, new NoteDbManager(cString)), 
                    preprocesser, 
                    new ShiftPayrollEngine(
                        sysConfig, 
                        new BreakWarningProcesser(new BreakTimeSetupDbManager(cString)), 
                        new ShiftBreakWarningProcessor(), 
                        this.mAreaManager,
                        this.mRosterManager,
                        this.mPayrollActivityManager),
                        sysConfig).CalculateContainer(SecurityUser.SupportUser.Id, roster.Weekending, site.GroupId, CostType.Default, site.Id);


                    // Email goes out only when an SMTP server is configured, as HTML and plain
                    // text, without splitting on week ending.
                    String setting = sysConfig.GetString(SiteSettingConfigSwitches.SmtpServer);
                    if(!String.IsNullOrEmpty(setting))
                    {
                        CompositeFormatter formatter = new CompositeFormatter();
                        formatter.AddFormatter(new EmailHtmlFormatter());
                        formatter.AddFormatter(new EmailPlainTextFormatter());

                        SmtpTransport transport = new SmtpTransport(sysConfig);

                        // See if this type can be sent to
                        this.DoExport(payrollContainer, roster.Weekending, RosterExportType.Auto, site, emp, transport, formatter, RosterExportMode.UpdateAfterApproval, false);
                    }

                    // Unknown, the default when the setting is absent, means no SMS provider is
                    // set and no SMS is sent.
                    SmsProvider SystemProvider = sysConfig.GetValue<SmsProvider>(SiteSettingConfigSwitches.SmsProvider, SmsProvider.Unknown);
                    if (SystemProvider != SmsProvider.Unknown)
                    {
                        ITransport transport = null;
                        // The email gateway provider gets its own transport; any other known
                        // provider goes through SmsZenGlobalTransport.
                        if (SystemProvider == SmsProvider.Sms_Email_Gateway)
                            transport = new SMSEmailGatewayTransport(sysConfig);
                        else transport = new SmsZenGlobalTransport(sysConfig);
                        
                        // SMS exports use plain text and split on week ending, unlike the email
                        // export.
                        this.DoExport(payrollContainer, roster.Weekending, RosterExportType.SmsAuto, site, emp, transport, new SmsTextFormatter(), RosterExportMode.UpdateAfterApproval, true);
                    }
            }
        }

        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            var map = context.MergedJobDataMap;

            // Managers and the connection string are read again on every execution from the merged
            // job data map.
            this.cString = map.GetString("ConnectionString");

            this.mEmployeeTypeManager = map["EmployeeTypeManager"] as IEmployeeTypeManager;
            this.mRosterDetailManager = map["RosterDetailManager"] as IRosterDetailManager;
            this.mEmployeeManager = map["EmployeeManager"] as IEmployeeManager;
            this.mAreaManager = map["AreaManager"] as IAreaManager;
            this.mRosterManager = map["RosterManager"] as IRosterManager;
            this.mRosterExportManager = map["RosterExportManager"] as IRosterExportManager;
            this.mPayrollActivityManager = map["PayrollActivityManager"] as IPayrollActivityManager;

            List<Int32> identityList = this.GetOutstandingAuctions();

            AuctionRESTManager restManager = new AuctionRESTManager();

            foreach (var item in identityList)
            {
                // Each outstanding auction id is sent to the REST service; a null result leaves
                // that auction for the next poll.
                var winner = restManager.RetrieveWinner(item);
                if (winner != null)
                {
                    // A winner with an employee gets the shift; a winner with no employee but
                    // closed is just closed; a winner that is neither is skipped and polled again
                    // later.
                    if (winner.EmployeeId != Guid.Empty)
                    {
                        this.WinShift(winner);
                        continue;
                    }
                    else if (winner.IsClosed)
                    {
                        this.CloseAuction(winner);
                        continue;
                    }
                }
            }
            // All work is done synchronously before returning a completed task; an exception from
            // one auction leaves Execute and stops the remaining auctions for this run.
            return System.Threading.Tasks.Task.CompletedTask;
        }

        #endregion
    }
}
