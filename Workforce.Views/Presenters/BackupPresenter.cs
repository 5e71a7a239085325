/*
 * Runs a full database backup from a Save dialog. The catalog named in the global connection
 * string gives the dialog's title and default file name, and the chosen path is sent to the
 * server. Cancelling the dialog does nothing.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using log4net;
using RENDALOR.Database.Core;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Backs the program's database up to a file that the user chooses (a full backup through
    /// BACKUP DATABASE; the file is on the database server's disk).
    /// </summary>
    public class BackupPresenter
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(BackupPresenter));

        public void DisplayView()
        {
            SqlConnectionStringBuilder database = new SqlConnectionStringBuilder(BaseDBManager.GlobalConnectionString);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Back up " + database.InitialCatalog;
                dialog.Filter = "Backup files (*.bak)|*.bak";
                dialog.FileName = database.InitialCatalog + ".bak";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    // The database name cannot be a parameter, so it is bracket-quoted with any ]
                    // doubled. The file path goes in as the @File parameter.
                    using (SqlConnection connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
                    using (SqlCommand command = new SqlCommand("BACKUP DATABASE [" + database.InitialCatalog.Replace("]", "]]") + "] TO DISK = @File", connection))
                    {
                        command.Parameters.AddWithValue("@File", dialog.FileName);
                        // Zero removes the command timeout, since a large backup can outlast the
                        // default 30 seconds.
                        command.CommandTimeout = 0;
                        connection.Open();
                        command.ExecuteNonQuery();
                    }
                    log.InfoFormat("Backed up {0} to {1}", database.InitialCatalog, dialog.FileName);
                }
                catch (SqlException e)
                {
                    // Only SQL errors are caught, logged and shown; any other exception leaves
                    // this method.
                    log.Error("Backup failed", e);
                    MessageBox.Show(e.Message, "Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
