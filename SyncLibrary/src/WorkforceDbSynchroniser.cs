/*
 * Provisions SQL Server databases for Sync Framework and runs sync sessions, either directly
 * between two database connections or between a client database and a server reached through an
 * HTTP proxy. CreateScopeTemplate builds a versioned scope template on the server from a schema,
 * with each filtered table keyed to a @GroupId parameter. ProvisionServer then creates a per-group
 * provision from that template, and the client methods copy the provision's description onto a
 * client database. Synchronise and SynchroniseTcp connect two providers through an orchestrator
 * and log progress from event handlers; SynchroniseTcp also shifts DateTime columns by the UTC
 * offset difference stamped on each change set. Most server-side queries share one SqlConnection
 * that each method opens and closes itself, so it must be closed whenever one of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using System.Data.SqlClient;
using System.Data;
using System.Collections.ObjectModel;
using log4net;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Engines.MSSQL;

namespace Sync.Library
{
  /// <summary>
  /// An instance holds one server connection chosen at construction, the sync options and a running
  /// event counter; methods without a connection string argument work against that server
  /// connection.
  /// </summary>
  public class WorkforceDbSynchroniser
  {
    // Stores the batch size in kilobytes
    public static uint BatchSize = 1000; // In Kilobytes
    /// <summary>
    /// Static like BatchSize and shared by all instances; Synchronise passes it to both providers
    /// as MemoryDataCacheSize and uses BatchSize as the server provider's
    /// ApplicationTransactionSize, while SynchroniseTcp takes its sizes from SyncOptions instead.
    /// </summary>
    public static uint MemorySize = 10000;

    private static readonly ILog log = LogManager.GetLogger(typeof(WorkforceDbSynchroniser));

    /// <summary>
    /// Created but not opened by the constructors; the query methods open it and close it again
    /// before returning, so if it is already open SqlConnection.Open throws
    /// InvalidOperationException.
    /// </summary>
    private SqlConnection m_serverConnection;

    /// <summary>
    /// Incremented by remoteProvider_ChangesApplied on each server-side ChangesApplied event and
    /// never reset within this class, so it keeps counting across successive Synchronise calls on
    /// the same instance.
    /// </summary>
    public int transactionCount;

    /// <summary>
    /// Uses the given string for the server connection and pairs it with default SyncOptions.
    /// </summary>
    public WorkforceDbSynchroniser(string connectionString)
    {
      InitialiseConnections(connectionString);
      this.SyncOptions = new SyncOptions();
    }

    /// <summary>
    /// Chains to the options constructor, so the server connection comes from the connection string
    /// repository and the options are defaults.
    /// </summary>
    public WorkforceDbSynchroniser()
      : this(new SyncOptions())
    { }

    /// <summary>
    /// Looks the server connection string up in the repository (see InitialiseConnections) and
    /// keeps the caller's options, which SynchroniseTcp and the ChangesApplied handler read later.
    /// </summary>
    public WorkforceDbSynchroniser(SyncOptions options)
    {
      // default configuration
      InitialiseConnections();
      // use other options
      this.SyncOptions = options;
    }

    /// <summary>
    /// Read at call time: SynchroniseTcp reads MemorySize and ApplicationTransactionSize from it,
    /// and remoteProvider_ChangesApplied reads BatchSize on every event.
    /// </summary>
    public SyncOptions SyncOptions { get; set; }

    /// <summary>
    /// Updates the database to indicate that a sync is in progress
    /// </summary>
    /// <param name="connectionString">A connection to the server</param>
    public void StartSync(string connectionString)
    {
      Workforce.LorlaTor.Core.WorkforceDatabaseConfiguration dbConfig = new Workforce.LorlaTor.Core.WorkforceDatabaseConfiguration(connectionString, Guid.Empty);
      // Stores the current local time (DateTime.Now, not UTC) under the SyncStart switch; EndSync
      // clears the same switch, so a value present between the two calls marks a sync in progress.
      dbConfig.SetProperty(Workforce.LorlaTor.Core.SiteSettingConfigSwitches.SyncStart, DateTime.Now);
      dbConfig.Save();
    }

    /// <summary>
    /// Updates the database to indicate that a sync has completed
    /// </summary>
    /// <param name="connectionString">A connection to the server</param>
    public void EndSync(string connectionString)
    {
      Workforce.LorlaTor.Core.WorkforceDatabaseConfiguration dbConfig = new Workforce.LorlaTor.Core.WorkforceDatabaseConfiguration(connectionString, Guid.Empty);
      // Builds its own configuration object from the connection string, so StartSync and EndSync
      // need not be called on the same instance.
      dbConfig.ClearProperty(Workforce.LorlaTor.Core.SiteSettingConfigSwitches.SyncStart);
      dbConfig.Save();
    }

    /// <summary>
    /// The name depends on the version alone: version 3 gives the fixed prefix followed by "_3".
    /// CreateScopeTemplate, HasScopeVersion, RemoveScope(int) and ProvisionServer all find the
    /// template under this name.
    /// </summary>
    public static string TemplateScopeName(int version) { return String.Format("WorkforceTemplate_{0}", version); }
    /// <summary>
    /// Appends "_Group_" and the group Guid in its default hyphenated format to the template name,
    /// giving one provision per version and group pair; the server, the client and the sync session
    /// must all compute the same name to find the same scope.
    /// </summary>
    public static string ProvisionName(int templateVersion, Guid groupId) { return String.Format("{0}_Group_{1}", TemplateScopeName(templateVersion), groupId); }

    /// <summary>
    /// Provisions the server for sync purposes with a particular scope
    /// </summary>
    /// <param name="clientId">GroupId to apply filters to the scope</param>
    /// <returns>Always false</returns>
    public bool ProvisionServer(Guid clientId, int templateVersion)
    {
      bool retValue = false;
      log.InfoFormat("Provisioning server... with template version {0}", templateVersion);

      SqlSyncScopeProvisioning srvConfig = new SqlSyncScopeProvisioning(m_serverConnection);
      // 0 is the no-limit value for the timeout of the provisioning commands.
      srvConfig.CommandTimeout = 0;

      string scopeName = TemplateScopeName(templateVersion);
      // Create a scope name

      string provisionName = ProvisionName(templateVersion, clientId);
      log.InfoFormat("Creating new server provision {0}", provisionName);
      // If the provision already exists nothing is changed, even when the template has been
      // rebuilt since; RemoveProvision deprovisions it so that the next call recreates it.
      if (!srvConfig.ScopeExists(provisionName))
      {
        // Create this scope to sync all tables
        log.InfoFormat("Loading provision from template {0}", scopeName);

        // Populate the scope sync description from the server database

        srvConfig.PopulateFromTemplate(provisionName, scopeName);

        // Only tables whose template filter declares @GroupId get a value; every filter clause
        // that CreateScopeTemplate sets uses that one parameter, so in a template built there this
        // covers each filtered table.
        var filterableTables = srvConfig.Tables.Where(o => o.FilterParameters.Any(p => p.ParameterName == "@GroupId"));
        foreach (var table in filterableTables)
        {
          // Sets the value on the provisioning's own table entry, found by its unquoted local
          // name; this binds the provision to one group, so its filters compare against clientId.
          srvConfig.Tables[table.UnquotedLocalName].FilterParameters["@GroupId"].Value = clientId;
        }
        srvConfig.UserComment = String.Format("Data for Group with Id {0}", clientId);

        log.Info("Applying server provision");
        // Writes the provision to the server database; before Apply the configured scope exists
        // only in memory.
        srvConfig.Apply();
      }
      return retValue;
    }

    public bool CanUpgradeClient(System.Version toVersion, string serverIP, int serverPort)
    {
      string serverUrl = String.Format("http://{0}:{1}", serverIP, serverPort);

      SyncProxy serverProxy = new SyncProxy(string.Empty, serverUrl);

      // The answer comes from the server behind the proxy for the given target version.
      return serverProxy.CanUpgradeClient(toVersion);
    }

    public void ProvisionServerTCP(Guid groupId, string serverIP, int serverPort)
    {
      string serverUrl = String.Format("http://{0}:{1}", serverIP, serverPort);

      SyncProxy serverProxy = new SyncProxy(string.Empty, serverUrl);

      // Only the group id is sent from this side; no template version goes with the request.
      serverProxy.ProvisionServer(groupId);
    }

    /// <summary>
    /// Checks the Local database to see if a provision exists with the current version
    /// </summary>
    /// <returns>True if the client is already provisioned</returns>
    public bool IsClientProvisionedTCP(Guid groupId, int templateVersion, string serverIP, int serverPort, string connectionString)
    {

      string scopeName = TemplateScopeName(templateVersion);
      string provisionName = ProvisionName(templateVersion, groupId);

      string serverUrl = String.Format("http://{0}:{1}", serverIP, serverPort);

      // The proxy is bound to the provision name, and the description it returns is the server's
      // definition of this group's scope.
      SyncProxy provisioningProxy = new SyncProxy(provisionName, serverUrl);

      DbSyncScopeDescription scopeDescription = null;
      // Any exception while fetching the description, for example from an unreachable server, is
      // reported as "not provisioned" instead of being thrown.
      try { scopeDescription = provisioningProxy.GetScopeDescription(provisionName); }
      catch { return false; }

      SqlConnection connection = new SqlConnection(connectionString);

      SqlSyncScopeProvisioning localScopeConfig = new SqlSyncScopeProvisioning(connection, scopeDescription);
      // The check is by provision name only; the fetched description is not compared with the
      // tables the client holds.
      return (localScopeConfig.ScopeExists(provisionName));
    }

    /// <summary>
    /// Deprovisions and reprovisions a client database
    /// </summary>
    public void ProvisionClientTCP(Guid groupId, int templateVersion, string connectionString, string serverIP, int serverPort)
    {
      string scopeName = TemplateScopeName(templateVersion);
      string provisionName = ProvisionName(templateVersion, groupId);

      string serverUrl = String.Format("http://{0}:{1}", serverIP, serverPort);

      SyncProxy provisioningProxy = new SyncProxy(provisionName, serverUrl);

      // Unlike IsClientProvisionedTCP, a failure here propagates to the caller, and it happens
      // before anything local is touched.
      DbSyncScopeDescription scopeDescription = provisioningProxy.GetScopeDescription(provisionName);

      SqlConnection connection = new SqlConnection(connectionString);

      SqlSyncScopeProvisioning localScopeConfig = new SqlSyncScopeProvisioning(connection, scopeDescription);
      // CreateOrUseExisting keeps client tables that already exist, together with their data, and
      // creates only the missing ones.
      localScopeConfig.SetCreateTableDefault(DbSyncCreationOption.CreateOrUseExisting);

      if (localScopeConfig.ScopeExists(provisionName))
      {
        // Deprovision all tables - we can't use a reinitialize because the user could have changed the selection at the server
        log.InfoFormat("Deprovisioning scope {0}", provisionName);

        // A separate connection is used; DeprovisionScope removes this scope's sync objects but
        // leaves the user tables, so the Apply below re-adds tracking from the current server
        // description.
        SqlSyncScopeDeprovisioning localScopeDeProvisioning = new SqlSyncScopeDeprovisioning(new SqlConnection(connectionString));
        localScopeDeProvisioning.CommandTimeout = 0;
        localScopeDeProvisioning.DeprovisionScope(provisionName);

      }
      // Reached on both branches, so each successful call reprovisions the client from the
      // server's current description.
      localScopeConfig.Apply();
    }



    /// <summary>
    /// Deprovisions and reprovisions a client database
    /// </summary>
    public bool ProvisionClient(Guid groupId, int templateVersion, string connectionString)
    {
      bool retValue = false;
      log.Info("Provisioning client...");

      // Any exception propagates, so true is returned only after SetupClientProvision has
      // completed.
      SetupClientProvision(groupId, templateVersion, connectionString);

      retValue = true;
      log.InfoFormat("Client {0} provisioned", groupId);

      return retValue;
    }


    /// <summary>
    /// Writes eight info lines: start and end times, then applied, failed and total counts for
    /// upload and for download.
    /// </summary>
    public static void ShowStatistics(SyncOperationStatistics syncStats)
    {

      string message = "\tSync Start Time :" + syncStats.SyncStartTime.ToString();
      log.Info(message);
      message = "\tSync End Time   :" + syncStats.SyncEndTime.ToString();
      log.Info(message);

      message = "\tUpload Changes Applied :" + syncStats.UploadChangesApplied.ToString();
      log.Info(message);
      message = "\tUpload Changes Failed  :" + syncStats.UploadChangesFailed.ToString();
      log.Info(message);
      message = "\tUpload Changes Total   :" + syncStats.UploadChangesTotal.ToString();
      log.Info(message);

      message = "\tDownload Changes Applied :" + syncStats.DownloadChangesApplied.ToString();
      log.Info(message);
      message = "\tDownload Changes Failed  :" + syncStats.DownloadChangesFailed.ToString();
      log.Info(message);
      message = "\tDownload Changes Total   :" + syncStats.DownloadChangesTotal.ToString();
      log.Info(message);
    }

    public SyncOperationStatistics Synchronise(Guid groupId, int templateVersion, string clientConnection, string serverConnection)
    {
      // Defaults the direction to UploadAndDownload.
      return Synchronise(groupId, templateVersion, clientConnection, serverConnection, SyncDirectionOrder.UploadAndDownload);
    }


    public SyncOperationStatistics SynchroniseTcp(Guid clientGroupId, int templateVersion, string clientConnection, string serverIP, int serverPort)
    {
      // The direction is fixed here, so the switch below always selects the "Upload then Download"
      // label.
      SyncDirectionOrder direction = SyncDirectionOrder.UploadAndDownload;
      string directionDesc = string.Empty;

      switch (direction)
      {
        case SyncDirectionOrder.Download: { directionDesc = "Download"; break; }
        case SyncDirectionOrder.DownloadAndUpload: { directionDesc = "Download then Upload"; break; }
        case SyncDirectionOrder.Upload: { directionDesc = "Upload"; break; }
        case SyncDirectionOrder.UploadAndDownload: { directionDesc = "Upload then Download"; break; }
        default: { directionDesc = "Upload then Download"; break; }
      }

      string serverUrl = String.Format("http://{0}:{1}", serverIP, serverPort);

      log.InfoFormat("Synchronising client and server databases - URL => {0}, Direction => {1}", serverUrl, directionDesc);

      SyncOrchestrator syncOrchestrator = new SyncOrchestrator();

      // Sessions run per provision, so both the client and the server must already be provisioned
      // under this name (see ProvisionClientTCP and ProvisionServer).
      string scopeName = ProvisionName(templateVersion, clientGroupId);

      ///*******Part 3: Set up the client and server synchronization providers, and set the individual options for each provider
      SqlSyncProvider localProvider = new SqlSyncProvider(scopeName, new SqlConnection(clientConnection));
      // The proxy stands in for the server over HTTP and carries the same provision name.
      SyncProxy remoteProvider = new SyncProxy(scopeName, serverUrl);

      // Sizes come from SyncOptions here, not from the static MemorySize and BatchSize that
      // Synchronise uses.
      localProvider.MemoryDataCacheSize = this.SyncOptions.MemorySize;
      localProvider.ApplicationTransactionSize = this.SyncOptions.ApplicationTransactionSize;

      // 0 removes the time limit for the client provider's database commands.
      localProvider.CommandTimeout = 0;

      /////*******Part 4: Apply the configuration and run the sync     
      // Registering progress spooling for all providers
      localProvider.BatchApplied += localProvider_BatchApplied;
      localProvider.BatchSpooled += localProvider_BatchSpooled;
      // ApplyingChanges and ChangesSelected together correct for time zones: ChangesSelected
      // stamps the UTC offset on each change set the client sends, and ApplyingChanges shifts
      // DateTime values in each incoming set by the difference.
      localProvider.ApplyingChanges += localProvider_ApplyingChanges;
      localProvider.ChangesSelected += localProvider_ChangesSelected;


      // Assigning the local and remote sync providers
      syncOrchestrator.LocalProvider = remoteProvider;
      // The proxy is the orchestrator's LocalProvider and the client SQL provider its
      // RemoteProvider. Directions are relative to LocalProvider, so UploadAndDownload first moves
      // proxy-side changes into the client database and then moves client changes back.
      syncOrchestrator.RemoteProvider = localProvider;

      // Setting the configuration options for the syncSqlSyncDescriptionBuilder
      syncOrchestrator.Direction = direction;

      // Starting the sync session
      SyncOperationStatistics syncStats = syncOrchestrator.Synchronize();

      // Statistics are logged and returned; an exception from Synchronize propagates without being
      // logged here.
      WorkforceDbSynchroniser.ShowStatistics(syncStats);
      return syncStats;
    }


    /// <summary>
    /// Runs before the client provider applies an incoming change set. Every non-null DateTime cell
    /// is shifted by the stamped UTC offset minus this machine's offset. For example, a stamp of 10
    /// hours (360000000000 ticks) received where the local offset is 8 hours gives +2 hours, so
    /// 09:00 becomes 11:00.
    /// </summary>
    void localProvider_ApplyingChanges(object sender, DbApplyingChangesEventArgs e)
    {
      System.Data.DataSet dset = e.Context.DataSet;
      // A change set without the stamp is applied unshifted, and only a warning is logged.
      if (dset.ExtendedProperties["UTCDifference"] == null)
      {
        log.WarnFormat("Dataset {0} does not contain the UTCDifference extended property!", dset.DataSetName);
        return;
      }

      string utcDif = dset.ExtendedProperties["UTCDifference"].ToString();

      // long.Parse throws FormatException if the stamp is not an integer string, so a malformed
      // stamp raises an error instead of being skipped.
      long origUTCDiffTicks = long.Parse(utcDif);

      DateTime localTime = DateTime.Now;
      // The offset is taken for the current moment, so the shift uses the current daylight saving
      // state for all values, whatever their dates.
      long utcOffsetLocalTicks = TimeZone.CurrentTimeZone.GetUtcOffset(localTime).Ticks;

      long utcOffsetTicksDifference = origUTCDiffTicks - utcOffsetLocalTicks;

      log.InfoFormat("Applying Timespan change of {0} ticks.", utcOffsetTicksDifference);
      // Equal offsets give nothing to shift, and the tables are left untouched.
      if (utcOffsetTicksDifference != 0)
      {
        TimeSpan timespan = new TimeSpan(utcOffsetTicksDifference);
        foreach (System.Data.DataTable table in dset.Tables)
        {
          DataColumnCollection columns = table.Columns;
          // Sized for the case where every column is DateTime; only the first datetimeColumnCount
          // entries are filled and read.
          int[] datetimeColumnNumbers = new int[columns.Count];

          int datetimeColumnCount = 0;
          for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++)
          {
            DataColumn column = columns[columnIndex];
            // Only columns typed exactly as DateTime are shifted; DateTimeOffset and string
            // columns are left as they are.
            if (column.DataType == typeof(DateTime))
            {
              datetimeColumnNumbers[datetimeColumnCount] = columnIndex;
              datetimeColumnCount++;
            }
          }

          foreach (DataRow row in table.Rows)
          {
            switch (row.RowState)
            {
              case DataRowState.Unchanged:
                {
                  AdjustDateTimeValues(row, datetimeColumnNumbers,
                    datetimeColumnCount, timespan);

                  // Editing an Unchanged row makes it Modified; AcceptChanges returns it to
                  // Unchanged so the shift alone does not turn it into an update.
                  row.AcceptChanges();
                  break;
                }
              // Added and Modified rows keep their state, so the shifted values become part of the
              // insert or update being applied.
              case DataRowState.Added:
                {
                  AdjustDateTimeValues(row, datetimeColumnNumbers,
                    datetimeColumnCount, timespan);
                  break;
                }

              case DataRowState.Modified:
                {
                  AdjustDateTimeValues(row, datetimeColumnNumbers,
                    datetimeColumnCount, timespan);
                  break;
                }
              case DataRowState.Deleted:
                {
                  // Prepare to modify the original row by first rejecting any changes;
                  // this essentially turns it into an unchanged row
                  row.RejectChanges();

                  // It's OK now to modify the row to transmit to the server.
                  AdjustDateTimeValues(row, datetimeColumnNumbers,
                    datetimeColumnCount, timespan);

                  // AcceptChanges makes the shifted values the row's originals, and Delete then
                  // marks the row Deleted again, so the delete carries the shifted values.
                  row.AcceptChanges();
                  row.Delete();
                  break;
                }

              // Only Detached rows can reach this branch, because the other four DataRowState
              // values are handled above; for such a row the handler throws.
              default:
                {
                  throw new ApplicationException("You must add a case statement that handles the new version of the dataset.");
                }
            }
          }
        }
      }
    }

    /// <summary>
    /// Uses only the first columnCount entries of columnNumbers and skips null cells. DateTime.Add
    /// throws ArgumentOutOfRangeException if a shift would pass DateTime.MinValue or MaxValue.
    /// </summary>
    private void AdjustDateTimeValues(DataRow row,
      int[] columnNumbers, int columnCount,
      TimeSpan timespan)
    {
      for (int index = 0; index < columnCount; index++)
      {
        int columnNumber = columnNumbers[index];

        if (!row.IsNull(columnNumber))
        {
          DateTime currentTime = (DateTime)row[columnNumber];
          DateTime newTime = currentTime.Add(timespan);
          row[columnNumber] = newTime;
        }
      }
    }



    /// <summary>
    /// Runs a session directly between two SQL Server databases that are both provisioned under the
    /// same provision name. No time zone handlers are attached, so DateTime values are transferred
    /// unshifted.
    /// </summary>
    public SyncOperationStatistics Synchronise(Guid clientGroupId, int templateVersion, string clientConnection, string serverConnection, SyncDirectionOrder direction)
    {

      string directionDesc = string.Empty;

      // The default branch gives any other direction value the "Upload then Download" label.
      switch (direction)
      {
        case SyncDirectionOrder.Download: { directionDesc = "Download"; break; }
        case SyncDirectionOrder.DownloadAndUpload: { directionDesc = "Download then Upload"; break; }
        case SyncDirectionOrder.Upload: { directionDesc = "Upload"; break; }
        case SyncDirectionOrder.UploadAndDownload: { directionDesc = "Upload then Download"; break; }
        default: { directionDesc = "Upload then Download"; break; }
      }

      log.InfoFormat("Synchronising client and server databases - Direction => {0}", directionDesc);

      SyncOrchestrator syncOrchestrator = new SyncOrchestrator();

      string scopeName = ProvisionName(templateVersion, clientGroupId);

      ///*******Part 3: Set up the client and server synchronization providers, and set the individual options for each provider
      SqlSyncProvider localProvider = new SqlSyncProvider(scopeName, new SqlConnection(clientConnection));
      SqlSyncProvider remoteProvider = new SqlSyncProvider(scopeName, new SqlConnection(serverConnection));

      // Both providers use the static MemorySize; only the server provider gets a transaction
      // size, taken from the static BatchSize.
      localProvider.MemoryDataCacheSize = MemorySize;
      remoteProvider.MemoryDataCacheSize = MemorySize;
      remoteProvider.ApplicationTransactionSize = BatchSize;

      /////*******Part 4: Apply the configuration and run the sync     
      // Registering change processing events
      remoteProvider.ChangesApplied += remoteProvider_ChangesApplied;

      // The server-side ChangesApplied event feeds the transactionCount estimate; the batch events
      // on both providers only log progress.
      remoteProvider.BatchApplied += remoteProvider_BatchApplied;
      remoteProvider.BatchSpooled += remoteProvider_BatchSpooled;

      // Registering progress spooling for all providers
      localProvider.BatchApplied += localProvider_BatchApplied;
      localProvider.BatchSpooled += localProvider_BatchSpooled;

      // Assigning the local and remote sync providers
      syncOrchestrator.LocalProvider = localProvider;
      // Here the client provider is the orchestrator's LocalProvider, so Upload means client to
      // server and Download means server to client.
      syncOrchestrator.RemoteProvider = remoteProvider;

      // Setting the configuration options for the syncSqlSyncDescriptionBuilder
      syncOrchestrator.Direction = direction;

      // Starting the sync session
      SyncOperationStatistics syncStats = syncOrchestrator.Synchronize();

      WorkforceDbSynchroniser.ShowStatistics(syncStats);
      return syncStats;
    }

    /// <summary>
    /// Stamps each change set the client sends with this machine's current UTC offset in ticks,
    /// written as a decimal string; the receiving ApplyingChanges handler reads it back with
    /// long.Parse. At UTC+2 the stamp is 72000000000.
    /// </summary>
    void localProvider_ChangesSelected(object sender, DbChangesSelectedEventArgs e)
    {
      e.Context.DataSet.ExtendedProperties["UTCDifference"] =
                 TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Ticks.ToString();
    }

    /// <summary>
    /// The four batch handlers only log the numbers and file names from their event arguments; they
    /// change no state.
    /// </summary>
    void remoteProvider_BatchSpooled(object sender, DbBatchSpooledEventArgs e)
    {
      log.InfoFormat("Spooling batch {0} to file {1}", e.CurrentBatchNumber, e.BatchFileName);
    }

    void localProvider_BatchSpooled(object sender, DbBatchSpooledEventArgs e)
    {
      log.InfoFormat("Spooling batch {0} to file {1}", e.CurrentBatchNumber, e.BatchFileName);
    }

    void localProvider_BatchApplied(object sender, DbBatchAppliedEventArgs e)
    {
      log.InfoFormat("Batch {0} of {1} Applied", e.CurrentBatchNumber, e.TotalBatchesToApply);
    }

    void remoteProvider_BatchApplied(object sender, DbBatchAppliedEventArgs e)
    {
      log.InfoFormat("Batch {0} of {1} Applied", e.CurrentBatchNumber, e.TotalBatchesToApply);
    }

    /// <summary>
    /// Logs an estimate, not a measured size: the running event count times SyncOptions.BatchSize,
    /// so the third event with a BatchSize of 1000 logs 3000. Convert.ToInt32 throws
    /// OverflowException for a value outside the int range.
    /// </summary>
    void remoteProvider_ChangesApplied(object sender, DbChangesAppliedEventArgs e)
    {
      transactionCount++;
      int transactionBytes = transactionCount * Convert.ToInt32(this.SyncOptions.BatchSize);
      log.InfoFormat("Changes Applied event fired: Transaction {0} bytes.", transactionBytes);
    }

    /// <summary>
    /// Exposes the shared connection itself; a caller that opens it must close it again before
    /// calling any of the query methods.
    /// </summary>
    public SqlConnection ServerConnection { get { return m_serverConnection; } }

    /// <summary>
    /// Asks the server whether a template under this version's name has been applied, for example
    /// by CreateScopeTemplate.
    /// </summary>
    public bool HasScopeVersion(int version)
    {
      string templateName = TemplateScopeName(version);

      DbSyncScopeDescription templateDesc = new DbSyncScopeDescription(templateName);
      // setup the Configuration object
      SqlSyncScopeProvisioning fullConfig = new SqlSyncScopeProvisioning(m_serverConnection);

      return fullConfig.TemplateExists(templateName);
    }

    /// <summary>
    /// Removes only the template named for this version; group provisions are removed through
    /// RemoveProvision.
    /// </summary>
    public void RemoveScope(int version)
    {
      string templateName = TemplateScopeName(version);
      log.InfoFormat("Remove existing scope template {0}", templateName);
      SqlSyncScopeDeprovisioning srvDeProvisioning = new SqlSyncScopeDeprovisioning(m_serverConnection);
      srvDeProvisioning.CommandTimeout = 0;
      srvDeProvisioning.DeprovisionTemplate(templateName);
    }

    /// <summary>
    /// Takes the template name as given, so it can remove templates whose names were not built by
    /// TemplateScopeName.
    /// </summary>
    public void RemoveScope(string name)
    {
      log.InfoFormat("Remove existing scope template {0}", name);
      SqlSyncScopeDeprovisioning srvDeProvisioning = new SqlSyncScopeDeprovisioning(m_serverConnection);
      srvDeProvisioning.CommandTimeout = 0;
      srvDeProvisioning.DeprovisionTemplate(name);
    }

    /// <summary>
    /// Removes one group's provision from the server; any error is logged and then rethrown
    /// unchanged, so the caller still sees the failure.
    /// </summary>
    public void RemoveProvision(Guid groupId, int templateVersion)
    {
      try
      {
        string provisionName = ProvisionName(templateVersion, groupId);

        log.InfoFormat("Remove existing provision {0}", provisionName);
        SqlSyncScopeDeprovisioning srvDeProvisioning = new SqlSyncScopeDeprovisioning(m_serverConnection);
        srvDeProvisioning.CommandTimeout = 0;
        srvDeProvisioning.DeprovisionScope(provisionName);
      }
      catch (Exception ex)
      {
        log.Error(ex.Message, ex);
        throw;
      }
    }

    /// <summary>
    /// DeprovisionStore removes the sync objects of every scope in the given database, not just one
    /// provision; a failure is logged as a warning and not rethrown.
    /// </summary>
    public void Deprovision(string connectionString)
    {
      log.Info("Removing current provisions on database");

      try
      {
        SqlSyncScopeDeprovisioning srvDeProvisioning = new SqlSyncScopeDeprovisioning(new SqlConnection(connectionString));
        srvDeProvisioning.CommandTimeout = 0;
        srvDeProvisioning.DeprovisionStore();
      }
      catch (Exception ex)
      {
        log.WarnFormat(ex.Message, ex);
      }
    }

    /// <summary>
    /// Checks if the database schema has been laid down
    /// </summary>
    public bool IsInstalled()
    {
      // Open throws if the shared connection is already open, so callers must not leave it open.
      m_serverConnection.Open();

      try
      {
        using (SqlCommand cmd = m_serverConnection.CreateCommand())
        {
          cmd.CommandText = "SELECT name FROM sys.tables WHERE name='scope_templates'";

          using (SqlDataReader reader = cmd.ExecuteReader())
          {
            // True when any table named scope_templates exists in the database, in any schema.
            return reader.Read();
          }
        }

      }
      finally
      {
        m_serverConnection.Close();
      }
    }

    /// <summary>
    /// Returns a list of available scopes
    /// </summary>
    public IEnumerable<ScopeTemplate> ScopeTemplates()
    {
      // Rows are collected into a list before the connection is closed, so the returned sequence
      // can still be used after this method returns.
      List<ScopeTemplate> templates = new List<ScopeTemplate>();

      m_serverConnection.Open();
      try
      {
        using (SqlCommand cmd = m_serverConnection.CreateCommand())
        {
          // Columns are read by position; a null description is read as null.
          cmd.CommandText = "SELECT template_id, template_name, template_config_id, template_description FROM scope_templates";

          using (SqlDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              var template = new ScopeTemplate();
              template.Id = reader.GetInt32(0);
              // Only the description column is null-checked; GetString and GetGuid throw
              // SqlNullValueException if the name or config id is NULL.
              template.Name = reader.GetString(1);
              template.ConfigId = reader.GetGuid(2);
              template.Description = reader.IsDBNull(3) ? null : reader.GetString(3);

              templates.Add(template);
            }
          }
        }
      }
      finally
      {
        m_serverConnection.Close();
      }
      return templates;
    }

    /// <summary>
    /// Returns the names of user-defined types that match the filter. In LIKE, "_" is itself a
    /// one-character wildcard, so "%_BulkType%" matches any name with at least one character before
    /// "BulkType".
    /// </summary>
    private IEnumerable<string> UserDefinedTables()
    {
      List<string> tables = new List<string>();

      m_serverConnection.Open();

      try
      {
        using (SqlCommand cmd = m_serverConnection.CreateCommand())
        {
          cmd.CommandText = "select name from sys.types where is_user_defined = 1 AND system_type_id=243 AND name LIKE '%_BulkType%'";

          using (SqlDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              tables.Add(reader.GetString(0));
            }
          }
        }
      }
      finally
      {
        m_serverConnection.Close();
      }

      return tables;
    }

    /// <summary>
    /// Returns the names of objects that have a parameter of a matching user-defined type and whose
    /// names match "%_bulk%". No DISTINCT is applied, so an object with several such parameters
    /// appears once per parameter.
    /// </summary>
    private IEnumerable<string> BulkProcedures()
    {
      List<string> procedures = new List<string>();

      m_serverConnection.Open();
      using (SqlCommand cmd = m_serverConnection.CreateCommand())
      {
        cmd.CommandText = @"SELECT sys.objects.name FROM sys.objects
                                    INNER JOIN sys.parameter_type_usages ON sys.parameter_type_usages.object_id = sys.objects.object_id
                                    INNER JOIN sys.types ON sys.types.user_type_id = sys.parameter_type_usages.user_type_id 
                                    AND is_user_defined = 1 AND system_type_id=243 AND sys.objects.name LIKE '%_bulk%'";

        using (SqlDataReader reader = cmd.ExecuteReader())
        {
          while (reader.Read())
          {
            procedures.Add(reader.GetString(0));
          }
        }
      }
      m_serverConnection.Close();
      return procedures;
    }

    /// <summary>
    /// Doubling "]" keeps each name inside the bracket quoting, so a]b becomes [a]]b]. One command
    /// object is reused with new text for each name, and there is no existence check, so a missing
    /// name makes ExecuteNonQuery throw and stops the loop.
    /// </summary>
    private void DropBulkProcedures(IEnumerable<string> procedures)
    {
      m_serverConnection.Open();
      using (SqlCommand cmd = m_serverConnection.CreateCommand())
      {
        foreach (string proc in procedures)
        {
          log.InfoFormat("Remove Procedure {0}", proc);
          cmd.CommandText = String.Format("DROP PROCEDURE [{0}]", proc.Replace("]", "]]"));
          cmd.ExecuteNonQuery();
        }
      }
      m_serverConnection.Close();
    }

    /// <summary>
    /// SQL Server refuses to drop a type that a procedure parameter still uses, so the procedures
    /// from DropBulkProcedures must be dropped first.
    /// </summary>
    private void DropTypes(IEnumerable<string> types)
    {
      m_serverConnection.Open();
      using (SqlCommand cmd = m_serverConnection.CreateCommand())
      {
        foreach (string type in types)
        {
          log.InfoFormat("Remove UserDefinedType {0}", type);
          cmd.CommandText = String.Format("DROP TYPE [{0}]", type.Replace("]", "]]"));
          cmd.ExecuteNonQuery();
        }
      }
      m_serverConnection.Close();
    }

    private void RemoveTrackingTables(List<string> tables)
    {
    }

    /// <summary>
    /// For each table name, drops the dbo tracking table, the insert, update and delete triggers
    /// and the generated per-table procedures, each only if it exists, so tables that were never
    /// provisioned raise no errors. After that it drops the matching bulk procedures and then the
    /// user-defined types they used.
    /// </summary>
    private void RemoveProcedures(List<string> tables)
    {
      m_serverConnection.Open();
      try
      {
        foreach (string table in tables)
        {
          // quotedName is for use inside [...], and literalName also doubles single quotes for use
          // inside N'...'; a]b'c becomes a]]b'c and a]]b''c.
          string quotedName = table.Replace("]", "]]");
          string literalName = quotedName.Replace("'", "''");

          // Objects are looked up only in the dbo schema, using the table name plus a fixed
          // suffix.
          SqlCommand cmd = new SqlCommand(@"
      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_tracking]') AND type in (N'U'))
      DROP TABLE [dbo].[" + quotedName + @"_tracking]", m_serverConnection);
          cmd.ExecuteNonQuery();

          SqlCommand cmd3 = new SqlCommand(@"
      IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_delete_trigger]'))
      DROP TRIGGER [dbo].[" + quotedName + @"_delete_trigger];

      IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_insert_trigger]'))
      DROP TRIGGER [dbo].[" + quotedName + @"_insert_trigger];

      IF EXISTS (SELECT * FROM sys.triggers WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_update_trigger]'))
      DROP TRIGGER [dbo].[" + quotedName + @"_update_trigger];
    ", m_serverConnection);
          cmd3.ExecuteNonQuery();

          SqlCommand cmd4 = new SqlCommand(@"
      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_delete]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_delete];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_deletemetadata]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_deletemetadata];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_insert]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_insert];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_insertmetadata]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_insertmetadata];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_selectchanges]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_selectchanges];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_selectrow]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_selectrow];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_update]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_update];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_updatemetadata]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_updatemetadata];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_bulkinsert]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_bulkinsert];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_bulkdelete]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_bulkdelete];

      IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + literalName + @"_bulkupdate]') AND type in (N'P', N'PC'))
      DROP PROCEDURE [dbo].[" + quotedName + @"_bulkupdate];

    ", m_serverConnection);
          cmd4.ExecuteNonQuery();
        }
      }
      finally
      {
        m_serverConnection.Close();
      }
      // These run after the finally block has closed the connection, because each opens the shared
      // connection itself. Procedures are dropped before types because a type cannot be dropped
      // while a procedure parameter still uses it.
      DropBulkProcedures(BulkProcedures());
      DropTypes(UserDefinedTables());
    }

    /// <summary>
    /// Drops the generated sync objects for each table in the schema directly by name, without
    /// going through the scope metadata that the Deprovision methods rely on.
    /// </summary>
    public void ForceDeprovision(Database schema)
    {
      ReadOnlyCollection<DbTable> tables = schema.OrderedTableList;
      List<string> tableNames = new List<string>();
      foreach (DbTable table in tables)
      {
        tableNames.Add(table.TableName);
      }

      // 3 RIP out any existing procedures
      RemoveProcedures(tableNames);
    }

    public void CreateScopeTemplate(int version, Database schema)
    {

      string scopeName = TemplateScopeName(version);

      log.DebugFormat("Creating scope template: {0}", scopeName);

      DbSyncScopeDescription filterscopeDesc = new DbSyncScopeDescription(scopeName);

      ReadOnlyCollection<DbTable> orderedTableList = schema.OrderedTableList;
      List<string> tableNames = new List<string>();
      foreach (DbTable t in orderedTableList)
      {
        tableNames.Add(t.TableName);
      }
      // 3 RIP out any existing procedures
      RemoveProcedures(tableNames);

      // Matched case-insensitively against table names; tables on this list are left out of the
      // template and so are never synchronised.
      List<string> tablesToIgnore = new List<string>();
      tablesToIgnore.Add("AppVersion");
      tablesToIgnore.Add("ApplicationString");
      tablesToIgnore.Add("AppReport");
      tablesToIgnore.Add("AppScripts");
      tablesToIgnore.Add("Fin_tmpPenCalcDate");
      tablesToIgnore.Add("Pivot");
      tablesToIgnore.Add("PivotRev");
      tablesToIgnore.Add("WarningMaster");
      tablesToIgnore.Add("InterfaceAudit");
      tablesToIgnore.Add("InterfaceRun");
      tablesToIgnore.Add("InterfaceType");

      log.Info("Creating Provision Template Schema");
      // for each table with a primary key add to the provider scope
      foreach (DbTable table in orderedTableList)
      {
        // A table is included only when it has a named primary key constraint and is not on the
        // ignore list; a table without a primary key constraint is skipped.
        if (!string.IsNullOrEmpty(table.PrimaryKey.ConstraintName) && !tablesToIgnore.Any(o => o.Equals(table.TableName, StringComparison.InvariantCultureIgnoreCase)))
        {

          DbSyncTableDescription tableDesc = new DbSyncTableDescription(table.TableName);

          foreach (DbColumn column in table.Columns)
          {
            DbSyncColumnDescription tableColumnDescription = new DbSyncColumnDescription(column.ColumnName, column.DataType);
            if (column.IsPrimaryKey)
            {
              tableColumnDescription.IsPrimaryKey = true;
            }

            tableColumnDescription.IsNullable = column.IsNullable;

            if (column.HasDefault())
            {
              tableColumnDescription.DefaultValue = column.ColumnDefault;
            }

            // A length of 0 leaves Size unset, int.MaxValue becomes "MAX", and any other length is
            // written as its decimal string, so 50 gives "50".
            if (column.Length != 0)
            {
              if (column.Length == int.MaxValue)
              {
                tableColumnDescription.Size = "MAX";
              }
              else
              {
                tableColumnDescription.Size = column.Length.ToString();
              }
            }

            // Precision and scale are copied only for types that the dictionary, keyed by the
            // column's XType, says need them.
            if (MSSQLDictionary.Instance().RequiresPrecision(column.XType))
            {
              tableColumnDescription.Precision = column.NumericPrecision;
              tableColumnDescription.Scale = column.NumericScale;
            }

            tableDesc.Columns.Add(tableColumnDescription);
          }

          foreach (ReferentialConstraint constraint in table.ReferentialConstraints)
          {
            Collection<string> primaryColumns = new Collection<string>();
            foreach (DbColumn column in constraint.PrimaryColumns)
            {
              primaryColumns.Add(column.ColumnName);
            }
            Collection<string> secondaryColumns = new Collection<string>();
            foreach (DbColumn column in constraint.ForeignColumns)
            {
              secondaryColumns.Add(column.ColumnName);
            }
            DbSyncForeignKeyConstraint foreignKey = new DbSyncForeignKeyConstraint(constraint.ConstraintName, constraint.PrimaryKeyTable, constraint.ForeignKeyTable, primaryColumns, secondaryColumns);
          }

          filterscopeDesc.Tables.Add(tableDesc);
        }
      }

      log.Info("Defining Filter Scope");

      // Only tables that were added to the scope above and have a GroupId column.
      IEnumerable<DbTable> tablesWithGroupId = schema.Tables.Where(o => filterscopeDesc.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase)) && o.Columns.Any(c => c.ColumnName.Equals("GroupId", StringComparison.InvariantCultureIgnoreCase)));

      // Created as a Template, so Apply stores a reusable definition that ProvisionServer later
      // turns into a per-group provision with PopulateFromTemplate.
      SqlSyncScopeProvisioning srvConfigFilter = new SqlSyncScopeProvisioning(m_serverConnection, filterscopeDesc, SqlSyncScopeProvisioningType.Template);

      // An existing template of the same name is deprovisioned first so that Apply can recreate
      // it.
      if (srvConfigFilter.TemplateExists(scopeName))
      {
        RemoveScope(version);
      }
      srvConfigFilter.CommandTimeout = 0;

      // don't generate tracking proc when bulk proc is generated, and vice versa
      srvConfigFilter.SetUseBulkProceduresDefault(true);
      srvConfigFilter.SetCreateProceduresDefault(DbSyncCreationOption.Create);
      // Skip means no base tables are created, so the server must already have every table in the
      // description.
      srvConfigFilter.SetCreateTableDefault(DbSyncCreationOption.Skip);
      srvConfigFilter.SetCreateProceduresForAdditionalScopeDefault(DbSyncCreationOption.Create);

      // Specify the columns which form the filter when providing sync for a particular client
      SqlParameter groupIdParameter = new SqlParameter("@GroupId", SqlDbType.UniqueIdentifier);

      // The generic filters apply in the order GroupId, then AreaId, then EmployeeId: a table
      // matched by an earlier rule is skipped by the later ones, so a table with both GroupId and
      // AreaId columns is filtered on GroupId only.
      foreach (DbTable table in tablesWithGroupId)
      {
        srvConfigFilter.Tables[table.TableName].AddFilterColumn("GroupId");
        // [side] names the tracking table, to which AddFilterColumn adds a copy of the filter
        // column, so the clause compares that copy with the parameter.
        srvConfigFilter.Tables[table.TableName].FilterClause = "[side].[GroupId] = @GroupId";
        srvConfigFilter.Tables[table.TableName].FilterParameters.Add(groupIdParameter);
      }

      // AreaNote and AreaHourlyWages are excluded from the area rule; AreaNote gets a NoteID
      // filter further down.
      IEnumerable<DbTable> tablesWithAreaId = schema.Tables.Where(o => 
        filterscopeDesc.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase))
        && !o.TableName.Equals("AreaNote", StringComparison.InvariantCultureIgnoreCase) 
        && !o.TableName.Equals("AreaHourlyWages", StringComparison.InvariantCultureIgnoreCase) 
        && o.Columns.Any(c => c.ColumnName.Equals("AreaId", StringComparison.InvariantCultureIgnoreCase)));
      foreach (DbTable table in tablesWithAreaId)
      {
        // tablesWithGroupId is a deferred LINQ query, so each Contains call re-runs its filter
        // over schema.Tables.
        if (!tablesWithGroupId.Contains(table))
        {
          srvConfigFilter.Tables[table.TableName].AddFilterColumn("AreaId");
          srvConfigFilter.Tables[table.TableName].FilterClause = "[side].[AreaId] IN (SELECT Id FROM Area WHERE GroupId=@GroupId)";
          srvConfigFilter.Tables[table.TableName].FilterParameters.Add(groupIdParameter);
        }
      }

      // RosterDetail and EmployeeNote are excluded from the employee rule; both get their own
      // filters below.
      IEnumerable<DbTable> tablesWithEmployeeId = schema.Tables.Where(o => 
        filterscopeDesc.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase))
        && !o.TableName.Equals("RosterDetail", StringComparison.InvariantCultureIgnoreCase) 
        && !o.TableName.Equals("EmployeeNote", StringComparison.InvariantCultureIgnoreCase) 
        && o.Columns.Any(c => c.ColumnName.Equals("EmployeeId", StringComparison.InvariantCultureIgnoreCase)));
      foreach (DbTable table in tablesWithEmployeeId)
      {
        if (!tablesWithGroupId.Contains(table) && !tablesWithAreaId.Contains(table))
        {
          srvConfigFilter.Tables[table.TableName].AddFilterColumn("EmployeeId");
          // FirstOrDefault finds the column here because the query above selected only tables with
          // an EmployeeId column. A nullable EmployeeId also lets rows with no employee through,
          // so those rows reach every group.
          if (table.Columns.FirstOrDefault(o => o.ColumnName.Equals("EmployeeId", StringComparison.InvariantCultureIgnoreCase)).IsNullable)
          {
            srvConfigFilter.Tables[table.TableName].FilterClause = "[side].[EmployeeId] IS NULL OR [side].[EmployeeId] IN (SELECT Id FROM Employee WHERE GroupId=@GroupId)";
            srvConfigFilter.Tables[table.TableName].FilterParameters.Add(groupIdParameter);
          }
          else
          {
            srvConfigFilter.Tables[table.TableName].FilterClause = "[side].[EmployeeId] IN (SELECT Id FROM Employee WHERE GroupId=@GroupId)";
            srvConfigFilter.Tables[table.TableName].FilterParameters.Add(groupIdParameter);
          }
        }
      }

      // The remaining filters are set by table name, and each follows links up to Area to reach
      // GroupId; for example, an HourlyRevenue row passes when its SiteId is the site of any area
      // in the group.
      string tableName = "HourlyRevenue";
      srvConfigFilter.Tables[tableName].AddFilterColumn("SiteId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "KioskParam";
      srvConfigFilter.Tables[tableName].AddFilterColumn("SiteId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // roster detail is linked to area by roster
      tableName = "RosterDetail";
      srvConfigFilter.Tables[tableName].AddFilterColumn("RosterId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[RosterId] IN (SELECT Id FROM Roster WHERE AreaId IN (SELECT Id FROM Area WHERE GroupId=@GroupId))";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // roster sundry is linked to area by roster and roster detail
      tableName = "RosterSundry";
      srvConfigFilter.Tables[tableName].AddFilterColumn("RosterDetailId");
      // Two levels of lookup: the row's RosterDetailId must belong to a RosterDetail whose
      // roster's area is in the group.
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[RosterDetailId] IN (SELECT Id FROM RosterDetail WHERE RosterId IN ((SELECT Id FROM Roster WHERE AreaId IN (SELECT Id FROM Area WHERE GroupId=@GroupId))))";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // proxy is linked to area by kiosk and roster
      tableName = "Proxy";
      // A row passes when its KioskId is a KioskParam whose SiteId belongs to an area of the
      // group; no roster table is involved.
      srvConfigFilter.Tables[tableName].AddFilterColumn("KioskId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[KioskId] IN (SELECT Id FROM KioskParam WHERE SiteId IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId))";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);
      // Uses the same kiosk-to-site filter as Proxy.
      tableName = "UareU";
      srvConfigFilter.Tables[tableName].AddFilterColumn("KioskId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[KioskID] IN (SELECT Id FROM KioskParam WHERE SiteId IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId))";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);


      // revenue is linked to site by revenue stream
      tableName = "Revenue";
      srvConfigFilter.Tables[tableName].AddFilterColumn("RevStreamID");
      // Three hops: RevStreamID to RevenueStream, its SiteId to Area, and Area.GroupId to the
      // parameter.
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[RevStreamID] IN (SELECT DISTINCT RevenueStream.Id FROM RevenueStream WHERE RevenueStream.SiteId IN (SELECT DISTINCT Area.SiteId FROM Area WHERE Area.GroupId=@GroupId))";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // revenue fcast default is linked to site by site id
      tableName = "RevenueFcastDefault";
      srvConfigFilter.Tables[tableName].AddFilterColumn("SiteId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "RevenueForecastSiteLink";
      srvConfigFilter.Tables[tableName].AddFilterColumn("SiteId");
      // This clause reads [base], the base table's own SiteId, not the tracking-table copy that
      // the other clauses use.
      srvConfigFilter.Tables[tableName].FilterClause = "[base].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "RevenueStream";
      srvConfigFilter.Tables[tableName].AddFilterColumn("SiteId");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "ReportBatchDetail";
      srvConfigFilter.Tables[tableName].AddFilterColumn("ReportBatchId");
      // Filtered through the GroupId of the parent ReportBatch.
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[ReportBatchId] IN (SELECT Id FROM ReportBatch WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // The four note tables share one filter: NoteID must name a SystemNote that belongs to the
      // group.
      tableName = "RosterDetailNote";
      srvConfigFilter.Tables[tableName].AddFilterColumn("NoteID");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "EmployeeNote";
      srvConfigFilter.Tables[tableName].AddFilterColumn("NoteID");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "RevenueNote";
      srvConfigFilter.Tables[tableName].AddFilterColumn("NoteID");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      tableName = "AreaNote";
      srvConfigFilter.Tables[tableName].AddFilterColumn("NoteID");
      srvConfigFilter.Tables[tableName].FilterClause = "[side].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
      srvConfigFilter.Tables[tableName].FilterParameters.Add(groupIdParameter);

      // interface audit and interface run are not provisionable tables

      log.Info("Applying Template");
      // Writes the template and its filters to the server; only after this can ProvisionServer
      // build group provisions from it.
      srvConfigFilter.Apply();
    }

    /// <summary>
    /// Follows the same flow as ProvisionClientTCP, but reads the provision description directly
    /// from the shared server connection, so the server must already hold the provision (see
    /// ProvisionServer).
    /// </summary>
    private void SetupClientProvision(Guid groupId, int templateVersion, string connectionString)
    {
      string provisionName = ProvisionName(templateVersion, groupId);

      DbSyncScopeDescription provisioningScope = SqlSyncDescriptionBuilder.GetDescriptionForScope(provisionName, m_serverConnection);

      SqlSyncScopeProvisioning localProvisioning = new SqlSyncScopeProvisioning(new SqlConnection(connectionString), provisioningScope);
      // Existing client tables and their data are kept; only missing tables are created.
      localProvisioning.SetCreateTableDefault(DbSyncCreationOption.CreateOrUseExisting);

      // The scope is deprovisioned before Apply so that the client picks up the server's current
      // description of the provision.
      if (localProvisioning.ScopeExists(provisionName))
      {
        log.InfoFormat("Deprovisioning scope {0}", provisionName);
        SqlSyncScopeDeprovisioning deProvisioning = new SqlSyncScopeDeprovisioning(new SqlConnection(connectionString));
        deProvisioning.CommandTimeout = 0;
        deProvisioning.DeprovisionScope(provisionName);
      }

      // Run the provisioning command
      localProvisioning.Apply();
    }

    /// <summary>
    /// Prefers the connection string registered under "Server" and falls back to the repository
    /// default when that is null or empty; the connection is only created here, not opened.
    /// </summary>
    private void InitialiseConnections()
    {
      string databaseConnection = string.Empty;

      databaseConnection = Workforce.LorlaTor.Core.WorkforceConnectionStringRepository.GetConnectionString("Server");

      if (string.IsNullOrEmpty(databaseConnection))
      {
        databaseConnection = Workforce.LorlaTor.Core.WorkforceConnectionStringRepository.GetConnectionString();
      }

      m_serverConnection = new SqlConnection(databaseConnection);
    }

    private void InitialiseConnections(string connectionString)
    {
      // Uses the caller's string unchanged; the connection is not opened here.
      m_serverConnection = new SqlConnection(connectionString);
    }

  }
}
