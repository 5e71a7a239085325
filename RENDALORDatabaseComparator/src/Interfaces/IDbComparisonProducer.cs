/*
 * Contract for comparing a new DbTable against an old one. The per-aspect Compare methods return
 * an int, DoComparison yields strings with or without a default database name, and AlterationSql
 * and DbName expose results.
 */
using System.Collections.Generic;
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Interfaces {
public interface IDbComparisonProducer {
/// <summary>
/// Every method here takes the new table first and the old table second.
/// </summary>
int ComparePrimaryConstraint(DbTable newTable, DbTable oldTable);
int CompareUniqueConstraints(DbTable newTable, DbTable oldTable);
int CompareIndexes(DbTable newTable, DbTable oldTable);
int CompareCheckConstraints(DbTable newTable, DbTable oldTable);
int CompareReferentialConstraints(DbTable newTable, DbTable oldTable);
int CompareExtendedProperties(DbTable newTable, DbTable oldTable);
IEnumerable<string> DoComparison(DbTable newTable, DbTable oldTable);
IEnumerable<string> DoComparison(DbTable newTable, DbTable oldTable,
string defaultDatabase);
void ProcessMarkedForDeath();
string DbName { get; }
IEnumerable<string> AlterationSql { get; }
}
}
