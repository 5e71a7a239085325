/*
 * Runs a schema upgrade of the database named by BaseDBManager.GlobalConnectionString on a
 * BackgroundWorker while a modal upgrade view shows progress and errors. UpdateExistingDatabase or
 * UpdateSyncClient stores the schema and template version and opens the view. PromptForBackup and
 * Start are public for the attached view, and Start disables the controls and launches Upgrade.
 * Upgrade passes the worker to UpgradeWorker, whose progress the ProgressChanged handler forwards
 * to the view. For a sync client only, it then provisions sync scopes. Completed logs the outcome,
 * shows any error and re-enables the controls.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using log4net;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Core;
using Sync.Library;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using WorkforceUpgrade.DLL;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Upgrades the program's database (BaseDBManager.GlobalConnectionString) to a schema on a
    /// background worker while the upgrade screen shows its progress and log; a sync client's
    /// site is then provisioned for the template version at its sync server.
    /// </summary>
    public class DatabaseUpgradePresenter
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DatabaseUpgradePresenter));
        private readonly IUpgradeView m_view;
        /// <summary>
        /// ProgressChanged is only raised because WorkerReportsProgress is set;
        /// BackgroundWorker.ReportProgress throws InvalidOperationException when it is false.
        /// </summary>
        private readonly BackgroundWorker m_worker = new BackgroundWorker { WorkerReportsProgress = true };
        private Area m_area;
        private Database m_schema;
        private int m_templateVersion;
        private string m_syncHost;
        private int m_syncPort;
        /// <summary>
        /// Decides both the UpgradeWorker's SynchronisationMode and whether Upgrade provisions sync
        /// scopes; m_syncHost and m_syncPort are only set for sync clients.
        /// </summary>
        private bool m_syncClient;

        public DatabaseUpgradePresenter(IUpgradeView view)
        {
            m_view = view;
            m_worker.DoWork += Upgrade;
            // ProgressChanged and RunWorkerCompleted are raised on the thread that called
            // RunWorkerAsync when it has a synchronisation context, so the view is touched there
            // and never from Upgrade.
            m_worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e) { m_view.SetProgress(e.ProgressPercentage); };
            m_worker.RunWorkerCompleted += Completed;
        }

        public void UpdateExistingDatabase(Area area, Database schema, int templateVersion)
        {
            // Reset explicitly because a presenter used earlier for a sync client would otherwise
            // keep provisioning.
            m_syncClient = false;
            Show(area, schema, templateVersion);
        }

        public void UpdateSyncClient(Area area, Database schema, int templateVersion, string host, int port)
        {
            m_syncClient = true;
            m_syncHost = host;
            m_syncPort = port;
            Show(area, schema, templateVersion);
        }

        private void Show(Area area, Database schema, int templateVersion)
        {
            m_area = area;
            m_schema = schema;
            m_templateVersion = templateVersion;
            // The finally block detaches the presenter from the view even when Display throws.
            m_view.AttachPresenter(this);
            // InitialCatalog is the database name in the connection string, e.g. Initial
            // Catalog=Roster gives "Database Upgrade - Roster".
            m_view.Title = "Database Upgrade - " + new SqlConnectionStringBuilder(BaseDBManager.GlobalConnectionString).InitialCatalog;
            try
            {
                m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        /// <summary>
        /// Whether the user wants a backup of the database before the upgrade.
        /// </summary>
        public bool PromptForBackup()
        {
            return m_view.DisplayPrompt("Do you want to back up the database before the upgrade?", "Database Upgrade");
        }

        public void Start()
        {
            m_view.DisableControls();
            m_view.SetProgress(0);
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so the
            // controls are disabled first; Completed enables them again.
            m_worker.RunWorkerAsync();
        }

        private void Upgrade(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread: it reads only fields set before Start and never calls the
            // view.
            string connectionString = BaseDBManager.GlobalConnectionString;
            UpgradeWorker upgrade = new UpgradeWorker(new SqlConnection(connectionString));
            upgrade.SynchronisationMode = m_syncClient;
            // e is passed by ref so the upgrade can set its Result or Cancel; any exception thrown
            // in this handler reaches Completed as e.Error.
            upgrade.RunUpgrade(m_worker, ref e, m_schema);
            if (!m_syncClient) return;

            // The client's scope is made from the server's provision of the group.
            WorkforceDbSynchroniser synchroniser = new WorkforceDbSynchroniser();
            // Provisioning runs only when the client has no scope yet for this area and template,
            // so repeating the upgrade does not provision again.
            if (!synchroniser.IsClientProvisionedTCP(m_area.Id, m_templateVersion, m_syncHost, m_syncPort, connectionString))
            {
                log.InfoFormat("Provisioning {0} for template {1} at {2}:{3}", m_area.Description, m_templateVersion, m_syncHost, m_syncPort);
                synchroniser.ProvisionServerTCP(m_area.Id, m_syncHost, m_syncPort);
                synchroniser.ProvisionClientTCP(m_area.Id, m_templateVersion, connectionString, m_syncHost, m_syncPort);
            }
        }

        private void Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error carries exceptions from both the upgrade and the provisioning; the controls
            // are re-enabled in either case.
            if (e.Error != null)
            {
                log.Error("Database upgrade failed", e.Error);
                m_view.DisplayError(e.Error.Message, "Database Upgrade");
            }
            else
                log.Info("Database upgrade completed");
            m_view.EnableControls();
        }
    }
}
