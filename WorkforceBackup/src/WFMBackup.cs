/*
 * Makes a full SQL Server backup of the database named by the Workforce connection string, then
 * zips it. Main reads the backup root from the "bup" or "path" option. It sets the shared global
 * connection string first, because DoBackup reads it. Each weekday gets its own folder and .bak
 * file, so files rotate weekly. Failures inside DoBackup are logged as warnings and never reach
 * Main.
 */
namespace WorkforceBackup
{
	using System;
    using System.Data.SqlClient;
    using System.IO;
    using System.IO.Compression;
    using log4net;
	using Microsoft.SqlServer.Management.Common;
	using Microsoft.SqlServer.Management.Smo;
    using NDesk.Options;
    using Workforce.LorlaTor.Core;


    public class WFMBackup
	{
		private static readonly ILog log = LogManager.GetLogger("WFMBackup");

		private static readonly DateTime CurrentApplicationTime = DateTime.Now;

		private static void Main(string[] args)
		{
            log4net.Config.XmlConfigurator.Configure();
			try
			{
				Console.WriteLine("Starting Application");
				log.Info("Starting Application");
                
                String backupPath = string.Empty;
                // Without the option, backupPath stays empty. The folder then becomes
                // "\wfmbackupMonday", a path at the root of the current drive.
                OptionSet p = new OptionSet() { { "bup|path=", "Backup Path", v => { if (v != null) backupPath = Convert.ToString(v); } }
                                        };
                // A bad option ends the run before any connection or backup is attempted.
                try { p.Parse(args); }
                catch (OptionException e)
                {
                    Console.Write("Error: " + e.Message);
                    log.Fatal(e.Message, e);
                    return;
                }
				// This must run before DoBackup, which reads GlobalConnectionString for both the
				// SMO server and the database name.
				LoadUdls();
				DoBackup(backupPath);
                
				Console.WriteLine("Application Terminating");
                log.Info("Application Terminating");
                
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				if (log != null)
					log.Error(ex.Message, ex);
			}
		}

		private static void LoadUdls()
		{
            RENDALOR.Database.Core.BaseDBManager.GlobalConnectionString = WorkforceConnectionStringRepository.GetConnectionString();
        }

		private static void DoBackup(string path)
		{
			try
			{
				var bkp = new Microsoft.SqlServer.Management.Smo.Backup();
				var srv = new Microsoft.SqlServer.Management.Smo.Server();

				srv.ConnectionContext.ConnectionString = RENDALOR.Database.Core.BaseDBManager.GlobalConnectionString;
				var builder = new SqlConnectionStringBuilder(RENDALOR.Database.Core.BaseDBManager.GlobalConnectionString);

				//Backup Path
				var bkpFileFolder = string.Format("{0}{1}{2}",path
					, "\\wfmbackup"
					, DateTime.Today.DayOfWeek);

				//Create Backup Directory
				try
				{
					if (Directory.Exists(bkpFileFolder))
					{
						Console.WriteLine("Found directory {0}.", bkpFileFolder);
						log.InfoFormat("Found directory {0}.", bkpFileFolder);
					}
					else
					{
						Console.WriteLine("Creating directory {0}.", bkpFileFolder);
						log.InfoFormat("Creating directory {0}.", bkpFileFolder);
						
						Directory.CreateDirectory(bkpFileFolder);
						Console.WriteLine("The directory {0} was created successfully.", bkpFileFolder);
						log.InfoFormat("The directory {0} was created successfully.", bkpFileFolder);
					}
				}
				catch (Exception e)
				{
					// A failure here is only logged. The run goes on, and the backup or zip step
					// then fails and is caught below.
					log.Warn(e.Message, e);
				}

				var db = new Microsoft.SqlServer.Management.Smo.Database();
				var dbase = srv.Databases[builder.InitialCatalog];
				//Backup Path with full filename
				var backupFile = string.Format("{0}{1}-{2}.bak", bkpFileFolder
					, "\\wfmbackup"
					, DateTime.Today.DayOfWeek);

				bkp.Devices.AddDevice(backupFile, Microsoft.SqlServer.Management.Smo.DeviceType.File);
				bkp.BackupSetName = "Workforce Auto Backup";
				bkp.BackupSetDescription = "Workforce Auto Backup";
				bkp.Database = builder.InitialCatalog;
				bkp.Action = BackupActionType.Database;
				// Initialize overwrites existing backup sets in the file, so each weekday file
				// holds only its latest backup.
				bkp.Initialize = true;
				bkp.Incremental = false;
				bkp.LogTruncation = BackupTruncateLogType.Truncate;
				// This raises Information at each 10% step, which bkp_Information logs.
				bkp.PercentCompleteNotification = 10;
				bkp.Information += bkp_Information;

				Console.WriteLine("Backup up database {0} to {1}.", builder.InitialCatalog, bkpFileFolder);
				log.InfoFormat("Backup up database {0} to {1}.", builder.InitialCatalog, bkpFileFolder);
				bkp.SqlBackup(srv);

                log.Info("Backup Completed Successfully");
				try
				{
					// The zip is written to one fixed name directly under path, so each run
					// replaces the previous day's archive.
					var fileName = string.Format("{0}{1}.zip", path, "\\wfmbackup");
					// ZipFile.CreateFromDirectory throws if the target file exists, so any old zip
					// is deleted first.
					DestroyFile(fileName);
					Console.WriteLine("Zipping up database to {0}.", fileName);
					log.InfoFormat("Zipping up database to {0}.", fileName);
					ZipFile.CreateFromDirectory(bkpFileFolder, fileName);
					log.Info("Compression Completed Successfully");
				}
				catch (Exception ex)
				{
					log.Warn(ex.Message, ex);
					
				}
			}
			catch (Exception ex)
			{
				log.Warn(ex.Message, ex);
			}
		}

		private static void bkp_Information(object sender, ServerMessageEventArgs e)
		{
			// Every server message, including the progress notices, is logged at Warn level.
			log.Warn(e.Error.Message);
		}

		/// <summary>
		/// Errors are only logged. If the file stays, the zip creation that follows throws and is
		/// caught in DoBackup.
		/// </summary>
		private static void DestroyFile(string path)
		{
			try
			{
				if (File.Exists(path))
				{
					File.Delete(path);
				}
			}
			catch (Exception ex)
			{
				log.Warn(ex.Message, ex);
			}
		}
	}
}
