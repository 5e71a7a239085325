namespace RENDALOR.Database.Comparator.Plugins {
/// <summary>
/// Which level of object a plugin works on.
/// </summary>
public enum PluginType {
Table,
Column,
Database
}
}
