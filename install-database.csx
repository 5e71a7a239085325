// Installs (or upgrades) a Workforce database through WorkforceUpgradeDLL's UpgradeWorker, as the management
// program's database upgrade does, and with a user name and password adds that user to a group
// holding every right. Run from the repository root after the build, with the SQL Server stand-in
// started (README):
//   MONO_IOMAP=all csharp -r:System.Data -r:bin/WorkforceUpgradeDLL/WorkforceUpgradeDLL.dll install-database.csx
// Settings come from the environment: WORKFORCE_SERVER (default the stand-in's
// "Data Source=127.0.0.1,14330;User ID=sa;Password=any"), WORKFORCE_DB (default Workforce),
// WORKFORCE_USER and WORKFORCE_PASSWORD (no user is added without them).
using System.ComponentModel;
using System.Data.SqlClient;
using WorkforceUpgrade.DLL;

string server = Environment.GetEnvironmentVariable("WORKFORCE_SERVER") ?? "Data Source=127.0.0.1,14330;User ID=sa;Password=any";
string name = Environment.GetEnvironmentVariable("WORKFORCE_DB") ?? "Workforce";
string user = Environment.GetEnvironmentVariable("WORKFORCE_USER");
string password = Environment.GetEnvironmentVariable("WORKFORCE_PASSWORD");
string master = new SqlConnectionStringBuilder(server) { InitialCatalog = "master", PersistSecurityInfo = true }.ToString();

Action Upgrade = () =>
{
    DoWorkEventArgs e = new DoWorkEventArgs(null);
    new UpgradeWorker(new SqlConnection(master)).RunUpgrade(new BackgroundWorker { WorkerReportsProgress = true }, ref e, new WorkforceDbSchema(), name);
    Console.WriteLine("Database {0} installed: {1}", name, e.Result);
};

Action<string, object[]> Execute = (sql, values) =>
{
    using (SqlConnection connection = new SqlConnection(new SqlConnectionStringBuilder(master) { InitialCatalog = name }.ToString()))
    using (SqlCommand command = new SqlCommand(sql, connection))
    {
        for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
        connection.Open();
        command.ExecuteNonQuery();
    }
};

Upgrade();
if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
{
    // The password is stored as given; the next upgrade's SecUserMd5Update plug-in hashes it.
    Guid group = Guid.NewGuid();
    byte[] everyRight = new byte[128];
    for (int i = 0; i < everyRight.Length; i++) everyRight[i] = 0xFF;
    Execute("INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, @p1, @p2)", new object[] { group, "Administrators", everyRight });
    Execute("INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p0, @p1, @p2, @p3)", new object[] { Guid.NewGuid(), group, user, password });
    Upgrade();
    Console.WriteLine("User {0} added", user);
}
