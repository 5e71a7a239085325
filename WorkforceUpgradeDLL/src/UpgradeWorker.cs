/*
 * Upgrades a database to a given schema over a caller-supplied SQL connection. The connection is
 * opened, an installation package is built from the schema and connection string, and an installer
 * is set up with the test and plugin flags. Resources are extracted, the package is installed, and
 * the worker result is set. The elapsed time is then logged, and the connection is closed even if
 * a step throws. The shorter overload fills in the target database name from the connection.
 */
using System;
using System.Linq;
using RENDALOR.Database.Comparator.Core;
using System.ComponentModel;
using System.Data.SqlClient;
using WorkforceUpgrade.DLL.Plugins;


namespace WorkforceUpgrade.DLL
{
    public class UpgradeWorker
    {
        SqlConnection m_connection;

        /// <summary>
        /// The connection is held for later calls and is opened and closed by each upgrade run, so
        /// it must be passed in closed.
        /// </summary>
        public UpgradeWorker(SqlConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");

            m_connection = connection;
        } // eo UpgradeWorker()

        /// <summary>Changes are not applied to the database if true. Default false</summary>
        public Boolean TestMode { get; set; }

        public Boolean SynchronisationMode { get; set; }

        /// <summary>If true, no plugins will be executed during upgrade. Default false</summary>
        public Boolean IgnorePlugins { get; set; }

        public void RunUpgrade(BackgroundWorker bgWorker, ref DoWorkEventArgs e, Database schema, String databaseName)
        {
            int startTicks = Environment.TickCount;
            // Open sits outside the try, so if it fails the finally block does not run.
            m_connection.Open();
            try
            {
                // Create an installation package and install it (upgrade) the database
                var package = new InstallationPackage(schema, m_connection.ConnectionString);
                package.DatabaseName = databaseName;
                package.ForceReinstall = false;
                var installer = new DatabaseInstaller(bgWorker, ref e);
                installer.TestMode = this.TestMode;
                installer.IgnorePlugins = this.IgnorePlugins;

                // Extract the resources from the installation package before installing it.
                ResourceExtraction resourceExtraction = new ResourceExtraction();
                resourceExtraction.Execute(bgWorker);

                installer.InstallPackage(package);
                // This is reached only when the install returns without throwing.
                e.Result = true;

                int endTicks = Environment.TickCount;
                // Integer division drops the remainder, so 125400 ticks gives 125 seconds, which
                // is logged as 2 minutes, 5 seconds.
                int totalSeconds = (endTicks - startTicks) / 1000;
                int minutes = (totalSeconds / 60);
                if (minutes == 0)
                    log.InfoFormat("Executed in {0} seconds", totalSeconds);
                else
                {
                    log.InfoFormat("Executed in {0} minutes, {1} seconds", minutes, totalSeconds - (minutes * 60));
                }

            }
            finally
            {
                m_connection.Close();
            }
        } // eo RunUpgrade()

        public void RunUpgrade(BackgroundWorker bgWorker, ref DoWorkEventArgs e, Database schema)
        {
            // The target name defaults to the connection's Database property.
            RunUpgrade(bgWorker, ref e, schema, m_connection.Database);
        }


        #region members

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UpgradeWorker));

        #endregion


    } // eo UpgradeWorker


}
