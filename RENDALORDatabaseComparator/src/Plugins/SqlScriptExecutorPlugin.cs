/*
 * Database-wide plug-in that runs one SQL script file. Init points a new MSSQLImporter at the
 * DataDir install property, Setup forwards the connection string, and Execute imports the file
 * named by the FileName option unless TestMode is set.
 */
using RENDALOR.Database.Comparator.Engines.MSSQL;
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Plugins {
public class SqlScriptExecutorPlugin : SkeletonDbPlugin {
public SqlScriptExecutorPlugin() : base("SqlScriptExecutorPlugin", PluginType.Database) {
Init();
}
public override void Init() {
base.Init();
m_sqlImporter = new MSSQLImporter();
m_sqlImporter.DataDirectory = GlobalInstallProperties.Instance().Property(
"DataDir").Value;
}
public override void Setup(string connectionString) {
base.Setup(connectionString);
m_sqlImporter.Setup(ConnectionString);
}
public override string Execute(object sender) {
// The directory and file name are joined exactly as they stand, with no separator added.
string filename = m_sqlImporter.DataDirectory + Options[
"FileName"];
if (!TestMode) {
m_sqlImporter.ImportFromFile(filename);
}
return string.Empty;
}
private MSSQLImporter m_sqlImporter;
}
}
