/*
 * Declares two column default modes and a string-returning callback raised with a DbColumn.
 */
namespace RENDALOR.Database.Comparator.Core {
public enum ColumnDefaultSettings {
Default,
Function
}
public delegate string ColumnChangeEvent(object sender, DbColumn column);
}
