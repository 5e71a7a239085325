/*
 * Drives a database upgrade from a background worker. UpgradeWorker keeps the connection given to
 * its constructor along with its mode flags; RunUpgrade opens that connection, builds an
 * installation package for the target database, runs resource extraction and then installs the
 * package, closing the connection in every case. The overload without a name targets the
 * connection's own database.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using RENDALOR.Database.Comparator.Core;
using WorkforceUpgrade.DLL.Plugins;
using log4net;

namespace WorkforceUpgrade.DLL
{
    public class UpgradeWorker
    {

        private SqlConnection m_connection;
        private static readonly ILog log = LogManager.GetLogger(typeof(UpgradeWorker));

        private Boolean blvTestMode;
        private Boolean mblvSynchronisationMode;

        private Boolean mIgnorePlugins = false;

        public UpgradeWorker(SqlConnection connection)
        {
            // The connection is required because both RunUpgrade overloads use it for opening, for
            // the connection string and for the default database name.
            if (connection == null) throw new ArgumentNullException("connection");
            m_connection = connection;
        }

        public Boolean TestMode
        {
            get { return blvTestMode; }
            set { blvTestMode = value; }
        }

        public Boolean SynchronisationMode
        {
            get { return mblvSynchronisationMode; }
            set { mblvSynchronisationMode = value; }
        }

        public Boolean IgnorePlugins
        {
            get { return mIgnorePlugins; }
            set { mIgnorePlugins = value; }
        }

        /// <summary>
        /// Runs the upgrade
        /// </summary>
        /// <param name="bgWorker"></param>
        /// <param name="e"></param>
        /// <param name="schema"></param>
        /// <param name="databaseName"></param>
        public void RunUpgrade(BackgroundWorker bgWorker, ref DoWorkEventArgs e, Database schema, String databaseName)
        {
            int startTime = Environment.TickCount;
            m_connection.Open();
            try
            {
                InstallationPackage package = new InstallationPackage(schema, m_connection.ConnectionString);
                package.DatabaseName = databaseName;
                package.ForceReinstall = false;

                // The installer receives the worker and a reference to the event arguments, and
                // takes its test and plugin-skipping settings from this object's properties.
                DatabaseInstaller installer = new DatabaseInstaller(bgWorker, ref e);
                installer.TestMode = TestMode;
                installer.IgnorePlugins = IgnorePlugins;

                ResourceExtraction resourceExtraction = new ResourceExtraction();
                resourceExtraction.Execute(bgWorker);

                installer.InstallPackage(package);
                // Result is set to true only when InstallPackage returns without throwing; an
                // exception leaves it unset and propagates once the connection is closed.
                e.Result = true;
                int endTime = Environment.TickCount;
                // TickCount is in milliseconds and the divisions truncate, so 125,400 ms gives 125
                // seconds, logged as 2 minutes, 5 seconds.
                int totalTime = (endTime - startTime) / 1000;
                int mins = totalTime / 60;
                if (mins == 0)
                    log.InfoFormat("Executed in {0} seconds",totalTime);
                else
                    log.InfoFormat("Executed in {0} minutes, {1} seconds",mins,totalTime-(mins*60));
            }
            finally
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Runs the upgrade for the connection database
        /// </summary>
        /// <param name="bgWorker"></param>
        /// <param name="e"></param>
        /// <param name="schema"></param>
        public void RunUpgrade(BackgroundWorker bgWorker, ref DoWorkEventArgs e, Database schema)
        {
            RunUpgrade(bgWorker, ref e, schema, m_connection.Database);
        }

    }
}
