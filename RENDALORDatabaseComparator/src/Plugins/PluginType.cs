namespace RENDALOR.Database.Comparator.Plugins {
/// <summary>
/// Which level of object a plugin works on.
/// </summary>
public enum PluginType {
Table,
Column,
Database,
// Names the plug-ins in WorkforceUpgradeDLL give themselves; all are database-wide plug-ins.
Sql = Database,
Default = Database,
PostPlugin = Database,
POST_UPGRADE = Database
}
}
