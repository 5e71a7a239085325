/*
 * Enumerates three Microsoft SQL Server releases that code can target.
 */
namespace RENDALOR.Database.Comparator.Core {
public enum SQLTarget {
MSSQL2000,
MSSQL2005,
MSSQL2008
}
}
