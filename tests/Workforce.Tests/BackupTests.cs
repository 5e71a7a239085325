/*
 * Runs the WorkforceBackup program against a fresh database holding one row. It then checks the
 * backup file in the folder named for today's weekday and the zip beside it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class BackupTests
    {
        [Fact]
        public void BackupWritesTheDatabaseToTheDayFolderAndZipsIt()
        {
            // A random eight-character suffix keeps the catalogs and temp folders of separate runs
            // apart.
            string catalog = "Backup" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(Path.GetTempPath(), catalog), day = "wfmbackup" + DateTime.Today.DayOfWeek;
            string cs = SqlStandIn.ConnectionString(catalog) + ";Encrypt=False";
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand("CREATE TABLE Note (Text NVARCHAR(50) NOT NULL); INSERT INTO Note VALUES ('kept in the backup')", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }

            using (Process process = ProgramRun.Start("WorkforceBackup", "--path=" + folder, "Workforce", cs))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0 && !output.Contains("WARN"), output);
                Directory.Delete(process.StartInfo.WorkingDirectory, true);
            }

            byte[] backup = File.ReadAllBytes(Path.Combine(folder, day, "wfmbackup-" + DateTime.Today.DayOfWeek + ".bak"));
            string text = Encoding.UTF8.GetString(backup);
            // The backup is expected to be an SQLite database file, which begins with this header,
            // and the row's text is found by reading the bytes as UTF-8.
            Assert.StartsWith("SQLite format 3", text);
            Assert.Contains("kept in the backup", text);
            using (var zip = new ZipArchive(File.OpenRead(Path.Combine(folder, "wfmbackup.zip"))))
            using (var copy = new MemoryStream())
            {
                // Single fails unless the zip holds exactly one entry, which must match the backup
                // byte for byte.
                zip.Entries.Single().Open().CopyTo(copy);
                Assert.Equal(backup, copy.ToArray());
            }
            Directory.Delete(folder, true);
        }
    }
}
