using System;
using System.IO;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class BackupTests
    {
        [Fact]
        public void BackupCreatesTheDayFolderAndReportsSmosConnectionFailure()
        {
            string catalog = "Backup" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(Path.GetTempPath(), catalog);

            string output = ProgramRun.Run("WorkforceBackup", "--path=" + folder, "Workforce", SqlStandIn.ConnectionString(catalog));

            Assert.Contains("Creating directory " + folder, output);
            Assert.Contains("WARN - Failed to connect to server 127.0.0.1", output);
            Assert.Contains("Application Terminating", output);
            Assert.True(Directory.Exists(Path.Combine(folder, "wfmbackup" + DateTime.Today.DayOfWeek)));
            Directory.Delete(folder, true);
        }
    }
}
